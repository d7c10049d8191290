// Part of a stand-in for the Unity engine: only what src/ calls, plus the host's knobs. Not Unity itself.
using System.Collections.Generic;

namespace UnityEngine {
	public enum WrapMode {
		Default,
		Once
	}

	public class AnimationState {
		public float length;
		public WrapMode wrapMode;
		internal float? start;
	}

	public class Animation : Behaviour {
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		// The host sets a clip's length through its state.
		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey(name)) {
					states[name] = new AnimationState();
				}
				return states[name];
			}
		}

		public void Play(string animation) {
			this[animation].start = Time.time;
		}

		// A Once clip stops once its length has passed; others play until stopped.
		public bool IsPlaying(string name) {
			AnimationState state = this[name];
			return state.start.HasValue && (state.wrapMode != WrapMode.Once || Time.time < state.start + state.length);
		}
	}
}
