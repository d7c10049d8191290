// Part of a stand-in for the Unity engine: only what src/ calls, plus the host's knobs. Not Unity itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Holds the scene list and each object's components, runs Awake and OnEnable when a component
	/// is added to an active object or the object is activated, and delivers messages by
	/// reflection.
	/// </summary>
	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public string tag;
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(require.type) == null) {
					AddComponent(require.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			Wake(component);
			return component;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>() where T : Component {
			return components.OfType<T>().ToArray();
		}

		// On an inactive object Awake and OnEnable wait until it is activated.
		private void Wake(Component component) {
			if (!activeSelf) {
				return;
			}
			if (!component.awake) {
				component.awake = true;
				Call(component, "Awake");
			}
			Behaviour behaviour = component as Behaviour;
			if (activeSelf && behaviour != null && behaviour.enabled) {
				Call(behaviour, "OnEnable");
			}
		}

		/// <summary>
		/// Only this object's own behaviours get OnDisable; Unity also disables those of its
		/// children.
		/// </summary>
		public void SetActive(bool value) {
			if (activeSelf == value) {
				return;
			}
			if (value) {
				activeSelf = true;
				foreach (Component component in components.ToArray()) {
					Wake(component);
				}
			} else {
				foreach (Behaviour behaviour in GetComponents<Behaviour>()) {
					if (behaviour.enabled) {
						Call(behaviour, "OnDisable");
					}
				}
				activeSelf = false;
			}
		}

		/// <summary>
		/// Any tag string matches here; Unity throws for a tag not defined in its tag list.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return scene.FindAll(found => found.activeSelf && found.tag == tag).ToArray();
		}

		// Calls the named method, public or private, with these arguments or with none.
		internal static bool Call(Component component, string method, params object[] args) {
			for (Type type = component.GetType(); type != null; type = type.BaseType) {
				foreach (MethodInfo info in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					int count = info.GetParameters().Length;
					if (info.Name == method && (count == args.Length || count == 0)) {
						info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, count == 0 ? null : args, null);
						return true;
					}
				}
			}
			return false;
		}

		// Messages reach every component of an active object, enabled or not.
		internal void Send(string method, object[] args, SendMessageOptions options) {
			if (!activeSelf) {
				return;
			}
			bool received = false;
			foreach (Component component in components.ToArray()) {
				received |= Call(component, method, args);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Console.Error.WriteLine("SendMessage " + method + " has no receiver on " + name);
			}
		}

		internal void Broadcast(string method, object[] args, SendMessageOptions options) {
			Send(method, args, options);
			foreach (GameObject child in scene.ToArray()) {
				if (child.transform.parent == transform) {
					child.Broadcast(method, args, options);
				}
			}
		}

		public void SendMessage(string methodName, SendMessageOptions options) {
			Send(methodName, new object[0], options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			Send(methodName, new object[] { value }, options);
		}
	}
}
