// Stand-in for the Unity engine (not Unity): the components that the scripts use. Art is a blank placeholder with a name.
namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public class Collider : Component { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest(Vector2 point)
		{
			return point.x >= pixelInset.x && point.x <= pixelInset.x + pixelInset.width && point.y >= pixelInset.y && point.y <= pixelInset.y + pixelInset.height;
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { isPlaying = true; }
	}

	// Every clip is a placeholder that runs for one second of game time.
	public class Animation : Component
	{
		string clip;
		float end;

		public void Play(string clip)
		{
			this.clip = clip;
			end = Time.time + 1;
		}

		public bool IsPlaying(string clip) { return clip == this.clip && Time.time < end; }
	}
}
