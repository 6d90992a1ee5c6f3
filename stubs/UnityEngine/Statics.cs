// Stand-ins for Unity's static services: Input (what the host set for this frame), Time, Screen,
// Cursor, Application (levels), PlayerPrefs (kept in memory, saved to a plain file), Resources,
// Physics (raycasts against collider boxes), QualitySettings and Debug; and the enums the game uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Return = 13, Escape = 27 }
	public enum CursorMode { Auto }
	public enum FontStyle { Normal, Bold }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum RuntimePlatform { OSXWebPlayer = 3, WindowsWebPlayer = 5, LinuxPlayer = 13 }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored here, while Unity adds the named component whenever this one is
		/// added to a GameObject.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public static class Input
	{
		internal static readonly HashSet<string> keys = new HashSet<string>(), keysDown = new HashSet<string>(), buttonsDown = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition { get; internal set; }

		internal static string KeyName(KeyCode key) { return key.ToString().ToLowerInvariant(); }
		public static bool GetKey(string name) { return keys.Contains(name) || keysDown.Contains(name); }
		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }
		public static bool GetButtonDown(string name) { return buttonsDown.Contains(name); }
		/// <summary>
		/// An axis name that was never set reads as 0 here, where Unity throws for an axis not set
		/// up in its input settings.
		/// </summary>
		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// Here it is settable and fixed at 0.02 unless changed, while in Unity it is read-only and
		/// measured each frame.
		/// </summary>
		public static float deltaTime { get; set; } = 0.02f;
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
		public static bool fullScreen, lockCursor;
		public static Resolution currentResolution { get { return new Resolution { width = 1920, height = 1080 }; } }
		/// <summary>
		/// The change takes effect at once here, while Unity applies the new resolution only when
		/// the current frame ends.
		/// </summary>
		public static void SetResolution(int w, int h, bool full)
		{
			width = w;
			height = h;
			fullScreen = full;
		}
	}

	public static class Cursor
	{
		public static Texture2D texture { get; private set; }
		public static void SetCursor(Texture2D tex, Vector2 hotspot, CursorMode mode) { texture = tex; }
	}

	public static class Application
	{
		internal static readonly List<string> levels = new List<string>();
		internal static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return loadedLevel < levels.Count ? levels[loadedLevel] : ""; } }
		public static bool isLoadingLevel { get { return false; } }
		public static bool isQuitting { get; internal set; }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		/// <summary>Clears the scene, then builds the level.</summary>
		public static void LoadLevel(int index)
		{
			foreach (GameObject go in Scene.objects.ToArray())
				if (go.transform.parent == null) go.DestroyNow();
			loadedLevel = index;
			if (builders.TryGetValue(index, out Action build)) build();
		}
		public static void LoadLevel(string name)
		{
			int index = LevelIndex(name);
			// Unity logs an error for such a name and loads nothing, while this stub throws.
			if (index < 0) throw new ArgumentException("Level '" + name + "' is not in the build settings.");
			LoadLevel(index);
		}
		static int LevelIndex(string name) { return levels.IndexOf(name); }
		/// <summary>Every level is fully there: nothing is streamed.</summary>
		public static bool CanStreamedLevelBeLoaded(string name) { return LevelIndex(name) >= 0; }
		public static float GetStreamProgressForLevel(int index) { return 1f; }
		/// <summary>Records that the game asked to quit; the host ends its frames.</summary>
		public static void Quit()
		{
			isQuitting = true;
		}
	}

	public static class PlayerPrefs
	{
		internal const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (File.Exists(FileName))
					foreach (string line in File.ReadAllLines(FileName))
					{
						string[] f = line.Split('\t');
						if (f.Length < 3) continue;
						string value = Uri.UnescapeDataString(f[2]);
						prefs[Uri.UnescapeDataString(f[1])] = f[0] == "i" ? int.Parse(value, CultureInfo.InvariantCulture)
							: f[0] == "f" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
					}
				return prefs;
			}
		}
		internal static void Clear() { prefs = new Dictionary<string, object>(); }

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void DeleteKey(string key) { Prefs.Remove(key); }
		public static void DeleteAll() { Prefs.Clear(); }
		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static void SetFloat(string key, float value) { Prefs[key] = value; }
		public static void SetString(string key, string value) { Prefs[key] = value; }
		/// <summary>A missing key, or one of another type, reads as 0 or "".</summary>
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return Prefs.TryGetValue(key, out object v) && v is float f ? f : 0f; }
		public static string GetString(string key) { return Prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }

		/// <summary>
		/// Only this call writes the file, while Unity also saves the preferences by itself when
		/// the application quits.
		/// </summary>
		public static void Save()
		{
			File.WriteAllLines(FileName, Prefs.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t"
				+ Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

		/// <summary>A prefab the host registered under the name, else Resources/NAME.txt as a TextAsset.</summary>
		public static Object Load(string path)
		{
			if (prefabs.TryGetValue(path, out Object prefab)) return prefab;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
		}
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			return systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers);
		}

		/// <summary>The nearest enabled collider on the mask that the ray crosses, each collider taken
		/// as a box (BoxCollider's center and size, else a unit box) placed by its transform.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			Vector3 dir = direction.normalized;
			float best = float.MaxValue;
			foreach (GameObject go in Scene.objects.ToArray())
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Collider c in go.components.OfType<Collider>())
				{
					// Triggers are always skipped here, while Unity's raycasts hit trigger
					// colliders by default.
					if (!c.enabled || c.isTrigger) continue;
					var box = c as BoxCollider;
					Vector3 center = box != null ? box.center : Vector3.zero, size = box != null ? box.size : Vector3.one;
					Transform t = go.transform;
					Vector3 o = t.InverseTransformPoint(origin), d = t.InverseTransformPoint(origin + dir) - o;
					float enter = Slab(o, d, center - size / 2f, center + size / 2f);
					// A ray that starts inside a box hits it at distance 0 here, while Unity's
					// raycast does not detect a collider that its origin lies inside.
					if (enter < 0) continue;
					float along = (t.TransformPoint(o + d * enter) - origin).magnitude;
					if (along <= distance && along < best)
					{
						best = along;
						hitInfo = new RaycastHit { collider = c };
					}
				}
			}
			return best < float.MaxValue;
		}

		/// <summary>Where a ray o + d*t enters the box min..max (0 when it starts inside), else -1.</summary>
		static float Slab(Vector3 o, Vector3 d, Vector3 min, Vector3 max)
		{
			float tMin = 0f, tMax = float.MaxValue;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) return -1f;
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				tMin = Math.Max(tMin, Math.Min(t1, t2));
				tMax = Math.Min(tMax, Math.Max(t1, t2));
				if (tMin > tMax) return -1f;
			}
			return tMin;
		}
	}

	public static class QualitySettings
	{
		static int level = 3;
		public static string[] names { get { return new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; } }
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { level = Math.Max(0, Math.Min(index, names.Length - 1)); }
	}

	public static class Debug
	{
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}
}
