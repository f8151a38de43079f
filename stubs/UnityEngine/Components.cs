// A plain stand-in for the engine (UnityEngine), not the engine itself: the built-in components
// the scripts use. Sound, animation, particles and drawing are only recorded; there is no screen.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	/// <summary>A box of size around its object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class Animator : Behaviour
	{
		/// <summary>The last trigger set.</summary>
		public string trigger { get; private set; }
		public void SetTrigger(string name) { trigger = name; }
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		/// <summary>In screen pixels.</summary>
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class Texture2D : Object
	{
	}

	public class GUIStyle
	{
	}
}
