/*
 * Tracks the teams in a match and ends the match by disabling itself. Update checks the Survival
 * rule each frame, and setting enabled to false makes OnDisable send Win or Lose for every team.
 * winner only answers once that has happened, and the indexer ranks a team by comparing sums.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameRuleController : MonoBehaviour {

	public Priority who;
	public Match   what;

	public Team[] teams = new Team[0];

	public int this[Team team] {
		get {
			// Counts the teams this one beats: in Win mode those with a lower sum, in Lose mode
			// those with a higher sum. E.g. with sums 3, 5 and 8, team 8 scores 2 in Win mode.
			int returned = 0;

			foreach(Team t in teams) {
				switch(who) {
				case Priority.Win:
					if (t.sum < team.sum) {
						returned++;
					}
					break;
				case Priority.Lose:
					if (team.sum < t.sum) {
						returned++;
					}
					break;
				}
			}

			return returned;
		}
	}

	public Team winner {
		get {
			// Answers only after the match has ended and the component is disabled; while the
			// match runs the result is null.
			if (!enabled) {
				foreach(Team t in teams) {
					if(t.live) {
						return t;
					}
				}
			}
			return null;
		}
	}

	private void Update() {
		if (0 < teams.Length) {
			switch(what) {
			case Match.Survival:
				{
					int survivors = 0;
					int fallen = 0;
					foreach(Team team in teams) {
						if (team.live) {
							survivors++;
						} else {
							fallen++;
						}
					}

					switch(who) {
					case Priority.Win:
						// Win mode ends the match once exactly one team still lives.
						if (0 < survivors && survivors <= 1) {
							enabled = false;
						}
						break;
					case Priority.Lose:
						// Lose mode ends once at most one team lives and at least one has fallen,
						// so a match where every team is dead also ends.
						if (survivors <= 1 && 0 < fallen) {
							enabled = false;
						}
						break;
					}
				}
				break;
			}

		} else {
			// An empty team list ends the match at once.
			enabled = false;
		}
	}

	private void OnDisable() {
		foreach(Team team in teams) {
			if (team.live) {
				SendMessage("Win", team, SendMessageOptions.DontRequireReceiver);
			} else {
				SendMessage("Lose", team, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public void JoinTeam( Team team ) {
		List<Team> lists = new List<Team>();

		lists.AddRange(teams);
		lists.Add( team );

		teams = lists.ToArray();
	}
	public void DropTeam( Team team ) {
		List<Team> lists = new List<Team>();

		lists.AddRange(teams);
		lists.Remove( team );

		teams = lists.ToArray();
	}
}
