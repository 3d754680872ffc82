using UnityEngine;

namespace TalvoVel
{
	/// <summary>
	/// A sprite: a GameObject drawn as one quad per NgSpriteData part, all in one mesh. The position is
	/// the part origin and the layer is the local z, so a smaller layer is nearer the camera (z -10),
	/// in front. Per-frame work (UV clip, scale clip, tweens) runs from NgSpriteManage until Destroy.
	/// </summary>
	public class NgSprite
	{
		/// <summary>
		/// タッチ判定の種類.
		/// </summary>
		public enum E_DETECT_TOUCH_COLLIDE
		{
			START = 0,			// タッチ開始.
			MOVE,				// タッチ移動.
			END,				// タッチ終了.
			TAP,				// タップ.
			LONG_TAP_INTERVAL,	// ロングタップ間隔.
		}

		/// <summary>
		/// 頂点番号. The corner order of NgSpriteMaterial.CalcUVPosition.
		/// </summary>
		public enum E_VERTEX_INDEX
		{
			LT = 0,		// 左上.
			RT,			// 右上.
			RB,			// 右下.
			LB,			// 左下.
		}

		/// <summary>
		/// UVの入れ替え. LR mirrors every part left to right.
		/// </summary>
		public enum E_VERTEX_UV_SWAP
		{
			NONE = 0,	// そのまま.
			LR,			// 左右反転.
		}

		/// <summary>
		/// タッチ判定コールバック. index is the NgSpriteData part index.
		/// </summary>
		public delegate void DetechCollideTouch(NgSprite sprite, int index, E_DETECT_TOUCH_COLLIDE touchCollide);

		private GameObject				mGameObject;		// ゲームオブジェクト.
		private Mesh					mMesh;				// 全パーツのメッシュ.
		private MeshRenderer			mRenderer;			// レンダラー.
		private NgSpriteMaterial		mMaterial;			// マテリアル.
		private NgSpriteData[]			mSpriteData;		// パーツ情報.
		private Color32[]				mColors;			// 頂点カラー(パーツ毎に4頂点).
		private Vector2[]				mUVOffset;			// 頂点毎のUVオフセット.
		private E_VERTEX_UV_SWAP		mUVSwap;			// UVの入れ替え.
		private Vector2					mPos;				// 座標.
		private Vector2					mOffsetPos;			// 描画オフセット.
		private int						mLayer;				// レイヤー(奥行き).
		private DetechCollideTouch		mDetectCollideTouch;// タッチ判定コールバック.

		private NgSpriteAnimUVClip		mUVClip;			// UVアニメデータ.
		private int						mUVCount;			// UVアニメ経過カウント.
		private int						mUVAnimCount;		// UVアニメ全体カウント.
		private bool					mIsSetUVAnim;		// UVアニメ設定済み.
		private bool					mIsEndUVAnim;		// UVアニメ終了.
		private NgSpriteAnimScale		mScaleAnim;			// スケールアニメ.
		private NgAlphaInterporate		mAlphaInter;		// アルファ補完.
		private NgColor32Interporate	mColorInter;		// カラー補完.

		/// <summary>
		/// コンストラクタ. With parent null the sprite sits under NgSpriteManage.GameObj.
		/// </summary>
		public NgSprite(NgSpriteData[] data, NgSpriteMaterial material, GameObject parent = null, string name = "NgSprite")
		{
			mSpriteData	= data;
			mMaterial	= material;
			mColors		= new Color32[data.Length * 4];
			mUVOffset	= new Vector2[4];
			mScaleAnim.Init();

			int[] triangles = new int[data.Length * 6];
			for (int i = 0; i < data.Length; i++)
			{
				mColors[i * 4 + 0] = data[i].ColorLeftTop;
				mColors[i * 4 + 1] = data[i].ColorRightTop;
				mColors[i * 4 + 2] = data[i].ColorRightBottom;
				mColors[i * 4 + 3] = data[i].ColorLeftBottom;
				// 左上→右上→右下、左上→右下→左下の時計回り.
				int[] quad = { 0, 1, 2, 0, 2, 3 };
				for (int j = 0; j < quad.Length; j++)
				{
					triangles[i * 6 + j] = i * 4 + quad[j];
				}
			}

			mGameObject = new GameObject(name);
			mGameObject.transform.parent = (parent != null) ? parent.transform : NgSpriteManage.GameObj.transform;
			mMesh = new Mesh();
			UpdateMesh();
			mMesh.triangles = triangles;
			mGameObject.AddComponent<MeshFilter>().mesh = mMesh;
			mRenderer = mGameObject.AddComponent<MeshRenderer>();
			ChangeShader(0);
			UpdatePos();

			NgSpriteManage.Instance.EntryUpdate(UpdateSprite);
		}

		/// <summary>
		/// コンストラクタ. One part "body" of the given size, centred on the sprite position.
		/// </summary>
		public NgSprite(float width, float height, NgSpriteMaterial material, GameObject parent, string name)
			: this(new NgSpriteData[] { new NgSpriteData("body", width, height, Vector2.zero) }, material, parent, name)
		{
		}

		//===================================================//
		//取得.	//
		//===================================================//

		//! パーツ情報.
		public NgSpriteData[] SpriteData { get { return mSpriteData; } }

		//! UVの入れ替え状態.
		public E_VERTEX_UV_SWAP UVSwap { get { return mUVSwap; } }

		//! 利用者用の値.
		public int UserWork { get; set; }

		//===================================================//
		//機能.	//
		//===================================================//

		/// <summary>
		/// 削除. Releases the per-frame work and the touch entry; the GameObject goes at the end of
		/// the frame.
		/// </summary>
		public void Destroy()
		{
			NgSpriteManage.Instance.ReleaseUpdate(UpdateSprite);
			NgSpriteDetectCollide.Instance.Release(this);
			mDetectCollideTouch = null;
			UnityEngine.Object.Destroy(mMesh);
			UnityEngine.Object.Destroy(mGameObject);
		}

		//! 表示設定.
		public void SetActive(bool isActive)
		{
			mGameObject.SetActive(isActive);
		}

		//! 表示中か.
		public bool IsActive()
		{
			return mGameObject.activeSelf;
		}

		//! 座標設定. z is ignored; the depth is the layer.
		public void SetPos(Vector3 pos)
		{
			mPos = pos;
			UpdatePos();
		}

		//! 座標取得. z is the layer.
		public Vector3 GetPos()
		{
			return new Vector3(mPos.x, mPos.y, mLayer);
		}

		//! 描画オフセット設定. Moves the drawing only; GetPos is unchanged.
		public void SetOffsetPos(Vector2 offset)
		{
			mOffsetPos = offset;
			UpdatePos();
		}

		//! レイヤー設定. 小さいほど手前.
		public void SetLayer(int layer)
		{
			mLayer = layer;
			UpdatePos();
		}

		//! レイヤー取得.
		public int GetLayer()
		{
			return mLayer;
		}

		//! スケール設定.
		public void SetScale(Vector3 scale)
		{
			mGameObject.transform.localScale = scale;
		}

		//! スケール取得.
		public Vector3 GetScale()
		{
			return mGameObject.transform.localScale;
		}

		//! 回転設定.
		public void SetRot(Quaternion rot)
		{
			mGameObject.transform.localRotation = rot;
		}

		//! 回転設定(オイラー角).
		public void SetRot(Vector3 euler)
		{
			mGameObject.transform.localRotation = Quaternion.Euler(euler);
		}

		//! 先頭パーツのサイズ設定.
		public void SetSize(float width, float height)
		{
			mSpriteData[0].Width	= width;
			mSpriteData[0].Height	= height;
			UpdateMesh();
		}

		//! 先頭パーツのサイズ取得.
		public Vector2 GetSize()
		{
			return new Vector2(mSpriteData[0].Width, mSpriteData[0].Height);
		}

		//! パーツのカラー設定.
		public void SetColor(Color32 color, int index)
		{
			for (int i = index * 4; i < index * 4 + 4; i++)
			{
				mColors[i] = color;
			}
			UpdateMesh();
		}

		//! 全頂点のカラー設定.
		public void SetColorAll(Color32 color)
		{
			for (int i = 0; i < mColors.Length; i++)
			{
				mColors[i] = color;
			}
			UpdateMesh();
		}

		//! 全頂点のRGB設定. Alpha is kept.
		public void SetRGBAll(Color32 color)
		{
			for (int i = 0; i < mColors.Length; i++)
			{
				color.a		= mColors[i].a;
				mColors[i]	= color;
			}
			UpdateMesh();
		}

		//! 全頂点のアルファ設定.
		public void SetAlphaAll(byte alpha)
		{
			for (int i = 0; i < mColors.Length; i++)
			{
				mColors[i].a = alpha;
			}
			UpdateMesh();
		}

		//! 頂点カラー取得(パーツ毎に4頂点).
		public Color32[] GetColor()
		{
			return mColors;
		}

		//! アルファ補完開始. speed is added to the ratio each frame.
		public void SetAlphaInterporate(byte start, byte end, float speed)
		{
			mAlphaInter.SetParam(start, end, speed);
			SetAlphaAll(start);
		}

		//! カラー補完開始. speed is added to the ratio each frame.
		public void SetColorInterporate(Color32 start, Color32 end, float speed)
		{
			mColorInter.SetParam(start, end, speed);
			SetColorAll(start);
		}

		//! 先頭パーツのUV設定(左上,右上,右下,左下).
		public void SetUV(Vector2[] uv)
		{
			SetPartUV(0, uv);
			UpdateMesh();
		}

		//! 先頭パーツのUV取得. The offset is not included.
		public Vector2 GetUV(E_VERTEX_INDEX index)
		{
			NgSpriteData data = mSpriteData[0];
			Vector2[] uv = { data.UVLeftTop, data.UVRightTop, data.UVRightBottom, data.UVLeftBottom };
			return uv[(int)index];
		}

		//! 頂点のUVオフセット設定(全パーツ共通).
		public void SetUVOffset(Vector2 offset, E_VERTEX_INDEX index)
		{
			mUVOffset[(int)index] = offset;
			UpdateMesh();
		}

		//! 全頂点のUVオフセット設定.
		public void SetUVOffsetAll(float offsetU, float offsetV)
		{
			for (int i = 0; i < mUVOffset.Length; i++)
			{
				mUVOffset[i] = new Vector2(offsetU, offsetV);
			}
			UpdateMesh();
		}

		//! UVの入れ替え.
		public void SwapUV(E_VERTEX_UV_SWAP swap)
		{
			mUVSwap = swap;
			UpdateMesh();
		}

		//! シェーダー変更. The index is the NgSpriteMaterial shader index.
		public void ChangeShader(int shaderIndex)
		{
			Material material = null;
			if (mMaterial.GetMaterial(shaderIndex, ref material) == true)
			{
				mRenderer.sharedMaterial = material;
			}
		}

		/// <summary>
		/// UVアニメ設定. Each part plays the table of its own name; counts are frames.
		/// </summary>
		public void SetAnimClip(NgSpriteAnimUVClip clip)
		{
			if (clip.mTable == null)
			{
				return;
			}

			mUVClip			= clip;
			mUVCount		= 0;
			mUVAnimCount	= 0;
			// 全体カウントは一番長いテーブル.
			foreach (NgSpriteAnimUVDataTable table in clip.mTable)
			{
				int count = 0;
				foreach (NgSpriteAnimUVData anim in table.mAnim)
				{
					count += anim.mCount;
				}
				if (mUVAnimCount < count)
				{
					mUVAnimCount = count;
				}
			}
			mIsSetUVAnim	= true;
			mIsEndUVAnim	= false;
			SetAnimUV();
		}

		//! スケールアニメ設定. Each part is scaled by the table of its own name.
		public void SetAnimClip(NgSpriteAnimScaleClip clip)
		{
			mScaleAnim.SetAnimClip(clip);
			UpdateMesh();
		}

		//! UVアニメが終わったか. A looping clip never ends.
		public bool IsEndUVAnim()
		{
			return mIsEndUVAnim;
		}

		//! タッチ判定登録. A null callback registers nothing.
		public void EntryDetectCollideTouch(DetechCollideTouch detectTouch)
		{
			if (detectTouch == null)
			{
				return;
			}
			mDetectCollideTouch = detectTouch;
			NgSpriteDetectCollide.Instance.Entry(this);
		}

		//! タッチ判定コールバック呼び出し(NgSpriteDetectCollideから).
		public void CallbackDetectCollideTouch(int index, E_DETECT_TOUCH_COLLIDE touchCollide)
		{
			// Destroy clears the callback, so a sprite destroyed during the touch walk gets no more.
			if (mDetectCollideTouch != null)
			{
				mDetectCollideTouch(this, index, touchCollide);
			}
		}

		//===================================================//
		//内部.	//
		//===================================================//

		//! 毎フレーム更新(NgSpriteManage).
		private void UpdateSprite()
		{
			if (mIsSetUVAnim == true && mIsEndUVAnim == false)
			{
				mUVCount++;
				if (mUVCount >= mUVAnimCount)
				{
					if (mUVClip.mHeader.mIsLoop == true)
					{
						mUVCount = 0;
					}
					else
					{
						// 最終コマのまま終了.
						mUVCount = mUVAnimCount - 1;
						mIsEndUVAnim = true;
					}
				}
				SetAnimUV();
			}

			if (mScaleAnim.IsSetAnim == true && mScaleAnim.IsEndAnim == false)
			{
				mScaleAnim.Update();
				UpdateMesh();
			}

			if (mAlphaInter.IsStart() == true)
			{
				mAlphaInter.Update();
				SetAlphaAll(mAlphaInter.Current);
			}

			if (mColorInter.IsStart() == true)
			{
				mColorInter.Update();
				SetColorAll(mColorInter.Current);
			}
		}

		//! 現在カウントのUVを各パーツに設定.
		private void SetAnimUV()
		{
			for (int i = 0; i < mSpriteData.Length; i++)
			{
				foreach (NgSpriteAnimUVDataTable table in mUVClip.mTable)
				{
					if (table.mHeader.mName != mSpriteData[i].Name)
					{
						continue;
					}

					int count = 0;
					for (int j = 0; j < table.mAnim.Length; j++)
					{
						NgSpriteAnimUVData anim = table.mAnim[j];
						count += anim.mCount;
						// A shorter table holds its last frame.
						if (mUVCount < count || j == table.mAnim.Length - 1)
						{
							SetPartUV(i, mMaterial.CalcUVPosition(anim.mTexLeft, anim.mTexTop, anim.mTexRight, anim.mTexBottom));
							break;
						}
					}
				}
			}
			UpdateMesh();
		}

		//! パーツのUV設定(左上,右上,右下,左下).
		private void SetPartUV(int index, Vector2[] uv)
		{
			mSpriteData[index].UVLeftTop		= uv[(int)E_VERTEX_INDEX.LT];
			mSpriteData[index].UVRightTop		= uv[(int)E_VERTEX_INDEX.RT];
			mSpriteData[index].UVRightBottom	= uv[(int)E_VERTEX_INDEX.RB];
			mSpriteData[index].UVLeftBottom		= uv[(int)E_VERTEX_INDEX.LB];
		}

		//! ゲームオブジェクトの位置. z = layer.
		private void UpdatePos()
		{
			mGameObject.transform.localPosition = new Vector3(mPos.x + mOffsetPos.x, mPos.y + mOffsetPos.y, mLayer);
		}

		//! メッシュの再構築.
		private void UpdateMesh()
		{
			Vector3[] vertices	= new Vector3[mSpriteData.Length * 4];
			Vector2[] uvs		= new Vector2[mSpriteData.Length * 4];
			for (int i = 0; i < mSpriteData.Length; i++)
			{
				NgSpriteData data = mSpriteData[i];
				float scale	= mScaleAnim.CalcAnim(data.Name);
				float w		= data.Width * scale * 0.5f;
				float h		= data.Height * scale * 0.5f;
				Vector2 pos	= data.Position;
				vertices[i * 4 + 0] = new Vector3(pos.x - w, pos.y + h, 0.0f);
				vertices[i * 4 + 1] = new Vector3(pos.x + w, pos.y + h, 0.0f);
				vertices[i * 4 + 2] = new Vector3(pos.x + w, pos.y - h, 0.0f);
				vertices[i * 4 + 3] = new Vector3(pos.x - w, pos.y - h, 0.0f);

				Vector2[] uv = { data.UVLeftTop, data.UVRightTop, data.UVRightBottom, data.UVLeftBottom };
				for (int j = 0; j < 4; j++)
				{
					// 左右反転は左上⇔右上、右下⇔左下.
					int k = (mUVSwap == E_VERTEX_UV_SWAP.LR) ? (j ^ 1) : j;
					uvs[i * 4 + j] = uv[k] + mUVOffset[k];
				}
			}
			mMesh.vertices	= vertices;
			mMesh.uv		= uvs;
			mMesh.colors32	= mColors;
		}
	}
}
