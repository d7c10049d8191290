/*
 * Health for a team member: setting health clamps it to 0..maxHealth, reports the change and sends
 * Die when it drops from positive to zero. The value is also synced over the network, and GetPass
 * and GetScore expose it to Team.
 */
using UnityEngine;

public class HealthController : Member {
	[SerializeField]
	private int _health;
	public int maxHealth;

	public int health {
		get {
			return _health;
		}
		set {

			bool previous = GetPass();
			int beforeValue = _health;
			_health = Mathf.Clamp(value, 0, maxHealth);

			// Sends the signed change, e.g. going from 10 to 4 sends -6; a set that clamps to the
			// same value sends nothing.
			if (0 < Mathf.Abs(_health - beforeValue)) {
				SendMessage("OnHealthChanged", _health - beforeValue, SendMessageOptions.DontRequireReceiver);
			}
			
			if (!GetPass() && previous) {
				SendMessage("Die", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	public override bool GetPass() {
		return 0 < health;
	}

	public override float GetScore() {
		return health;
	}

	private void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info) {

		int data = 0;

		if (stream.isWriting) {
			//	入力側
			data = _health;
			stream.Serialize(ref data);
		} else {
			//	出力側
			stream.Serialize(ref data);
			// The received value is written to the field directly, so no clamping, OnHealthChanged
			// or Die occurs on this side.
			_health = data;
		}
	}
}
