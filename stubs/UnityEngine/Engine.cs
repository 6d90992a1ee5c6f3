// The host hooks of the Unity stand-in: the part the engine itself plays, never called by the
// game's scripts. The example and the tests build a scene's objects, then run frames here: Awake and
// Start once per script, Update and OnGUI on every enabled script of every active object, then the
// coroutines, then the clock. Input set here holds for the next frame only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static int frameCount { get; private set; }
		internal static bool inFrame;
		/// <summary>What the scripts threw during frames; Unity logs these and goes on.</summary>
		public static readonly List<Exception> errors = new List<Exception>();
		/// <summary>What GUI drew in the last frame.</summary>
		public static IReadOnlyList<Drawn> drawn { get { return GUI.drawn; } }

		/// <summary>An empty scene, cleared PlayerPrefs, the clock at zero, no input, no prefabs, no levels.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Scene.objects.ToArray()) go.DestroyNow();
			Scene.delayed.Clear();
			PlayerPrefs.Clear();
			Resources.prefabs.Clear();
			Application.levels.Clear();
			Application.builders.Clear();
			Application.loadedLevel = 0;
			Application.isQuitting = false;
			Time.time = 0f;
			Time.deltaTime = 0.02f;
			Screen.SetResolution(1024, 768, false);
			frameCount = 0;
			errors.Clear();
			GUI.skin = null;
			GUI.FocusControl(null);
			ClearInput();
			Input.mousePosition = Vector3.zero;
		}

		/// <summary>The build's level list, by index, for Application.LoadLevel by name.</summary>
		public static void SetLevels(params string[] names)
		{
			Application.levels.Clear();
			Application.levels.AddRange(names);
		}
		/// <summary>What builds a level's objects when Application.LoadLevel loads it.</summary>
		public static void OnLevelLoad(int index, Action build) { Application.builders[index] = build; }
		/// <summary>A prefab that Resources.Load finds under this name; a GameObject given here leaves
		/// the scene and becomes an asset, as a prefab is.</summary>
		public static void RegisterPrefab(string name, Object prefab)
		{
			Resources.prefabs[name] = prefab;
			if (prefab is GameObject go)
				foreach (GameObject o in go.Hierarchy()) Scene.objects.Remove(o);
		}

		public static void PressKey(string key) { Input.keysDown.Add(key); }
		public static void PressKey(KeyCode key) { Input.keysDown.Add(Input.KeyName(key)); }
		public static void HoldKey(string key) { Input.keys.Add(key); }
		public static void PressButton(string button) { Input.buttonsDown.Add(button); }
		public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }
		public static void SetMousePosition(Vector3 position) { Input.mousePosition = position; }
		/// <summary>A click at a GUI point (from the top left of the screen).</summary>
		public static void ClickGUI(float x, float y) { GUI.click = new Vector2(x, y); }
		/// <summary>Typed text; '\n' is the Return key, '\b' a backspace.</summary>
		public static void Type(string text)
		{
			GUI.typed += text;
		}

		static void ClearInput()
		{
			Input.keys.Clear();
			Input.keysDown.Clear();
			Input.buttonsDown.Clear();
			Input.axes.Clear();
			GUI.click = null;
			GUI.typed = "";
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}
		/// <summary>Frames until the clock has moved on by the given seconds.</summary>
		public static void RunFor(float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time < end - 1e-4f) Frame();
		}

		public static void Frame()
		{
			inFrame = true;
			GUI.NewFrame();
			Event.current = GUI.typed.Contains("\n") ? Event.KeyboardEvent("return") : new Event { type = EventType.Repaint };
			foreach (var d in Scene.delayed.Where(d => d.Key <= Time.time + 1e-4f).ToArray())
			{
				Scene.delayed.Remove(d);
				if (d.Value != null) d.Value.DestroyNow();
			}

			MonoBehaviour[] scripts = Scripts();
			foreach (MonoBehaviour s in scripts)
				if (!s.awoken && Live(s)) { s.awoken = true; Run(s, "Awake"); }
			foreach (MonoBehaviour s in scripts)
				if (!s.started && s.enabled && Live(s)) { s.started = true; Run(s, "Start"); }
			foreach (MonoBehaviour s in scripts)
				if (s.started && s.enabled && Live(s)) Run(s, "Update");
			foreach (MonoBehaviour s in scripts)
				if (s.started && s.enabled && Live(s)) Run(s, "OnGUI");
			foreach (GameObject go in Scene.objects.ToArray())
				foreach (MonoBehaviour s in go.components.OfType<MonoBehaviour>().ToArray())
					foreach (Coroutine co in s.routines.ToArray())
						if (co.lastFrame != frameCount) Guard(co.Step);

			ClearInput();
			Time.time += Time.deltaTime;
			frameCount++;
			inFrame = false;
		}

		static MonoBehaviour[] Scripts()
		{
			return Scene.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}
		static bool Live(MonoBehaviour s) { return !s.destroyed && s.gameObject != null && s.gameObject.activeInHierarchy; }

		static void Run(MonoBehaviour s, string message) { Guard(() => Messages.Call(s, message, null)); }

		static void Guard(Action a)
		{
			try { a(); }
			catch (Exception e)
			{
				errors.Add(e);
				Debug.LogError(e);
			}
		}
	}
}
