/*
 * Runs one match between two single-fighter teams and prints what happens. Every object is built
 * inactive, its fields are set, and only then is it activated, so Awake and OnEnable see final
 * values. Each frame the blue fighter is pushed onto the spikes until its health is gone, then
 * Host.Frame lets the rule judge the match; the loop ends when the rule disables itself or after
 * 100 frames.
 */
using System;
using UnityEngine;

// Plays Unity's part for one small scene built from src/'s classes. The scene is
// built inactive, its serialized fields set, then activated; frames and the DamagePoint's
// OnTriggerEnter go through the stand-in, which delivers every message.
public class Announcer : MonoBehaviour {
	/// <summary>
	/// change is signed and already applied, so the health printed beside it is the new value.
	/// </summary>
	private void OnHealthChanged(int change) {
		Console.WriteLine("{0}: health {1} ({2})", gameObject.name, GetComponent<HealthController>().health, change);
	}

	private void Die() {
		Console.WriteLine("{0}: Die", gameObject.name);
	}

	private void Win(Team team) {
		Console.WriteLine("{0}: Win {1}", gameObject.name, team.name);
	}

	private void Lose(Team team) {
		Console.WriteLine("{0}: Lose {1}", gameObject.name, team.name);
	}
}

public static class Program {
	private static GameObject Fighter(string name, int health, Team team) {
		GameObject fighter = new GameObject(name);
		// Inactive until Main activates the whole scene, so the health and amplitude set below are
		// in place before Awake.
		fighter.SetActive(false);
		HealthController controller = fighter.AddComponent<HealthController>();
		controller.maxHealth = health;
		controller.health = health;
		ApplyPoint point = fighter.AddComponent<ApplyPoint>();
		point.controlls = new HealthController[] { controller };
		// Damage taken is the point's damage times this amplitude: the spikes' 2 becomes 4.
		point.amplitudes[0].amplitude = 2;
		fighter.AddComponent<Announcer>();
		// The team's member list becomes just this fighter.
		team.members = new Member[] { controller };
		return fighter;
	}

	public static void Main() {
		// Destroys whatever an earlier level left that was not kept, so the scene starts empty.
		Application.LoadLevel("Arena");
		Team red = new Team { name = "Red" }, blue = new Team { name = "Blue" };
		GameObject[] scene = {
			new GameObject("Rule"), Fighter("RedFighter", 10, red), Fighter("BlueFighter", 7, blue), new GameObject("Spikes")
		};
		foreach (GameObject gameObject in scene) {
			gameObject.SetActive(false);
		}
		GameRuleController rule = scene[0].AddComponent<GameRuleController>();
		rule.what = Match.Survival;
		rule.who = Priority.Lose;
		rule.teams = new Team[] { red, blue };
		scene[0].AddComponent<Announcer>();
		scene[3].AddComponent<DamagePoint>().damage = 2;
		foreach (GameObject gameObject in scene) {
			gameObject.SetActive(true);
		}

		HealthController touched = scene[2].GetComponent<HealthController>();
		// Blue at 7 falls to 3 on frame 1 and to 0 on frame 2, clamped, with Die; that frame's
		// Host.Frame leaves only Red alive, so the Lose rule ends the match.
		for (int frame = 1; rule.enabled && frame <= 100; frame++) {
			Console.WriteLine("frame {0}", frame);
			// No more touches once health is 0.
			if (0 < touched.health) {
				Host.Deliver(scene[3], "OnTriggerEnter", touched.collider);
			}
			Host.Frame();
		}

		Team winner = rule.winner;
		Console.WriteLine("winner {0}, rank {1}", winner.name, rule[winner]);
		Console.WriteLine("score {0} took ranking slot {1}", winner.sum, RankingManager.AddScore(winner.sum));
	}
}
