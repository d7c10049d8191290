/*
 * Sends this object's position over the network. Receivers ease toward each received position by
 * Time.deltaTime / synchroTime per packet instead of snapping to it.
 */
using UnityEngine;

[RequireComponent(typeof(NetworkView))]
public class SynchroMotion : MonoBehaviour {

	public float synchroTime;

	private void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info) {

		if (stream.isWriting) {
			//	入力側
			Vector3 data = transform.position;
			stream.Serialize(ref data);
		} else {
			//	出力側
			Vector3 data = Vector3.zero;
			stream.Serialize(ref data);
			transform.position = Vector3.Lerp(transform.position, data, Time.deltaTime / synchroTime);
		}
	}
}
