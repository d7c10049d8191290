// Part of a stand-in for the Unity engine: only what src/ calls, plus the host's knobs. Not Unity itself.
namespace UnityEngine {
	public class Component : Object {
		internal bool awake;

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Collider collider {
			get { return GetComponent<Collider>(); }
		}

		public Animation animation {
			get { return GetComponent<Animation>(); }
		}

		public NetworkView networkView {
			get { return GetComponent<NetworkView>(); }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, SendMessageOptions options) {
			gameObject.SendMessage(methodName, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			gameObject.SendMessage(methodName, value, options);
		}

		// The object and its children.
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) {
			gameObject.Broadcast(methodName, new object[] { parameter }, options);
		}
	}

	public class Behaviour : Component {
		private bool _enabled = true;
		internal bool started;

		// OnEnable and OnDisable fire only when the state really changes on an active object.
		public bool enabled {
			get { return _enabled; }
			set {
				if (_enabled != value) {
					_enabled = value;
					if (gameObject.activeSelf) {
						GameObject.Call(this, value ? "OnEnable" : "OnDisable");
					}
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class Collision {
	}

	public class ControllerColliderHit {
	}
}
