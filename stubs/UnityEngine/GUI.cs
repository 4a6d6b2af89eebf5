// A stand-in for the Unity engine: the immediate-mode GUI, the screen and the input. What each OnGUI
// call draws is recorded as lines in Engine.drawn; the input is set by the console or a test.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture2D : Object { }

	public class GUISkin : Object { }

	public class GUIStyle
	{
		public string name;
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Engine.drawn.Add("texture " + image.name);
		}

		// True in the frame that has a click inside position, for the first such button only.
		public static bool Button(Rect position, string text)
		{
			Engine.drawn.Add("button " + skin.name + " " + position);
			if (Input.click == null || !position.Contains(Input.click.Value))
				return false;
			Input.click = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add("label " + style.name + " " + text);
		}

		// Gives the text typed in this frame, else the text it was given.
		public static string TextField(Rect position, string text, GUIStyle style)
		{
			text = Input.typedText ?? text;
			Engine.drawn.Add("textfield " + style.name + " " + text);
			return text;
		}
	}

	public enum EventType { Repaint }

	// The one OnGUI call a frame stands for the engine's repaint event.
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum KeyCode { LeftArrow, RightArrow }

	public static class Input
	{
		// Set by the console or a test: held keys stay until taken out; a click (screen point, top left
		// 0 0) and typed text last one frame.
		public static HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
		public static Vector3? click;
		public static string typedText;

		public static bool GetKey(KeyCode key)
		{
			return heldKeys.Contains(key);
		}
	}
}
