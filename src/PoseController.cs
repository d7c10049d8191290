/*
 * Each press of the named input button flips enabled on every listed Behaviour, so a second press
 * restores them.
 */
using UnityEngine;

public class PoseController : MonoBehaviour {

	public Behaviour[]	monoBehaviours;

	public string		button;
	void Update() {
		if (Input.GetButtonDown(button)) {
			foreach(Behaviour monoBehaviour in monoBehaviours) {
				monoBehaviour.enabled = !monoBehaviour.enabled;
			}
		}
	}
}
