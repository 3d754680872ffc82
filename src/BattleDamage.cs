/// <summary>
/// Shows floating damage numbers from a fixed pool of eight slots. SetDamage fills the first idle
/// slot. Update draws each active slot through NumberDrawer, raises it by SPEED_Y and counts it
/// down from COUNT, so a number lasts 60 Update calls. Its alpha holds at 255 for the first half
/// and then drops on every call.
/// </summary>
public class BattleDamage
{
	//Y上昇スピード
	private static readonly float SPEED_Y = 1f;
	//表示カウント
	private static readonly int COUNT = 60;
	//初期のアルフア
	private static readonly int ALPHA = 255;

	private BattleDamageParam[] mDamageParam;

	public BattleDamage()
	{
		// Eight slots cap how many numbers show at once; a SetDamage call while all eight are
		// active is dropped.
		mDamageParam = new BattleDamageParam[8];
	}

	public void Update()
	{
		if (mDamageParam != null)
		{
			for (int i = 0; i < mDamageParam.Length; ++i)
			{
				if (mDamageParam[i].mCount > 0)
				{
					//減らす
					--mDamageParam[i].mCount;
					//色の作成
					UnityEngine.Color32 rgb = new UnityEngine.Color32(mDamageParam[i].mRGB.r, mDamageParam[i].mRGB.g, mDamageParam[i].mRGB.b, (byte)mDamageParam[i].mAlpha);
					//描画
					NumberDrawer.Draw(E_NUMBER_TYPE.S, mDamageParam[i].mDamage, mDamageParam[i].mPos, rgb, UnityEngine.Vector2.zero, 1, E_NUMBER_POS.LEFT, -1, mDamageParam[i].mScale, E_NUMBER_PREFIX.NONE, false);
					//Y方向に移動
					mDamageParam[i].mPos.y += mDamageParam[i].mSpeedY;
					//アルフアを下げる
					if (mDamageParam[i].mCount <= (COUNT >> 1))
					{
						mDamageParam[i].mAlpha -= mDamageParam[i].mAlphaDec;
					}
				}
			}
		}
	}

	public void SetDamage(UnityEngine.Vector2 pos, int damage, float scale, UnityEngine.Color32 rgb)
	{
		if (mDamageParam != null)
		{
			for (int i = 0; i < mDamageParam.Length; ++i)
			{
				// A slot is free once its count has run down to zero.
				if (mDamageParam[i].mCount <= 0)
				{
					mDamageParam[i].mPos = pos;
					mDamageParam[i].mDamage = damage;
					mDamageParam[i].mScale = scale;
					mDamageParam[i].mSpeedY = SPEED_Y;
					mDamageParam[i].mCount = COUNT;
					mDamageParam[i].mAlpha = ALPHA;
					// The step is doubled because the fade covers only the last half of COUNT; the
					// division runs before the multiply.
					mDamageParam[i].mAlphaDec = mDamageParam[i].mAlpha / mDamageParam[i].mCount * 2;
					mDamageParam[i].mRGB = rgb;
					break;
				}
			}
		}
	}
} 
