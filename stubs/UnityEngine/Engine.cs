// A stand-in for the Unity engine: its frame loop, and a console that stands for its window.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static int frameCount;
		// What the last frame's OnGUI calls drew, in order, and every clip played since the reset.
		public static List<string> drawn = new List<string>();
		public static List<string> sounds = new List<string>();
		public static bool quit;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// An empty scene at time 0, as at a new run.
		public static void Reset()
		{
			objects.Clear();
			Resources.Clear();
			PlayerPrefs.Reload();
			frameCount = 0;
			drawn.Clear();
			sounds.Clear();
			quit = false;
			touching.Clear();
			Input.heldKeys.Clear();
			Input.click = null;
			Input.typedText = null;
		}

		static IEnumerable<T> InScene<T>() where T : Component
		{
			return objects.ToList().SelectMany(gameObject => gameObject.components.OfType<T>().ToList());
		}

		// Calls a script's message by its name, as the engine does; an exception goes to the log.
		static void Send(MonoBehaviour script, string message, params object[] arguments)
		{
			// Scripts of an object taken out of the scene get no more messages, even later in the
			// same frame, since Destroy here removes it at once; Unity defers destruction to the
			// end of the frame.
			if (!objects.Contains(script.gameObject))
				return;
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(script, arguments);
			}
			catch (TargetInvocationException exception)
			{
				Debug.Log(exception.InnerException);
			}
		}

		// One frame of Time.deltaTime: Start and Update, OnTriggerEnter for colliders that come to
		// overlap, then OnGUI.
		public static void Step()
		{
			frameCount++;
			foreach (MonoBehaviour script in InScene<MonoBehaviour>())
			{
				if (!script.started)
				{
					script.started = true;
					Send(script, "Start");
				}
				Send(script, "Update");
			}
			List<Collider> colliders = InScene<Collider>().ToList();
			HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Vector3.Distance(colliders[i].transform.position, colliders[j].transform.position) < colliders[i].radius + colliders[j].radius)
						overlapping.Add((colliders[i], colliders[j]));
			// Any two colliders whose spheres overlap get OnTriggerEnter, both ways, once when the
			// overlap begins; Unity also needs a Rigidbody and a trigger collider, and this check
			// looks at neither.
			foreach ((Collider a, Collider b) in overlapping.Except(touching))
			{
				foreach (MonoBehaviour script in a.gameObject.components.OfType<MonoBehaviour>().ToList())
					Send(script, "OnTriggerEnter", b);
				foreach (MonoBehaviour script in b.gameObject.components.OfType<MonoBehaviour>().ToList())
					Send(script, "OnTriggerEnter", a);
			}
			touching = overlapping;
			drawn = new List<string>();
			foreach (MonoBehaviour script in InScene<MonoBehaviour>())
				Send(script, "OnGUI");
			Input.click = null;
			Input.typedText = null;
		}

		// Reads commands a line until Application.Quit or the end of the input.
		public static void Run(TextReader input, TextWriter output)
		{
			List<string> shown = new List<string>();
			int soundsShown = 0;
			Action frame = () =>
			{
				Step();
				foreach (string sound in sounds.Skip(soundsShown))
					output.WriteLine("sound " + sound);
				soundsShown = sounds.Count;
				if (!drawn.SequenceEqual(shown))
				{
					output.WriteLine("-- t=" + Text(Time.time));
					drawn.ForEach(output.WriteLine);
					shown = drawn;
				}
			};
			Action<float> frames = seconds =>
			{
				for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0 && !quit; n--)
					frame();
			};
			frame();
			string line;
			while (!quit && (line = input.ReadLine()) != null)
			{
				string[] words = line.Trim().Split(' ', 2);
				string rest = words.Length > 1 ? words[1] : "";
				string[] values = rest.Split(' ');
				float seconds, x, y;
				KeyCode key;
				if (words[0] == "wait" && Number(rest, out seconds))
					frames(seconds);
				else if (words[0] == "click" && values.Length == 2 && Number(values[0], out x) && Number(values[1], out y))
				{
					Input.click = new Vector3(x, y, 0);
					frames(2 * Time.deltaTime);
				}
				else if (words[0] == "hold" && values.Length == 2 && Enum.TryParse(values[0], out key) && Number(values[1], out seconds))
				{
					Input.heldKeys.Add(key);
					frames(seconds);
					Input.heldKeys.Remove(key);
				}
				else if (words[0] == "type" && rest != "")
				{
					Input.typedText = rest;
					frame();
				}
				else if (words[0] == "look")
					foreach (GameObject gameObject in objects)
					{
						Vector3 p = gameObject.transform.position;
						output.WriteLine(string.Join(" ", gameObject.name, gameObject.tag, Text(p.x), Text(p.y), Text(p.z)));
					}
				else
					output.WriteLine("unknown command: " + line);
			}
		}

		static bool Number(string text, out float number)
		{
			return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		}

		static string Text(float number)
		{
			return number.ToString("0.00", CultureInfo.InvariantCulture);
		}
	}
}
