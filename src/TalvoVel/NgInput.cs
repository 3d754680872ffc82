/*
 * Tracks a single pointer, mouse button 0 through Unity's Input, as a lazily created singleton.
 * Create builds it, Update must run once per frame, and the static getters read what that frame's
 * update recorded. Each update handles one of press, hold or release. A press stores the start
 * point and resets timers. A hold feeds NgTouchPoint and NgTouchMove and raises long-tap and move
 * pulses. A release stores the end point. Static methods return false while no instance exists.
 */
using UnityEngine;

namespace TalvoVel
{
	// 入力デバイス管理クラス
	public sealed class NgInput
	{
		// シングルトン化
		private static NgInput sInstance = null;

		/// <summary>
		/// Begin and end points per touch, in two alternating slots.
		/// </summary>
		private NgTouchPoint mTouchPoint;
		private NgTouchMove mTouchMove;
		private float mTouchTime;
		/// <summary>
		/// Counts down to the next long-tap pulse; mTouchMoveTime does the same for move pulses.
		/// </summary>
		private float mLongTapTime;
		private float mLongTapTimeInterval;
		private float mTouchMoveTime;
		private float mTouchMoveTimeInterval;
		private int mTouchCount;
		private float mTapTime;
		private bool mIsTouchStart;
		private bool mIsTouchEnd;
		private bool mIsLongTapInterval;
		private bool mIsTouchMoveInterval;
		
		private NgInput()
		{
			mTouchPoint = new NgTouchPoint(2);
			mTouchMove = new NgTouchMove();
			// A hold longer than 1.3 s counts as a long tap; long-tap pulses then repeat every 0.1
			// s, and move pulses every 0.07 s.
			mTapTime = 1.3f;
			mLongTapTime = 0.0f;
			mLongTapTimeInterval = 0.1f;

			mTouchMoveTime = 0.0f;
			mTouchMoveTimeInterval = 0.07f;
		}

		public static NgInput Instance
		{
			get
			{
				return sInstance;
			}
		}

		public bool IsTouchStart
		{
			get
			{
				return mIsTouchStart;
			}
		}

		public bool IsTouchEnd
		{
			get
			{
				return mIsTouchEnd;
			}
		}

		/// <summary>
		/// True once a hold frame has sampled the pointer since the last press or release.
		/// </summary>
		public bool IsTouchMove
		{
			get
			{
				return mTouchMove!=null && mTouchMove.MoveCount > 0;
			}
		}

		public float TouchTime
		{
			get
			{
				return mTouchTime;
			}
		}

		public float TapTime
		{
			get
			{
				return mTapTime;
			}
			set
			{
				mTapTime = value;
			}
		}

		public float LongTapInterval
		{
			get
			{
				return mLongTapTimeInterval;
			}
			set
			{
				mLongTapTimeInterval = value;
			}
		}

		public bool IsLongTapInterval
		{
			get
			{
				return mIsLongTapInterval;
			}
			set
			{
				mIsLongTapInterval = value;
			}
		}

		public bool IsTouchMoveInterval
		{
			get
			{
				return mIsTouchMoveInterval;
			}
			set
			{
				mIsTouchMoveInterval = value;
			}
		}


		/// <summary>
		/// A second call keeps the existing instance and still returns true.
		/// </summary>
		public static bool Create()
		{
			if(sInstance == null )
			{
				sInstance = new NgInput();
			}
			
			return sInstance != null;
		}

		
		/// <summary>
		/// Drops the reference, so later static calls return false or do nothing.
		/// </summary>
		public static void Delete()
		{
			sInstance = null;
		}

		public static bool IsLongTap()
		{
			return sInstance!=null && sInstance.IsLongTapCore();
		}
		
		/// <summary>
		/// mTouchTime is not reset on release, so this stays true after a long hold until the next
		/// press.
		/// </summary>
		private bool IsLongTapCore()
		{
			return mTapTime < mTouchTime;
		}
		
		public static void Update()
		{
			if(sInstance!=null)
			{
				sInstance.UpdateCore();
			}
		}
		
		private void UpdateCore()
		{

			// One-frame flags, cleared each update so they are true only on the frame that set
			// them.
			mIsTouchEnd = false;
			mIsLongTapInterval = false;
			mIsTouchMoveInterval = false;


			if(Input.GetMouseButtonDown(0))
			{
				mIsTouchStart = true;
				if(mTouchMove!=null)
				{
					mTouchMove.MoveCount = 0;
				}
				mTouchPoint.SetBeginPoint(Input.mousePosition);
				mTouchTime = 0.0f;
				mTouchCount = 0;

				// The first long-tap pulse fires one interval after the hold passes TapTime.
				mLongTapTime = mLongTapTimeInterval;				
			}else
			if(Input.GetMouseButton(0))
			{
				mIsTouchStart = false;
				mTouchPoint.SetMovePoint(Input.mousePosition);
				if(mTouchMove!=null)
				{
					mTouchMove.SetPoint(Input.mousePosition);
				}
				mTouchTime += Time.deltaTime;

				if(IsLongTap())
				{
					mLongTapTime -= Time.deltaTime;
					if(mLongTapTime <= 0.0f)
					{
						mIsLongTapInterval = true;
						mLongTapTime = mLongTapTimeInterval;
					}
				}


				// mTouchMoveTime is not reset on press, so a pulse can fire on the first hold
				// frame. At about 0.0167 s per frame, pulses come every fifth frame.
				mTouchMoveTime -= Time.deltaTime;
				if(mTouchMoveTime <= 0.0f)
				{
					mIsTouchMoveInterval = true;
					mTouchMoveTime = mTouchMoveTimeInterval;
				}
				
				mTouchCount ++;
			}else
			if(Input.GetMouseButtonUp(0))
			{
				// The end point goes into the begin point's slot. NgTouchPoint then moves to the
				// next slot while still referencing this one, so the getters report the finished
				// touch.
				mTouchPoint.SetEndPoint(Input.mousePosition);
				mIsTouchStart = false;
				mIsTouchEnd = true;
				if(mTouchMove!=null)
				{
					mTouchMove.MoveCount = 0;
				}
			}
		}
		
		// タッチ座標の取得
		public static bool GetTouchStartPoint(ref float x, ref float y)
		{
			return sInstance!=null  &&  sInstance.GetTouchStartPointCore(ref x, ref y);
		}
		
		/// <summary>
		/// Reports the start point only on the press frame.
		/// </summary>
		private bool GetTouchStartPointCore(ref float x, ref float y)
		{
			if( mIsTouchStart==false )
			{
				return false;
			}
			
			Vector4 vec = mTouchPoint.GetTouchPoint();
			x = vec.x;
			y = vec.y;
			return true;
		}

		public static bool GetTouchStartPoint2(ref float x, ref float y)
		{
			return sInstance!=null  &&  sInstance.GetTouchStartPointCore2(ref x, ref y);
		}

		/// <summary>
		/// Reports the start point of the touch that ended this frame.
		/// </summary>
		private bool GetTouchStartPointCore2(ref float x, ref float y)
		{
			if( mIsTouchEnd==false )
			{
				return false;
			}
			
			Vector4 vec = mTouchPoint.GetTouchPoint();
			x = vec.x;
			y = vec.y;
			return true;
		}

		public static bool GetTouchMovePoint(ref float x, ref float y)
		{
			return sInstance!=null  &&  sInstance.GetTouchMovePointCore(ref x, ref y);
		}
		
		/// <summary>
		/// Returns the last position sampled while held, for the current touch.
		/// </summary>
		private bool GetTouchMovePointCore(ref float x, ref float y)
		{
			if(mTouchMove.MoveCount <= 0)
			{
				return false;
			}
			
			Vector2 vec = mTouchPoint.GetTouchMovePoint();
			x = vec.x;
			y = vec.y;
			return true;
		}
		
		public static bool GetTouchEndPoint(ref float x, ref float y)
		{
			return sInstance!=null  &&  sInstance.GetTouchEndPointCore(ref x, ref y);
		}
		
		public static bool GetAnyTouchEndPoint()
		{
			float x = 0.0f;
			float y = 0.0f;
			return GetTouchEndPoint(ref x, ref y);
		}
		
		/// <summary>
		/// Reports the release position, kept in z and w of the touch record, on the release frame
		/// only.
		/// </summary>
		private bool GetTouchEndPointCore(ref float x, ref float y)
		{
			if( mIsTouchEnd==false )
			{
				return false;
			}
			
			Vector4 vec = mTouchPoint.GetTouchPoint();
			x = vec.z;
			y = vec.w;
			return true;
		}

		// タッチ移動方向の取得
		public static bool GetTouchMoveDir(ref float x, ref float y)
		{
			return sInstance!=null  &&  sInstance.GetTouchMoveDirCore(ref x, ref y);
		}
		
		/// <summary>
		/// Needs more than three hold samples since the press. The result is the newest sample
		/// minus the one before it, a delta between consecutive hold frames rather than
		/// start-to-end.
		/// </summary>
		private bool GetTouchMoveDirCore(ref float x, ref float y)
		{
			if(mTouchMove==null)
			{
				return false;
			}
			
			if(mTouchMove.IsRecognizeMovePoint())
			{
				Vector2 startPos = new Vector2();
				mTouchMove.GetStartPoint(ref startPos);
				Vector2 endPos = new Vector2();
				mTouchMove.GetEndPoint(ref endPos);
		        x = endPos.x - startPos.x;
		        y = endPos.y - startPos.y;
				return true;
			}
			return false;
		}
	}
}
