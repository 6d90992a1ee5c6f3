// Stand-in for Unity's GameObject: a named, tagged object in the scene with a Transform and a list
// of components; Find, GetComponent, SendMessage and the Unity 4 component shortcuts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeFlag = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			foreach (Type t in components) AddComponent(t);
			Scene.objects.Add(this);
		}

		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy { get { return activeFlag && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { activeFlag = value; }

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] path = name.TrimStart('/').Split('/');
				foreach (GameObject root in Scene.objects.Where(o => o.transform.parent == null && o.name == path[0] && o.activeInHierarchy))
				{
					Transform t = root.transform.Find(string.Join("/", path.Skip(1)));
					if (path.Length == 1) return root;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			return Scene.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			// The new script's Awake runs only at the next Engine.Frame, unlike Unity, which calls
			// Awake on a MonoBehaviour inside AddComponent, so code that reads what Awake sets
			// right after this call sees it unset here.
			var c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return Hierarchy().Where(o => includeInactive || o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		/// <summary>This object and every object below it, depth first.</summary>
		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return this;
			foreach (Transform child in transform.children.ToArray())
				foreach (GameObject o in child.gameObject.Hierarchy()) yield return o;
		}

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.OfType<MonoBehaviour>().ToArray()) Messages.Call(c, methodName, value);
		}
		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null); }
		public void BroadcastMessage(string methodName, object value)
		{
			foreach (GameObject o in Hierarchy().Where(h => h.activeInHierarchy).ToArray()) o.SendMessage(methodName, value);
		}

		internal override void DestroyNow()
		{
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
			foreach (Component c in components) c.destroyed = true;
			destroyed = true;
			transform.SetParentRaw(null);
			Scene.objects.Remove(this);
		}

		/// <summary>Instantiate: a copy of this object, its children and components, field values
		/// copied and references inside the copied hierarchy pointed at the copies.</summary>
		internal GameObject Clone(Transform parent)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneInto(parent, map, name + "(Clone)");
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) is Object v && map.TryGetValue(v, out Object mapped))
							f.SetValue(c, mapped);
			if (parent == null) { copy.transform.position = transform.position; copy.transform.rotation = transform.rotation; }
			return copy;
		}

		GameObject CloneInto(Transform parent, Dictionary<Object, Object> map, string copyName)
		{
			var copy = new GameObject(copyName) { tag = tag, layer = layer, activeFlag = activeFlag };
			map[this] = copy;
			copy.components.Clear();
			foreach (Component c in components)
			{
				Component cc = c.CopyComponent();
				cc.owner = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.children.Clear();
			copy.transform.SetParentRaw(parent);
			foreach (Transform child in transform.children) child.gameObject.CloneInto(copy.transform, map, child.name);
			return copy;
		}
	}

	public partial class Component
	{
		/// <summary>A copy for Instantiate: field values copied; a script starts over.</summary>
		internal virtual Component CopyComponent()
		{
			var c = (Component)MemberwiseClone();
			// A copied script has awoken and started cleared, so its Awake and Start run at the
			// next Engine.Frame, unlike Unity's Instantiate, which calls Awake before it returns.
			if (c is MonoBehaviour mb) { mb.routines = new List<Coroutine>(); mb.awoken = mb.started = false; }
			return c;
		}
	}
}
