// A plain stand-in for the Unity engine, not the engine itself: the immediate-mode GUI, which
// records what it draws instead of rendering it. Matrices scale and move; they do not rotate.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle {
		public string name;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public static Quaternion identity
		{
			get { return new Quaternion(); }
		}
	}

	public struct Matrix4x4 {
		Vector3 position;
		Vector3 scale;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { position = pos, scale = s };
		}

		internal Rect Apply (Rect r)
		{
			return new Rect(position.x + r.x * scale.x, position.y + r.y * scale.y, r.width * scale.x, r.height * scale.y);
		}
	}

	public static class GUI {
		/// <summary>
		/// A control drawn in the last frame's repaint pass, in screen pixels.
		/// </summary>
		public class Control {
			public string kind, style, text;
			public Rect rect;
		}

		public static int depth;
		public static Matrix4x4 matrix;
		public static List<Control> shown = new List<Control>();
		static bool inPass, repaint;

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Draw("Box", position, text, style);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, text, style);
		}

		// In the event pass, the first button drawn under the click returns true and uses it up.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect r = Draw("Button", position, text, style);
			if (repaint || Input.click == null)
			{
				return false;
			}
			Vector3 p = Input.click.Value;
			if (p.x < r.x || p.y < r.y || p.x >= r.x + r.width || p.y >= r.y + r.height)
			{
				return false;
			}
			Input.click = null;
			return true;
		}

		// As in the engine, a control drawn outside OnGUI throws.
		static Rect Draw (string kind, Rect position, string text, GUIStyle style)
		{
			if (!inPass)
			{
				throw new System.ArgumentException("You can only call GUI functions from inside OnGUI.");
			}
			Rect r = matrix.Apply(position);
			if (repaint)
			{
				shown.Add(new Control { kind = kind, style = style.name, text = text, rect = r });
			}
			return r;
		}

		// The event pass, then the repaint pass; each script's OnGUI starts with no scaling.
		internal static void Passes (List<Component> scripts)
		{
			shown = new List<Control>();
			inPass = true;
			for (int pass = 0; pass < 2; pass++)
			{
				repaint = pass == 1;
				foreach (Component script in scripts)
				{
					matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));
					script.Message("OnGUI", null);
				}
			}
			inPass = false;
		}
	}
}
