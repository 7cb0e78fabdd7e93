// Stand-in for the game engine's rendering, particles, audio and UI components (UnityEngine,
// UnityEngine.UI): state only, no drawing and no sound output.
namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled = true;
		Material own;
		public Material material { get { return own ?? (own = new Material ()); } }
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	/// <summary>One that does not loop stops by itself duration seconds after Play.</summary>
	public class ParticleSystem : Component {
		public bool loop = true;
		public float duration = 5f;
		bool playing;
		float stopAt;
		public bool isPlaying { get { return playing && (loop || Engine.time < stopAt); } }
		public void Play () { playing = true; stopAt = Engine.time + duration; }
		public void Stop () { playing = false; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;
		public bool loop;
		public float volume = 1f;
		public float pitch = 1f;
		/// <summary>The last clip played as a one-shot.</summary>
		public AudioClip lastOneShot;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip one) { lastOneShot = one; }
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
		public Color color = Color.white;
		public bool raycastTarget;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}

	public class Toggle : Behaviour {
		public bool isOn;
	}
}
