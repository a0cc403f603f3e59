// Stand-in for Unity's immediate-mode GUI, which can't be had here: it draws on no display, keeps
// the controls drawn in the frame and answers a click that the start sets for the next frame.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>A blank placeholder with a name.</summary>
	public class GUISkin : Object {}

	public class GUIText {
		public string text;
	}

	public static class Screen {
		public const int width = 1920;
		public const int height = 1080;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class GUI {
		/// <summary>A control as drawn, its rect in screen coordinates.</summary>
		public class Control {
			public string kind, text, style;
			public Rect rect;
			public float value;
		}

		public static GUISkin skin;
		public static List<Control> drawn = new List<Control>();
		public static Vector3? click;
		static Rect origin;
		static Stack<Rect> groups = new Stack<Rect>();

		public static void Box(Rect position, string text, string style = "box")
		{
			Draw("Box", position, text, style, 0);
		}

		public static bool Button(Rect position, string text, string style = "button")
		{
			return Draw("Button", position, text, style, 0) != null;
		}

		public static void Label(Rect position, string text, string style = "label")
		{
			Draw("Label", position, text, style, 0);
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Control slider = Draw("HorizontalSlider", position, "", "horizontalslider", value);
			if (slider != null) {
				slider.value = leftValue + (click.Value.x - slider.rect.x) / slider.rect.width * (rightValue - leftValue);
				value = slider.value;
			}
			return value;
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(origin);
			origin = new Rect(origin.x + position.x, origin.y + position.y, position.width, position.height);
		}

		public static void EndGroup()
		{
			origin = groups.Pop();
		}

		/// <summary>Keeps the control; gives it back when the click lies in it.</summary>
		static Control Draw(string kind, Rect position, string text, string style, float value)
		{
			Control control = new Control { kind = kind, text = text, style = style, value = value };
			control.rect = new Rect(origin.x + position.x, origin.y + position.y, position.width, position.height);
			drawn.Add(control);
			return click.HasValue && control.rect.Contains(click.Value) ? control : null;
		}
	}
}
