// Stand-in for the Unity engine: the host's part. It runs frames, holds the touch, the scene names
// (Unity's build settings) and the scene builder, and keeps what the engine records.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal class Pending
		{
			public MonoBehaviour target; public string method; public float due;
			public Pending(MonoBehaviour target, string method, float due) { this.target = target; this.method = method; this.due = due; }
		}
		internal static List<Pending> invokes = new List<Pending>();

		public static string[] SceneNames = new string[0];
		/// <summary>Builds scene n after LoadLevel(n) has cleared the old one.</summary>
		public static Action<int> BuildScene;
		/// <summary>What the engine and the stand-ins were asked to do: sounds, URLs, Java calls, ads.</summary>
		public static List<string> Records = new List<string>();
		/// <summary>The labels drawn in the last frame's OnGUI pass.</summary>
		public static List<string> Labels = new List<string>();

		public static void SetTouch(TouchPhase phase, Vector2 position) { Input.touch = new Touch { phase = phase, position = position }; }
		public static void ClearTouch() { Input.touch = null; }

		/// <summary>One frame: Start, Update, due Invokes, OnGUI, then a pending LoadLevel. A touch that began or
		/// moved is stationary in the next frame; one that ended is gone.</summary>
		public static void Frame(float deltaTime = 0.1f)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour m in Scripts()) if (m.Runs && !m.started) { m.started = true; m.Call("Start"); }
			foreach (MonoBehaviour m in Scripts()) if (m.Runs && m.started) m.Call("Update");
			foreach (Pending p in invokes.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToArray())
				if (invokes.Remove(p) && !p.target.destroyed) p.target.Call(p.method);
			Labels.Clear();
			foreach (MonoBehaviour m in Scripts()) if (m.Runs) m.Call("OnGUI");
			if (Application.pending >= 0) Load();
			if (Input.touch.HasValue)
			{
				TouchPhase phase = Input.touch.Value.phase;
				if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled) ClearTouch();
				else SetTouch(TouchPhase.Stationary, Input.touch.Value.position);
			}
		}

		static MonoBehaviour[] Scripts() { return GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray(); }

		static void Load()
		{
			int n = Application.pending;
			Application.pending = -1;
			foreach (GameObject g in GameObject.scene.Where(g => g.transform.parent is null && !g.keep).ToArray()) g.Remove();
			invokes.RemoveAll(p => p.target.destroyed);
			Application.loadedLevel = n;
			Application.loadedLevelName = n < SceneNames.Length ? SceneNames[n] : null;
			BuildScene?.Invoke(n);
		}

		/// <summary>Clears the scene, PlayerPrefs, time, touch and records between runs.</summary>
		public static void Reset()
		{
			foreach (GameObject g in GameObject.scene.ToArray()) g.Remove();
			invokes.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = Time.deltaTime = 0;
			ClearTouch();
			Application.pending = -1;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Records.Clear();
			Labels.Clear();
		}
	}
}
