/*
 * Plays background music with fades. NgAudioVolumeInterporate moves a volume linearly from a start
 * value to an end value, one step per Update call. NgAudioPlay wraps one AudioSource with such a
 * fader plus a countdown that stops non-looping clips, and NgAudioDB is a singleton that maps
 * names to AudioClips with an alias fallback. NgBGMPlayer owns two NgAudioPlay slots on one
 * GameObject, crossfades between them and finds its clips through NgAudioDB. NgAudioDB.Create and
 * NgBGMPlayer.Create must run before the static player calls, and NgBGMPlayer.Update must run
 * every frame for fades and end detection to advance.
 */
using UnityEngine;

namespace TalvoVel
{
	public struct NgAudioVolumeInterporate
	{
		private float mStart;
		private float mEnd;
		private float mCurrent;
		
		/// <summary>
		/// Progress from 0 to 1; the volume is start plus (end minus start) times this value.
		/// </summary>
		private float mInterporate;
		/// <summary>
		/// Added to the progress on each Update, so a fade takes about 1 / speed calls; a speed of
		/// zero or below never finishes.
		/// </summary>
		private float mInterporateSpeed;
		
		private bool mIsStart;

		/**
		 * Current Volume
		 */
		public float Current
		{
			get
			{
				return mCurrent;
			}
		}

		/**
		 * Set
		 */
		public void SetParam( float start, float end, float interSpeed )
		{
			// Progress restarts at 0, so a fade that is still running is replaced, not continued.
			mStart = start;
			mEnd = end;
			mCurrent = start;
			
			mInterporate = 0.0f;
			mInterporateSpeed = interSpeed;
			
			mIsStart = true;
		}

		/**
		 * Update - Return Run is false / Not Run is true
		 */
		public bool Update()
		{
			if ( !mIsStart )
			{
				return false;
			}

			// Example: start 1, end 0, speed 0.25 gives 0.75, 0.5 and 0.25 on three calls; the
			// fourth call clamps progress to 1, sets exactly 0 and stops.
			mInterporate += mInterporateSpeed;
			
			if ( mInterporate >= 1.0f )
			{
				mInterporate = 1.0f;
				mCurrent = mEnd;
				mIsStart = false;
			}
			else
			{
				mCurrent = ( mEnd -  mStart ) * mInterporate + mStart;
			}
			// Returns true on each call that advanced the fade, the final one included, and false
			// only when no fade is running.
			return true;
		}

		/**
		 * Is Start
		 */
		public bool IsStart()
		{
			return mIsStart;
		}

		/**
		 * Is End
		 */
		public bool IsEnd()
		{
			// An exact float comparison holds after a fade completes because the final step
			// assigns mEnd directly; it is also true before any SetParam, when both values are 0.
			return mCurrent == mEnd;	
		}

	}

	/// <summary>
	/// One playback slot. Being a struct, it has to be changed through the array element, as in
	/// mAudios[i].Update(); a copy in a local variable would not carry changes back.
	/// </summary>
	public struct NgAudioPlay {

		private AudioSource mPlaySource;
		private string mName;
		private NgAudioVolumeInterporate mInter;
		private float mLength;
		private float mStartPitch;
		private bool mIsPause;
		/// <summary>
		/// When set, the source is stopped and the slot reset as soon as the current fade ends.
		/// </summary>
		private bool mIsStopReserve;

		/**
		 * Play Source
		 */
		public AudioSource PlaySource {
			get {
				return mPlaySource;
			}
			set {
				mPlaySource = value;
			}
		}

		/**
		 * Name
		 */
		public string Name
		{
			get
			{
				return mName;
			}
			set
			{
				mName = value;
			}
		}
		
		/**
		 * Length
		 */
		public float Length
		{
			get
			{
				return mLength;
			}
			set
			{
				mLength = value;	
			}
		}
		
		/**
		 * Start Pitch
		 */
		public float StartPitch
		{
			get
			{
				return mStartPitch;
			}
			set
			{
				mStartPitch = value;
			}
		}

		/**
		 * Is Pause
		 */
		public bool IsPause {
			get {
				return mIsPause;
			}
			set {
				mIsPause = value;
			}
		}

		/**
		 * Init
		 */
		public void Init()
		{
			// Resets only the playback bookkeeping and keeps the AudioSource, start pitch and
			// fader; a null name marks the slot as idle for StopCore.
			mName = null;
			mLength = 0.0f;
			mIsPause = false;
			mIsStopReserve = false;
		}
		
		/**
		 * Volume
		 */
		public void SetVolume( float start, float end, float interSpeed, bool isStopReserve = false )
		{
			mInter.SetParam( start, end, interSpeed );
			mIsStopReserve = isStopReserve;
		}
		
		/**
		 * Pitch
		 */
		public void SetPitch( float pitch )
		{
			if ( mPlaySource != null )
			{
				mPlaySource.pitch = pitch;
			}
		}
		
		/**
		 * Update
		 */
		public void Update()
		{
			// The volume is written to the source only on calls where the fader advanced.
			if ( mInter.Update() && mPlaySource != null )
			{
				mPlaySource.volume = mInter.Current;
				// IsStart turns false on the step that reaches the end, so a stop-reserved fade
				// stops right after setting its final volume.
				if ( !mInter.IsStart() && mIsStopReserve )
				{
					mPlaySource.Stop();
					this.Init();
				}
			}
		}
		
		/**
		 * CheckPlayEnd
		 */
		public void CheckPlayEnd()
		{
			// Looping sources and idle slots are skipped, and for the rest the remaining length
			// counts down by frame time. Example: a 3.0 s clip at 0.5 s per frame stops on the
			// sixth call.
			if ( mPlaySource != null && mName != null && !mPlaySource.loop )
			{
				mLength -= Time.deltaTime;
				if ( mLength <= 0.0f )
				{
					mPlaySource.Stop();
					this.Init();
				}
			}
		}

	}

	public sealed class NgAudioDB 
	{
		
		private static NgAudioDB sInstance;
		
		private System.Collections.Generic.Dictionary<string, AudioClip> mDic;
		
		/**
		 * Constructor
		 */
		public NgAudioDB()
		{
			
			mDic = new System.Collections.Generic.Dictionary<string, AudioClip>();
			
		}
		
		/**
		 * Instance Getter
		 */
		public static NgAudioDB Instance
		{
			get
			{
				return sInstance;
			}
		}
		
		/**
		 * Create
		 */
		public static bool Create()
		{
			if ( sInstance == null )
			{
				sInstance = new NgAudioDB();
			}
			
			return ( sInstance != null );
		}
		
		/**
		 * Destroy
		 */
		public static void Delete()
		{
			sInstance = null;
		}
		
		/**
		 * Entry
		 */
		public void Entry( string filename, AudioClip audioClip ) 
		{
			// A duplicate name is ignored, so the first clip registered under a name is kept.
			if ( mDic.ContainsKey( filename ) )
			{
				return;
			}
			
			mDic.Add( filename, audioClip );
		}
		
		/**
		 * Release
		 */
		public void Release( string filename )
		{
			AudioClip audioClip = null;
			if ( mDic.TryGetValue( filename, out audioClip ) )
			{
				mDic.Remove( filename );
			}
		}
		
		/**
		 * Search
		 */
		public AudioClip Search( string filename ) 
		{
			if ( filename == null )
			{
				return null;
			}
			
			// ハッシュテーブルで探索
			AudioClip audioClip = null;
			if ( mDic.TryGetValue( filename, out audioClip ) )
			{
				return audioClip;
			}
			
			// Resource Alias
			string realName = null;
			
			// On a miss the alias table is asked for the real file name and the search repeats
			// with it; a name with no alias returns null.
			if ( NgResourceAlias.Instance.GetFileName( filename, out realName ) )
			{
				return Search( realName );
			}
			
			// 失敗
			return null;
		}

	}

	public sealed class NgBGMPlayer {
		
		private static NgBGMPlayer sInstance;
		
		/// <summary>
		/// Two slots let one fade out while the other fades in, and mUseIndex selects the active
		/// one.
		/// </summary>
		private NgAudioPlay[] mAudios;
		
		private GameObject mGameObj;
		private int mUseIndex;
		private bool mIsBGMOff;

		/**
		 * Constructor
		 */
		public NgBGMPlayer( GameObject parent )
		{
			// Create Game Object
			mGameObj = new GameObject( "NgBGMPlayer" );
			if ( mGameObj == null )
			{
				return;
			}

			if ( parent != null )
			{
				// Parent
				mGameObj.transform.parent = parent.transform;
			}

			// Create Audio Source
			mAudios = new NgAudioPlay[ 2 ];
			if ( mAudios != null )
			{
				for ( int i = 0; i < mAudios.Length; i++ )
				{
					// Both sources sit on the same GameObject, so destroying it in Delete removes
					// them as well.
					mAudios[ i ].PlaySource = mGameObj.AddComponent<AudioSource>();
				}
			}
		}
		
		/**
		 * Instance Getter
		 */
		public static NgBGMPlayer Instance
		{
			get
			{
				return sInstance;
			}
		}
		
		/**
		 * Create
		 */
		public static bool Create( GameObject parent )
		{
			if ( sInstance == null )
			{
				sInstance = new NgBGMPlayer( parent );
			}
			
			return ( sInstance != null );
		}
		
		/**
		 * Delete
		 */
		public static void Delete()
		{
			if ( sInstance != null )
			{
				if ( sInstance.mGameObj != null )
				{
					GameObject.Destroy( Instance.mGameObj );
				}
			}
			
			sInstance = null;
		}
		
		/**
		 * Play
		 */
		public static void Play( string name, int fadeCount = 0, bool isLoop = true, float volume = 1.0f )
		{
			// Goes through Instance with no null check, so Create must have run first; the same
			// holds for the other static methods.
			Instance.PlayCore( name, fadeCount, isLoop, volume );
		}
		
		/**
		 * Play Core
		 */
		private void PlayCore( string name, int fadeCount, bool isLoop, float volume )
		{
			// While BGM is off, play requests are dropped, not deferred.
			if ( mIsBGMOff )
			{
				return;
			}

			AudioClip audioClip = NgAudioDB.Instance.Search( name );
			if ( audioClip == null )
			{
				return;
			}

			if ( mAudios != null )
			{
				volume = Mathf.Clamp( volume, 0.0f, 1.0f );

				int index = mUseIndex;
				AudioSource audio = mAudios[ index ].PlaySource;
				if ( audio == null )
				{
					return;
				}

				// Fade : Stop Current
				if ( audio.isPlaying )
				{
					if ( fadeCount > 0 )
					{
						// Change BGM
						index = ( ~mUseIndex & 0x1 );
						// stop過程でBGMの容量を下げる
						Stop( fadeCount );
					}
				}

				audio = mAudios[ index ].PlaySource;
				// panLevel 0 makes the source fully 2D, so its position has no effect on the
				// sound.
				audio.panLevel = 0.0f;
				audio.clip = audioClip;
				audio.loop = isLoop;
				// With a fade the source starts at volume / fadeCount, which for volume 1 and
				// fadeCount 30 is about 0.033.
				audio.volume = ( fadeCount > 0 ) ? volume * ( 1.0f / fadeCount ) : volume;

				audio.Play();

				// Set Param
				mAudios[ index ].Init();
				mAudios[index].Name = name;
				mAudios[ index ].Length = ( audioClip != null ) ? audioClip.length : 0.0f;
				// mUseIndex then moves to this slot, and SetVolume fades it from its start volume
				// up to the requested one. With fadeCount 30 the step is 1/30, reaching full
				// volume after 30 Update calls; with fadeCount 0 the step is 1, so one Update sets
				// it.
				mAudios[ index ].StartPitch = audio.pitch;

				// Set
				mUseIndex = index;

				// Fade : Play Start
				SetVolume( volume, fadeCount );
			}
		}

		/**
		 * Stop
		 */
		public static void Stop( int fadeCount = 0 )
		{
			Instance.StopCore( fadeCount );
		}
		
		/**
		 * Stop Core
		 */
		private void StopCore( int fadeCount )
		{
			// A null name means the active slot is idle and there is nothing to stop.
			if ( mAudios[ mUseIndex ].Name == null )
			{
				return;
			}

			if ( mAudios[ mUseIndex ].PlaySource != null )
			{
				if ( fadeCount <= 0 )
				{
					mAudios[ mUseIndex ].PlaySource.Stop();
					mAudios[ mUseIndex ].Init();
				}
				else
				{
					// Fades from the current volume to 0 in steps of 1 / fadeCount, then stops the
					// source and resets the slot.
					mAudios[ mUseIndex ].SetVolume( mAudios[ mUseIndex ].PlaySource.volume, 0.0f, 1.0f / fadeCount, true );
				}
			}
		}

		/**
		 * Pause
		 */
		public static void Pause()
		{
			Instance.PauseCore();
		}
		
		/**
		 * Pause Core
		 */
		private void PauseCore()
		{
			if ( mAudios[ mUseIndex ].PlaySource != null )
			{
				mAudios[ mUseIndex ].PlaySource.Pause();
				// Only the active slot is paused, and Update skips paused slots, which freezes
				// their fade and end countdown.
				mAudios[ mUseIndex ].IsPause = true;
			}
		}
		
		/**
		 * UnPause
		 */
		public static void UnPause()
		{
			Instance.UnPauseCore();
		}
		
		/**
		 * UnPause Core
		 */
		private void UnPauseCore()
		{
			// Resumes only a slot this class paused.
			if ( mAudios[ mUseIndex ].PlaySource != null && mAudios[ mUseIndex ].IsPause )
			{
				mAudios[ mUseIndex ].PlaySource.Play();
				mAudios[ mUseIndex ].IsPause = false;
			}
		}
		
		/**
		 * Set
		 */
		public static void SetVolume( float volume, int fadeCount )
		{
			Instance.SetVolumeCore( volume, fadeCount );
		}
		
		/**
		 * Set Core
		 */
		private void SetVolumeCore( float volume, int fadeCount )
		{
			if ( mAudios[ mUseIndex ].PlaySource != null )
			{
				if ( fadeCount <= 0 )
				{
					// A fadeCount of 0 or less uses a step of 1, so the next Update reaches the
					// target volume.
					mAudios[ mUseIndex ].SetVolume( mAudios[ mUseIndex ].PlaySource.volume, volume, 1.0f, false );
				}
				else
				{
					mAudios[ mUseIndex ].SetVolume( mAudios[ mUseIndex ].PlaySource.volume, volume, 1.0f / fadeCount, false );
				}
			}
		}
		
		/**
		 * 再生しているBGM名取得
		 */
		public static string GetPlayBGMName()
		{
			return Instance.GetPlayBGMNameCore();
		}
		
		private string GetPlayBGMNameCore()
		{
			// Null when the active slot has no source, and also when it is idle, since Init
			// cleared its name.
			if ( mAudios[ mUseIndex ].PlaySource != null )
			{
				return mAudios[ mUseIndex ].Name;
			}
			
			return null;
		}
		
		/**
		 * BGM ON/OFFの設定
		 */
		public static void SetBGMOff( bool isBGMOff )
		{
			Instance.SetBGMOffCore( isBGMOff );
		}
		
		private void SetBGMOffCore( bool isBGMOff )
		{
			mIsBGMOff = isBGMOff;
			
			if ( mIsBGMOff )
			{
				// Turning BGM off fades the active track out over 30 Update calls; turning it back
				// on restarts nothing.
				this.StopCore( 30 );
			}
		}
		
		/**
		 * Update
		 */
		public void Update() {
			// Must run once per frame. Both slots are updated, so a slot that is fading out keeps
			// going while the other one plays.
			for ( int i = 0; i < mAudios.Length; i++ ) {
				if ( mAudios[ i ].IsPause ) {
					continue;
				}
				
				// Fader Update
				mAudios[ i ].Update();;
				
				// Progress Timer Update
				mAudios[ i ].CheckPlayEnd();
			}
		}
	}

}
