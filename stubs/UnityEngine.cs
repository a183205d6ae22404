// Stand-in for the Unity engine: what src/ calls, plus what the host in example/ sets to feed input
// and run frames. It renders nothing: GUI notes taps and drawn textures.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class Texture2D {
		public string name;
	}

	public class GUIStyle {}

	public class GameObject {
		public bool activeSelf;
		public void SetActive(bool value) => activeSelf = value;
	}

	public class MonoBehaviour {
		public Transform transform = new();
		public List<IEnumerator> coroutines = new();
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) coroutines.Add(routine);
		}
		/// <summary>
		/// A name no method of this class bears does nothing here, while Unity's default
		/// SendMessage logs an error when nothing receives it; and only this behaviour gets it, not
		/// every component on its GameObject.
		/// </summary>
		public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(Vector3.zero);
		public void Translate(Vector3 translation) => position = N.Vector3.Add(position, rotation * translation);
		public void Rotate(Vector3 axis, float angle) => rotation = rotation * N.Quaternion.CreateFromAxisAngle(axis, angle * Quaternion.Deg2Rad);
	}

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator *(Vector3 v, float f) => (N.Vector3)v * f;
		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public record struct Quaternion(N.Quaternion value) {
		public const float Deg2Rad = MathF.PI / 180;
		// Degrees, turned about z, then x, then y.
		public static Quaternion Euler(Vector3 e) => N.Quaternion.CreateFromYawPitchRoll(e.y * Deg2Rad, e.x * Deg2Rad, e.z * Deg2Rad);
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => N.Quaternion.Lerp(a.value, b.value, Math.Clamp(t, 0, 1));
		public static Quaternion operator *(Quaternion a, Quaternion b) => a.value * b.value;
		public static Vector3 operator *(Quaternion q, Vector3 v) => N.Vector3.Transform(v, q.value);
		public static implicit operator Quaternion(N.Quaternion value) => new Quaternion(value);
	}

	public record struct Rect(float x, float y, float width, float height);

	public enum KeyCode { Escape, LeftArrow, RightArrow }

	public static class Input {
		public static HashSet<KeyCode> keys = new();
		public static Vector3 acceleration;
		// In pixels from the top left.
		public static Vector3? tap;
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		/// <summary>
		/// Same as GetKey here: Unity's GetKeyDown is true only in the frame the key goes down, but
		/// this stays true on every frame the host lists the key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
	}

	public static class GUI {
		public static List<Texture2D> drawn = new();
		public static bool Button(Rect r, string text, GUIStyle style) => Input.tap is Vector3 t && t.x >= r.x && t.x < r.x + r.width && t.y >= r.y && t.y < r.y + r.height;
		public static void DrawTexture(Rect position, Texture2D image) => drawn.Add(image);
	}

	public static class Time {
		public static float timeScale = 1;
		public static float frameTime;
		public static float deltaTime => frameTime * timeScale;
	}

	public static class Screen {
		public static int width, height, sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class PlayerPrefs {
		public static Dictionary<string, int> saved = new();
		public static int GetInt(string key, int defaultValue) => saved.GetValueOrDefault(key, defaultValue);
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Application {
		public static string[] levels;
		public static int loadedLevel;
		// Loaded afresh by the host once this frame ends.
		public static int? requested;
		public static string loadedLevelName => levels[loadedLevel];
		public static void LoadLevel(int index) => requested = index;
		public static void LoadLevel(string name) => requested = Array.IndexOf(levels, name);
	}
}

namespace UnityEngine.UI {
	public class Image {
		public float fillAmount;
	}
}
