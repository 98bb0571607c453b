// Stand-in for the Unity engine (Unity 4 API): value types and the static services the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion { w = 1 };
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min { get { return center - new Vector3(size.x / 2, size.y / 2, size.z / 2); } }
		public Vector3 max { get { return center + new Vector3(size.x / 2, size.y / 2, size.z / 2); } }
		public bool Intersects(Bounds b)
		{
			return min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
		}
		public bool Contains(Vector3 p) { return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z; }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>One touch at most, set by the host.</summary>
	public static class Input
	{
		internal static Touch? touch;
		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }
		/// <summary>
		/// The index is ignored in this stub, so every index gives the one touch, unlike Unity,
		/// which returns the touch at that index.
		/// </summary>
		public static Touch GetTouch(int index) { return touch.Value; }
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		public static int width, height;
		public static bool fullScreen;
		public static ScreenOrientation orientation;
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		internal static System.Random random = new System.Random();
		/// <summary>Excludes max.</summary>
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		/// <summary>
		/// Nothing is written here, unlike Unity, which prints the message to the console.
		/// </summary>
		public static void Log(object message) { }
	}

	/// <summary>Int keys in memory.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static void DeleteKey(string key) { ints.Remove(key); }
		public static void DeleteAll() { ints.Clear(); }
		/// <summary>
		/// Save does nothing in this stub, unlike Unity, which writes the preferences to disk.
		/// </summary>
		public static void Save() { }
	}

	public static class Application
	{
		internal static int pending = -1;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { pending = index; }
		/// <summary>
		/// Only a record is kept in this stub, whereas Unity shuts down the running player.
		/// </summary>
		public static void Quit() { Host.Records.Add("Quit"); }
		public static void OpenURL(string url) { Host.Records.Add("OpenURL " + url); }
	}

	public static class GUI
	{
		public static void Label(Rect position, string text) { Host.Labels.Add(text); }
	}

	/// <summary>There is no sign-in service: the user is never authenticated.</summary>
	public static class Social
	{
		public static LocalUser localUser { get; } = new LocalUser();
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Host.Records.Add("ReportProgress " + achievementID + " " + progress);
			callback(false);
		}
	}

	public class LocalUser
	{
		public bool authenticated { get { return false; } }
	}

	/// <summary>There is no Java here: an object records each call made on it.</summary>
	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className) { }
		public void Call(string methodName, params object[] args) { Host.Records.Add(methodName + "(" + string.Join(",", args) + ")"); }
		/// <summary>
		/// The field name is ignored here and a new recording object comes back, unlike Unity,
		/// which reads that static field from Java.
		/// </summary>
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject { return (T)new AndroidJavaObject(fieldName); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
