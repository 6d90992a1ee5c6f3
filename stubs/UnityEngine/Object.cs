// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour): a plain scene of objects kept in memory, messages sent by reflection
// and coroutines stepped once a frame. Nothing is rendered. The host (Engine) runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original)
		{
			if (original is GameObject go) return go.Clone(null);
			if (original is Component c) return c.gameObject.Clone(null).components[c.gameObject.components.IndexOf(c)];
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			return original;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			if (t > 0f) { Scene.delayed.Add(new KeyValuePair<float, Object>(Time.time + t, obj)); return; }
			obj.DestroyNow();
		}
		internal virtual void DestroyNow() { destroyed = true; }
	}

	/// <summary>The scene: every live GameObject, what waits for a delayed Destroy, the level.</summary>
	internal static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<float, Object>> delayed = new List<KeyValuePair<float, Object>>();
	}

	public partial class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public GUIText guiText { get { return owner.guiText; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }
		public Camera camera { get { return owner.camera; } }
		public AudioSource audio { get { return owner.audio; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Collider collider { get { return owner.collider; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return owner.GetComponentsInChildren<T>(); }

		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }

		internal override void DestroyNow()
		{
			base.DestroyNow();
			if (owner != null) owner.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Coroutine> routines = new List<Coroutine>();
		public bool useGUILayout = true;

		/// <summary>Runs the routine at once up to its first wait, then once a frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine(routine, this);
			routines.Add(co);
			co.Step();
			return co;
		}
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Messages.Find(GetType(), methodName, value);
			if (m == null) throw new MissingMethodException(GetType().Name, methodName);
			Coroutine co = StartCoroutine((IEnumerator)Messages.Invoke(this, m, value));
			co.method = methodName;
			return co;
		}
		/// <summary>Stops the coroutines started by this method's name.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine co in routines.ToArray())
				if (co.method == methodName) co.Stop();
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A running coroutine: stepped once a frame by the host, as Unity steps them.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		readonly MonoBehaviour owner;
		float waitUntil = float.MinValue;
		Coroutine waitFor;
		internal bool done;
		internal int lastFrame = -1;
		internal string method;

		internal Coroutine(IEnumerator routine, MonoBehaviour owner)
		{
			stack.Push(routine);
			this.owner = owner;
		}

		internal void Stop()
		{
			done = true;
			owner.routines.Remove(this);
		}

		/// <summary>Runs the routine on to its next wait; once it has finished, it is stopped.</summary>
		internal void Step()
		{
			// Started between frames, it is stepped again in the next one.
			lastFrame = Engine.inFrame ? Engine.frameCount : -1;
			if (done) return;
			if (owner.destroyed || owner.gameObject == null || !owner.gameObject.activeInHierarchy) { Stop(); return; }
			if (Time.time < waitUntil) return;
			if (waitFor != null && !waitFor.done) return;
			waitFor = null;
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				if (!top.MoveNext()) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator inner) { stack.Push(inner); continue; }
				if (y is WaitForSeconds w) waitUntil = Time.time + w.seconds;
				else if (y is Coroutine c) waitFor = c;
				return;
			}
			Stop();
		}
	}

	/// <summary>SendMessage by reflection: the named method, public or not, with the argument converted.</summary>
	internal static class Messages
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		static readonly Dictionary<(Type, string, bool), MethodInfo> cache = new Dictionary<(Type, string, bool), MethodInfo>();

		internal static MethodInfo Find(Type type, string name, object value)
		{
			if (!cache.TryGetValue((type, name, value == null), out MethodInfo found))
				cache[(type, name, value == null)] = found = Search(type, name, value);
			return found;
		}

		static MethodInfo Search(Type type, string name, object value)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo[] ms = t.GetMethods(Any | BindingFlags.DeclaredOnly).Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
				MethodInfo best = ms.FirstOrDefault(m => m.GetParameters().Length == (value == null ? 0 : 1)) ?? ms.FirstOrDefault();
				if (best != null) return best;
			}
			return null;
		}

		internal static object Convert(object value, Type to)
		{
			if (value == null || to.IsInstanceOfType(value)) return value;
			if (value is IConvertible && (to.IsPrimitive || to == typeof(string))) return System.Convert.ChangeType(value, to, System.Globalization.CultureInfo.InvariantCulture);
			return value;
		}

		/// <summary>Calls the method with the value converted; what it throws comes out as thrown.</summary>
		internal static object Invoke(Component target, MethodInfo m, object value)
		{
			ParameterInfo[] ps = m.GetParameters();
			try { return m.Invoke(target, ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) }); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		/// <summary>The named method on the target, if it has one; a method that returns an
		/// IEnumerator is started as a coroutine.</summary>
		internal static void Call(Component target, string name, object value)
		{
			MethodInfo m = Find(target.GetType(), name, value);
			if (m == null) return;
			if (Invoke(target, m, value) is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
		}
	}
}
