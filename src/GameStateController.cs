/*
 * Keeps one controller and one viewer object active within their groups, and broadcasts each new
 * index to children. The name-based setters record the previous index so that Back can return one
 * step. Start reapplies the serialized indexes so the scene matches them. Play is a coroutine that
 * waits until a clip played once has finished.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Animation))]
public class GameStateController : MonoBehaviour {

	public GameObject[] controllerGroup;
	public GameObject[] viewerGroup;

	[SerializeField]
	private int _controllerIndex = -1;
	[SerializeField]
	private int _viewerIndex = -1;

	private int beforeController;
	private int beforeViewer;

	public static GameStateController GetController() {
		return FindObjectOfType(typeof(GameStateController)) as GameStateController;
	}

	public int controllerIndex {
		get {
			return _controllerIndex;
		}
		set {
			// Every object except index i is deactivated, so -1 or an out-of-range value
			// deactivates the whole group.
			for(int i = 0; i < controllerGroup.Length; i++) {
				controllerGroup[i].SetActive(value == i);
			}
			BroadcastMessage("ChangeController", value, SendMessageOptions.DontRequireReceiver);
			_controllerIndex = value;
		}
	}

	public int viewerIndex {
		get {
			return _viewerIndex;
		}
		set {
			for(int i = 0; i < viewerGroup.Length; i++) {
				viewerGroup[i].SetActive(value == i);
			}
			BroadcastMessage("ChangeViewer", value, SendMessageOptions.DontRequireReceiver);
			_viewerIndex = value;
		}
	}

	public void SetController(string name) {
		for(int i = 0; i < controllerGroup.Length; i++) {
			if (controllerGroup[i].name.Equals(name)) {
				// An unknown name leaves both the index and the history unchanged.
				beforeController = controllerIndex;
				controllerIndex = i;
				break;
			}
		}
	}

	public void SetViewer(string name) {
		for(int i = 0; i < viewerGroup.Length; i++) {
			if (viewerGroup[i].name.Equals(name)) {
				beforeViewer = viewerIndex;
				viewerIndex = i;
				break;
			}
		}
	}

	/// <summary>
	/// Only one step of history is kept; calling it twice stays on the state it returned to.
	/// </summary>
	public void BackController() {
		controllerIndex = beforeController;
	}

	public void BackViewer() {
		viewerIndex = beforeViewer;
	}

	private void Start() {
		// Assigning each property to itself runs its setter, so group activation matches the
		// serialized index. The history then starts equal to the current state.
		controllerIndex = controllerIndex;
		viewerIndex = viewerIndex;
		beforeController = controllerIndex;
		beforeViewer = viewerIndex;
	}

	public IEnumerator Play(string clip) {
		animation[clip].wrapMode = WrapMode.Once;
		animation.Play(clip);
		while(animation.IsPlaying(clip)) { yield return 0; }
	}
}
