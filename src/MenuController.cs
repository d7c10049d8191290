/*
 * Sends key presses as Up, Down, Left, Right, Enter and Cancel messages to one controller object,
 * chosen by rounding controll. When the rounded index changes, the new object gets Init and the
 * previous one gets Exit. Enabling or disabling this component sends Init or Exit to the current
 * object.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {

	public float controll;

	public GameObject[] controllers;
	private int before = -1;

	public KeyCode up = KeyCode.UpArrow;
	public KeyCode down = KeyCode.DownArrow;
	public KeyCode left = KeyCode.LeftArrow;
	public KeyCode right = KeyCode.RightArrow;
	public KeyCode enter = KeyCode.Space;
	public KeyCode cancel = KeyCode.Escape;

	private void OnEnable() {
		// Rounds the same way Update does, e.g. 1.6 gives 2. controll must round to a valid index
		// at this point.
		int center = Mathf.RoundToInt(controll);
		this.before = center;
		controllers[center].SendMessage("Init", SendMessageOptions.DontRequireReceiver);
	}

	private void OnDisable() {
		int center = Mathf.RoundToInt(controll);
		this.before = center;
		controllers[center].SendMessage("Exit", SendMessageOptions.DontRequireReceiver);
	}

	private void Update() {
		int center = Mathf.RoundToInt(controll);

		// While controll is out of range, input is ignored and Init/Exit wait until it returns to
		// range.
		if (0 <= center && center < controllers.Length) {

			// Init goes to the new object before Exit goes to the old one. The old index is
			// checked because it may have come from an out-of-range value.
			if (center != this.before) {
				controllers[center].SendMessage("Init", SendMessageOptions.DontRequireReceiver);
				if(0<=this.before && this.before < controllers.Length)
					controllers[this.before].SendMessage("Exit", SendMessageOptions.DontRequireReceiver);
				this.before = center;
			}

			if (Input.GetKeyDown(up)) {
				controllers[center].SendMessage("Up", SendMessageOptions.DontRequireReceiver);
			}
			if (Input.GetKeyDown(down)) {
				controllers[center].SendMessage("Down", SendMessageOptions.DontRequireReceiver);
			}

			if (Input.GetKeyDown(left)) {
				controllers[center].SendMessage("Left", SendMessageOptions.DontRequireReceiver);
			}
			if (Input.GetKeyDown(right)) {
				controllers[center].SendMessage("Right", SendMessageOptions.DontRequireReceiver);
			}
			if (Input.GetKeyDown(enter)) {
				controllers[center].SendMessage("Enter", SendMessageOptions.DontRequireReceiver);
			}
			if (Input.GetKeyDown(cancel)) {
				controllers[center].SendMessage("Cancel", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
