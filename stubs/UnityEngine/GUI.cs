// A plain stand-in for the Unity engine: GUI elements, immediate GUI, textures, audio and lights.
namespace UnityEngine {
	public class Texture : Object { }

	public class Texture2D : Texture {
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// SetPixels keeps no colours and Apply does nothing in this stub, unlike Unity, where
		/// SetPixels fills the texture's pixels and Apply uploads the change to the GPU.
		/// </summary>
		public void SetPixels(Color[] colors) { }
		public void Apply() { }
	}

	public class Font : Object { }
	public class Material : Object {
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement {
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		// The position's x and y are fractions of the screen; the inset is in pixels.
		public Rect GetScreenRect() {
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : GUIElement {
		public string text = "";
		public int fontSize;
		public Material material = new Material();
	}

	public enum FontStyle { Normal, Bold }
	public class GUIStyleState { public Color textColor; }
	public class GUIStyle {
		public FontStyle fontStyle;
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	// Records what is drawn in the frame, so that the host can print it.
	public static class GUI {
		public static void Label(Rect position, string text, GUIStyle style) { Engine.drawn.Add("label \"" + text.Trim() + "\" at " + position.x.ToString("0") + "," + position.y.ToString("0")); }
		public static void DrawTexture(Rect position, Texture image) { Engine.drawn.Add("texture " + image + " at " + position); }
	}

	public class AudioClip : Object { }
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>
		/// Nothing is played in this stub, unlike Unity, which creates a short-lived audio source
		/// at the position, plays the clip and then removes that source.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}
	public static class AudioListener {
		public static float volume = 1;
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
