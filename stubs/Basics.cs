// Engine stand-in, not the game engine: values, input, saved settings, the log and the
// application calls the scripts make. Prints one line for what a player would see or hear.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y) : this (x, y, 0) {
		}

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		/// <summary>
		/// In screen pixels, (0, 0) at the bottom left.
		/// </summary>
		public static Vector3 mousePosition => Engine.mouse;

		/// <summary>
		/// True on every frame the key is held.
		/// </summary>
		public static bool GetKey (KeyCode key) {
			return Engine.keys.Contains (key);
		}
	}

	public static class Cursor {
		public static bool visible { get; set; } = true;
	}

	public static class Debug {
		public static void Log (object message) {
			Engine.Print (message?.ToString ());
		}
	}

	/// <summary>
	/// Saved settings; here they last for the run.
	/// </summary>
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		/// <summary>
		/// 0 for a key never set.
		/// </summary>
		public static int GetInt (string key) {
			return ints.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}
	}

	public static class Application {
		/// <summary>
		/// The build index of the scene on screen; a load asked for in this frame doesn't change it.
		/// </summary>
		public static int loadedLevel => Engine.loadedLevel;

		/// <summary>
		/// Loads the scene at the start of the next frame.
		/// </summary>
		public static void LoadLevel (int index) {
			Engine.pending = index;
		}

		public static void OpenURL (string url) {
			Engine.Print ("url: " + url);
		}

		public static void Quit () {
			Engine.quit = true;
			Engine.Print ("quit");
		}
	}
}
