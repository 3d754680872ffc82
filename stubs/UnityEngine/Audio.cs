// Stand-in for Unity's audio: nothing is heard. A source counts as playing for the clip's length of
// game time after Play (until Stop; forever with loop).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		internal AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; private set; }
	}

	public sealed class AudioListener : Behaviour
	{
	}

	public sealed class AudioSource : Behaviour
	{
		private bool mPlaying;
		private float mPlayed;
		private float mStartTime;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public float panLevel { get; set; } = 1;

		public bool isPlaying
		{
			get { return mPlaying && clip != null && (loop || mPlayed + Time.time - mStartTime < clip.length); }
		}

		public void Play()
		{
			mPlaying = true;
			mPlayed = 0;
			mStartTime = Time.time;
		}

		public void Pause()
		{
			if (mPlaying) { mPlayed += Time.time - mStartTime; }
			mPlaying = false;
		}

		public void Stop()
		{
			mPlaying = false;
			mPlayed = 0;
		}
	}
}
