// Stand-in for Unity's assets (blank placeholders with a name) and built-in components
// (sound, camera, light, physics bodies, the legacy GUIText/GUITexture). Nothing is rendered or simulated.
namespace UnityEngine
{
	public class Texture2D : Object { }
	public class RenderTexture : Object { }
	public class Font : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Engine.Som(clip == null ? "(no clip)" : clip.name);
		}
	}

	public class AudioListener : Behaviour { }
	public class Camera : Behaviour { }
	public class Light : Behaviour { }
	public class Collider : Component { }

	public class Rigidbody : Component
	{
		// no physics here: a body at rest stays where the scripts put it
		public void Sleep() { }
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public Material material = new Material();
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}
}
