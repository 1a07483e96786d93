// Stand-in for the Unity engine's assets and sound (Texture, Texture2D, Material, Font, AudioClip,
// AudioSource), which can't run here. There is no sound device: Play prints the clip's name and
// volume.
using System;
using System.Globalization;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object { }

	public class Font : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		float level = 1;
		public bool loop;
		public AudioClip clip;
		public float pitch = 1;

		/// <summary>Held between 0 and 1, as the engine holds it.</summary>
		public float volume { get => level; set => level = Math.Clamp(value, 0f, 1f); }

		public void Play() => Debug.Log(string.Format(CultureInfo.InvariantCulture, "{0} plays {1} at volume {2}", name, clip?.name, volume));
	}
}
