// Stand-in for the Unity engine's animation, audio and rendering: there is no renderer, mixer or
// animation clip here; each component keeps what it was last told, for the host to show.
namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		/// <summary>
		/// The state last played or the trigger last set.
		/// </summary>
		public string state { get; private set; }

		public void Play (string stateName)
		{
			state = stateName;
		}

		public void SetTrigger (string name)
		{
			state = name;
		}
	}

	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// The clip of the last PlayOneShot.
		/// </summary>
		public AudioClip lastOneShot { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Pause ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			lastOneShot = clip;
		}
	}

	public sealed class Material : Object
	{
	}

	public sealed class Sprite : Object
	{
	}

	public sealed class Renderer : Component
	{
		public Material material;
	}

	public sealed class GUIText : Behaviour
	{
	}
}
