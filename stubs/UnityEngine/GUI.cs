// Part of a stand-in for the Unity engine: only what src/ calls, plus the host's knobs. Not Unity itself.
// Nothing is drawn: each label prints what it shows and where, scaled by GUI.matrix.
using System;

namespace UnityEngine {
	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		public static void Label(Rect position, string text, GUIStyle style) {
			Print(position, "\"" + text + "\"");
		}

		public static void Label(Rect position, Texture image, GUIStyle style) {
			Print(position, "texture " + (image == null ? "none" : image.name));
		}

		private static void Print(Rect r, string what) {
			float x = matrix.X(r.x, r.y), y = matrix.Y(r.x, r.y);
			float right = matrix.X(r.x + r.width, r.y + r.height), bottom = matrix.Y(r.x + r.width, r.y + r.height);
			Console.WriteLine("GUI.Label {0} at ({1}, {2}, {3}, {4})", what, x, y, right - x, bottom - y);
		}
	}

	public class GUIStyle {
	}

	public class Texture : Object {
	}

	public class TextAsset : Object {
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;

		public RequireComponent(Type type) {
			this.type = type;
		}
	}

	public class SerializeField : Attribute {
	}

	public class ExecuteInEditMode : Attribute {
	}

	public abstract class PropertyAttribute : Attribute {
	}
}
