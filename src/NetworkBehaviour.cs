/*
 * Relays Unity's lifecycle, mouse, trigger and collision callbacks as renamed messages to the same
 * GameObject, so other components can react only on the server or only on the owning peer. Each
 * callback sends a name ending in OnServer when Network.isServer is true, then one ending in
 * OnMine when this networkView is locally owned. When both are true both messages go out, server
 * first. Receivers are optional.
 */
using UnityEngine;

[RequireComponent(typeof(NetworkView))]
public class NetworkBehaviour : MonoBehaviour {
	
	private void Update() {
		// Receivers declare e.g. UpdateOnServer() with no parameters; SendMessage reaches every
		// component on this GameObject but not its children.
		if (Network.isServer) {
			SendMessage("UpdateOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("UpdateOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// LateUpdate runs after every Update of the frame, so the LateUpdate handlers see movement
	/// already applied that frame.
	/// </summary>
	private void LateUpdate() {
		if (Network.isServer) {
			SendMessage("LateUpdateOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("LateUpdateOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// FixedUpdate follows the physics step, so these handlers may run several times in one frame
	/// or not at all.
	/// </summary>
	private void FixedUpdate() {
		if (Network.isServer) {
			SendMessage("FixedUpdateOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("FixedUpdateOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void Awake() {
		if (Network.isServer) {
			SendMessage("AwakeOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("AwakeOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void Start() {
		if (Network.isServer) {
			SendMessage("StartOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("StartOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Reset is an editor callback that runs when the component is added or reset in the inspector.
	/// </summary>
	private void Reset() {
		if (Network.isServer) {
			SendMessage("ResetOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("ResetOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Mouse callbacks fire only when this object has a collider or GUI element that the pointer
	/// can hit.
	/// </summary>
	private void OnMouseEnter() {
		if (Network.isServer) {
			SendMessage("OnMouseEnterOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnMouseEnterOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnMouseOver() {
		if (Network.isServer) {
			SendMessage("OnMouseOverOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnMouseOverOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnMouseExit() {
		if (Network.isServer) {
			SendMessage("OnMouseExitOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnMouseExitOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnMouseDown() {
		if (Network.isServer) {
			SendMessage("OnMouseDownOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnMouseDownOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnMouseUp() {
		if (Network.isServer) {
			SendMessage("OnMouseUpOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnMouseUpOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnMouseDrag() {
		if (Network.isServer) {
			SendMessage("OnMouseDragOnServer", SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnMouseDragOnMine", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// The other collider is passed along, so receivers take one Collider parameter, e.g.
	/// OnTriggerEnterOnServer(Collider c).
	/// </summary>
	private void OnTriggerEnter(Collider collider) {
		if (Network.isServer) {
			SendMessage("OnTriggerEnterOnServer", collider, SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnTriggerEnterOnMine", collider, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnTriggerStay(Collider collider) {
		if (Network.isServer) {
			SendMessage("OnTriggerStayOnServer", collider, SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnTriggerStayOnMine", collider, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnTriggerExit(Collider collider) {
		if (Network.isServer) {
			SendMessage("OnTriggerExitOnServer", collider, SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnTriggerExitOnMine", collider, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Receivers take the Collision argument; collision callbacks need a Rigidbody on at least one
	/// side.
	/// </summary>
	private void OnCollisionEnter(Collision collision) {
		if (Network.isServer) {
			SendMessage("OnCollisionEnterOnServer", collision, SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnCollisionEnterOnMine", collision, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnCollisionStay(Collision collision) {
		if (Network.isServer) {
			SendMessage("OnCollisionStayOnServer", collision, SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnCollisionStayOnMine", collision, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnCollisionExit(Collision collision) {
		if (Network.isServer) {
			SendMessage("OnCollisionExitOnServer", collision, SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnCollisionExitOnMine", collision, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Fires when a CharacterController on this object hits something while it moves; the hit
	/// details are passed along.
	/// </summary>
	private void OnControllerColliderHit(ControllerColliderHit hit) {
		if (Network.isServer) {
			SendMessage("OnControllerColliderHitOnServer", hit, SendMessageOptions.DontRequireReceiver);
		}
		if (networkView.isMine) {
			SendMessage("OnControllerColliderHitOnMine", hit, SendMessageOptions.DontRequireReceiver);
		}
	}
}
