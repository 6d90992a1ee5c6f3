// Stand-ins for Unity's built-in components and assets. They keep their state (text, textures,
// colours, what is playing, velocity...) and render, play or simulate nothing. Art that a scene or
// prefab would hold (textures, audio clips, materials) is a blank placeholder object.

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Material() { }
		public Material(Material source)
		{
			if (source == null) return;
			color = source.color;
			mainTexture = source.mainTexture;
			mainTextureScale = source.mainTextureScale;
			name = source.name;
		}
	}

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = Color.white;
		public Material material = new Material();
		public FontStyle fontStyle;
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = Color.gray;
		public Rect pixelInset;
	}

	public class Camera : Behaviour
	{
		public float depth;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Unlike Unity, where isPlaying turns false once a clip that does not loop has played to
		/// its end, here it stays true until Stop is called, so a wait on isPlaying ends only after
		/// Stop.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>
		/// Both PlayOneShot overloads play nothing and leave isPlaying as it was, unlike Unity,
		/// which plays the given clip once.
		/// </summary>
		public void PlayOneShot(AudioClip shot) { }
		public void PlayOneShot(AudioClip shot, float volumeScale) { }
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip playing, by name ("" for the default clip); null when stopped.</summary>
		public string playing { get; private set; }
		public bool isPlaying { get { return playing != null; } }
		/// <summary>
		/// Both Play overloads return true and keep playing until Stop, unlike Unity, which returns
		/// false when no such clip exists and stops a clip that does not loop when it ends.
		/// </summary>
		public bool Play() { playing = ""; return true; }
		public bool Play(string name) { playing = name; return true; }
		public void Stop() { playing = null; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats = { new Material() };
		/// <summary>
		/// This gives the renderer's own shared Material object, unlike Unity, where reading
		/// material makes a copy for this renderer on first use, so a change made through it here
		/// reaches every reference to that Material.
		/// </summary>
		public Material material { get { return mats[0]; } set { mats[0] = value; } }
		public Material[] materials { get { return mats; } set { mats = value; } }
		internal override Component CopyComponent()
		{
			var r = (Renderer)base.CopyComponent();
			r.mats = System.Array.ConvertAll(mats, m => new Material(m));
			return r;
		}
	}
	public class MeshRenderer : Renderer { }
	public class LineRenderer : Renderer { }

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}
	public class CharacterController : Collider { }

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		/// <summary>A force over one step adds to the velocity (unit mass).</summary>
		public void AddForce(Vector3 force) { velocity += force; }
	}

	public class Light : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public float startSize = 1f;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}
}
