/*
 * Checks forwarding of network callbacks and the easing of a synced position.
 */
using UnityEngine;
using Xunit;

// Tests of network callbacks and position sync.
public class NetworkTests : Scene {
	/// <summary>
	/// isServer is read only when the object wakes: true at activation, false afterwards. The Awake
	/// messages come before OnEnable, and the trigger and Update come back with an OnMine suffix.
	/// </summary>
	[Fact]
	public void NetworkBehaviourForwardsMessagesToServerAndOwner() {
		GameObject player = Inactive("Player");
		player.AddComponent<NetworkBehaviour>();
		Recorder recorder = player.AddComponent<Recorder>();
		player.GetComponent<NetworkView>().isMine = true;
		Network.isServer = true;
		player.SetActive(true);
		Network.isServer = false;

		Host.Deliver(player, "OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
		Host.Frame();

		Assert.Equal(new[] { "Player AwakeOnServer", "Player AwakeOnMine", "Player OnEnable", "Player OnTriggerEnterOnMine Rock", "Player UpdateOnMine" }, recorder.log);
	}

	/// <summary>
	/// The receiver lands at 2, a fifth of the way from 0 to 10; 0.02 deltaTime over 0.1
	/// synchroTime is also a fifth.
	/// </summary>
	[Fact]
	public void ReceiverEasesTowardTheWrittenPosition() {
		SynchroMotion owner = new GameObject("Owner").AddComponent<SynchroMotion>();
		SynchroMotion receiver = new GameObject("Receiver").AddComponent<SynchroMotion>();
		receiver.synchroTime = 0.1f;
		owner.transform.position = new Vector3(10, 0, 0);
		BitStream stream = new BitStream();

		Host.Deliver(owner.gameObject, "OnSerializeNetworkView", stream, new NetworkMessageInfo());
		stream.isWriting = false;
		Host.Deliver(receiver.gameObject, "OnSerializeNetworkView", stream, new NetworkMessageInfo());

		Assert.Equal(2f, receiver.transform.position.x, 3);
	}
}
