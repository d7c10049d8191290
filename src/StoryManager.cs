/*
 * Draws a background and a text label in one rectangle, scaled from a width×height reference
 * layout to the real screen, and draws in edit mode as well.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(MenuController))]
public class StoryManager : MonoBehaviour {

	public TextAsset story;
	public GUIStyle style;
	public Rect fieldRect;
	public string text;
	public Texture background;
	public bool isReading;

	public int width = 640;
	public int height = 480;

	private void ToInitialize() {

	}

	private void ToEnter() {

	}

	private void ToCancel() {

	}

	private void ToUp() {

	}

	private void ToDown() {

	}

	private void ToLeft() {

	}

	private void ToRight() {
		
	}

	private void OnGUI() {
		// The scaling means fieldRect is in reference units, e.g. a 1280×960 screen with a 640×480
		// reference draws everything at twice the size.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((float)Screen.width / width, (float)Screen.height / height, 1.0f));
		GUI.Label(fieldRect, background, style);
		GUI.Label(fieldRect, text, style);
	}
}
