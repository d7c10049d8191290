/*
 * Checks that a trigger multiplies a DamagePoint's damage by the hit object's amplitude, that
 * health clamps and reports signed changes, and that health passes owner to receiver through one
 * BitStream. Objects are either built inactive and activated or used live from construction.
 */
using UnityEngine;
using Xunit;

// Tests of damage by element, health, health over the network.
public class DamageTests : Scene {
	/// <summary>
	/// 3 damage times amplitude 2 takes 10 to 4, the next hit takes the clamped 4, and the third
	/// finds health at 0, so it sends no change and no second Die.
	/// </summary>
	[Fact]
	public void TriggerLowersHealthByTheAmplitudeAndDiesOnce() {
		GameObject fighter = Inactive("Fighter");
		HealthController health = fighter.AddComponent<HealthController>();
		health.maxHealth = 10;
		health.health = 10;
		ApplyPoint apply = fighter.AddComponent<ApplyPoint>();
		apply.amplitudes[0].amplitude = 2;
		apply.controlls = new HealthController[] { health };
		Recorder recorder = fighter.AddComponent<Recorder>();
		GameObject point = Inactive("Point");
		point.AddComponent<DamagePoint>().damage = 3;
		fighter.SetActive(true);
		point.SetActive(true);

		for (int i = 0; i < 3; i++) {
			Host.Deliver(point, "OnTriggerEnter", fighter.GetComponent<Collider>());
		}

		Assert.Equal(0, health.health);
		Assert.Equal(new[] { "Fighter OnEnable", "Fighter OnHealthChanged -6", "Fighter OnHealthChanged -4", "Fighter Die" }, recorder.log);
	}

	/// <summary>
	/// Of two "Fire" entries only the first applies; the two calls together bring 100 to 92, yet
	/// the indexer reads an unknown name as 0.
	/// </summary>
	[Fact]
	public void FirstMatchingAmplitudeAppliesAndUnknownNamesReadZero() {
		HealthController health = new GameObject("Fighter").AddComponent<HealthController>();
		health.maxHealth = 100;
		health.health = 100;
		ApplyPoint apply = health.gameObject.AddComponent<ApplyPoint>();
		apply.controlls = new HealthController[] { health };
		apply.amplitudes = new Amplitude[] { new Amplitude("Fire") { amplitude = 3 }, new Amplitude("Fire") { amplitude = 5 } };

		apply.ApplyDamage(2, "Fire");
		apply.ApplyDamage(2, "Ice");
		Assert.Equal(92, health.health);
		Assert.Equal(0f, apply["Ice"]);
		apply["Fire"] = 0.5f;
		Assert.Equal(0.5f, apply["Fire"]);
	}

	/// <summary>
	/// The point is live from construction, so toggling enabled fires OnDisable and OnEnable, which
	/// follow onto its collider.
	/// </summary>
	[Fact]
	public void DisabledDamagePointDisablesItsCollider() {
		DamagePoint point = new GameObject("Point").AddComponent<DamagePoint>();
		point.enabled = false;
		Assert.False(point.collider.enabled);
		point.enabled = true;
		Assert.True(point.collider.enabled);
	}

	/// <summary>
	/// Health starts at 0: 15 clamps to 10 (change +10), -5 clamps to 0 (change -10, then Die), and
	/// -1 clamps to 0 again, which is no change and sends nothing.
	/// </summary>
	[Fact]
	public void HealthClampsAndSendsTheSignedChange() {
		GameObject fighter = new GameObject("Fighter");
		Recorder recorder = fighter.AddComponent<Recorder>();
		HealthController health = fighter.AddComponent<HealthController>();
		health.maxHealth = 10;

		health.health = 15;
		Assert.True(health.GetPass());
		Assert.Equal(10f, health.GetScore());
		health.health = -5;
		health.health = -1;
		Assert.False(health.GetPass());
		Assert.Equal(new[] { "Fighter OnEnable", "Fighter OnHealthChanged 10", "Fighter OnHealthChanged -10", "Fighter Die" }, recorder.log);
	}

	/// <summary>
	/// The owner writes while isWriting is true; flipping it makes the receiver read the same 7
	/// back.
	/// </summary>
	[Fact]
	public void OwnerWritesHealthThatAReceiverReads() {
		HealthController owner = new GameObject("Owner").AddComponent<HealthController>();
		owner.maxHealth = 10;
		owner.health = 7;
		HealthController receiver = new GameObject("Receiver").AddComponent<HealthController>();
		BitStream stream = new BitStream();

		Host.Deliver(owner.gameObject, "OnSerializeNetworkView", stream, new NetworkMessageInfo());
		stream.isWriting = false;
		Host.Deliver(receiver.gameObject, "OnSerializeNetworkView", stream, new NetworkMessageInfo());

		Assert.Equal(7, receiver.health);
	}
}
