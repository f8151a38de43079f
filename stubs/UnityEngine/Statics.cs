// A plain stand-in for the engine (UnityEngine), not the engine itself: its static services, with
// only the members the scripts call. What they read is fed by EngineHost.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Kept across level loads.</summary>
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)EngineHost.now; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { EngineHost.pendingLevel = index; }
		public static void LoadLevel(string name) { EngineHost.pendingLevel = name; }

		public static void Quit()
		{
			EngineHost.quit = true;
			EngineHost.Output("quit");
		}
	}

	/// <summary>Kept for the run; 0 for a key never set.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	/// <summary>Only inside OnGUI: records the texts shown, and a button is true in the frame it is clicked.</summary>
	public static class GUI
	{
		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (!EngineHost.inGUI) return false;
			EngineHost.shown.Add(text);
			return EngineHost.clicks.Contains(text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			if (EngineHost.inGUI) EngineHost.shown.Add(text);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		None, Space, Escape, Return,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	/// <summary>Touches, keys and buttons last one frame; an axis keeps its value until it changes.</summary>
	public static class Input
	{
		internal static readonly List<Touch> touchList = new List<Touch>();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static readonly HashSet<string> buttonsDown = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
	}

	public static class Physics2D
	{
		/// <summary>Whether the segment crosses into the box of an active Collider2D on a layer in the mask;
		/// a box that the segment starts in is not hit.</summary>
		public static bool Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			foreach (GameObject g in EngineHost.scene)
			{
				Collider2D c = g.GetComponent<Collider2D>();
				if (g.live && c != null && c.enabled && (layerMask & (1 << g.layer)) != 0 && Crosses(start, end, g.transform.position, c.size))
					return true;
			}
			return false;
		}

		static bool Crosses(Vector2 a, Vector2 b, Vector2 center, Vector2 size)
		{
			float[] from = { a.x, a.y }, along = { b.x - a.x, b.y - a.y }, mid = { center.x, center.y }, half = { size.x / 2, size.y / 2 };
			float enter = 0, leave = 1;
			if (System.Math.Abs(from[0] - mid[0]) <= half[0] && System.Math.Abs(from[1] - mid[1]) <= half[1]) return false;
			for (int i = 0; i < 2; i++)
			{
				float low = mid[i] - half[i] - from[i], high = mid[i] + half[i] - from[i];
				if (along[i] == 0)
				{
					if (low > 0 || high < 0) return false;
					continue;
				}
				float t1 = low / along[i], t2 = high / along[i];
				enter = System.Math.Max(enter, System.Math.Min(t1, t2));
				leave = System.Math.Min(leave, System.Math.Max(t1, t2));
			}
			return enter <= leave;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Output("log: " + message); }

		/// <summary>There is no screen to draw on.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}
}
