// Part of a stand-in for the Unity engine: only what src/ calls, plus the host's knobs. Not Unity itself.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Network {
		public static bool isServer;
	}

	public class NetworkView : Behaviour {
		public bool isMine;
	}

	public struct NetworkMessageInfo {
	}

	// What one writer serializes is read back, value by value, once the host sets isWriting to false.
	public class BitStream {
		private readonly Queue<object> values = new Queue<object>();
		public bool isWriting = true;

		public void Serialize(ref int value) {
			value = (int)Pass(value);
		}

		public void Serialize(ref Vector3 value) {
			value = (Vector3)Pass(value);
		}

		private object Pass(object value) {
			if (isWriting) {
				values.Enqueue(value);
				return value;
			}
			return values.Dequeue();
		}
	}
}
