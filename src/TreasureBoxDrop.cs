/*
 * Describes treasure contents and drop odds, and shows one treasure box in play. TreasureBoxDrop
 * builds a box sprite and a hidden content icon from one atlas. Each Update it waits for the
 * player to touch the box, or for the BOSS_DESTROY event. It then shows the opened box and awards
 * either money or the item. After that it animates the icon upward, flies it toward the matching
 * battle UI icon, fades the box and sets IsEnd. The owner calls Update each frame and Destroy at
 * the end.
 */
using UnityEngine;
using TalvoVel;

public struct Treasure{
	public E_TREASURE_TYPE mType;
	public Item mItem;

	public Treasure(E_TREASURE_TYPE type, Item item){
		mType =type;
		mItem = item;
	}
}

/// <summary>
/// Each of the four items is created with a count of 1. The probability fields are stored exactly
/// as given, and nothing here scales or normalizes them.
/// </summary>
public struct TreasureParam{
	public Item				mItemPoor;			//	素.
	public Item				mItemNormal;		//	銅.
	public Item				mItemRare;			//	銀.
	public Item				mItemSuperRare;		//	金.

	public int				mProbPoor;
	public int				mProbNormal;
	public int				mProbRare;
	public int				mProbSuperRare;

	public TreasureParam(	E_ITEM_TYPE	poorType,
							int poorID,
							E_ITEM_TYPE	normalType,
							int normalID,
							E_ITEM_TYPE	rareType,
							int rareID,
							E_ITEM_TYPE	superRareType,
							int superRareID,
							int probPoor,
							int probNormal,
							int probRare,
							int probSuperRare){
		mItemPoor = new Item(poorType, poorID, 1);
		mItemNormal = new Item(normalType, normalID, 1);
		mItemRare = new Item(rareType, rareID, 1);
		mItemSuperRare = new Item(superRareType, superRareID, 1);

		mProbPoor = probPoor;
		mProbNormal = probNormal;
		mProbRare = probRare;
		mProbSuperRare = probSuperRare;
	}
}

//	宝確率補正値.
public struct TreasureProbCorrect{
	public int				mProbPoor;
	public int				mProbNormal;
	public int				mProbRare;
	public int				mProbSuperRare;

	public void SetProb(int probPoor, int probNormal, int probRare, int probSuperRare){
		mProbPoor = probPoor;
		mProbNormal = probNormal;
		mProbRare = probRare;
		mProbSuperRare = probSuperRare;
	}
}

//	レア箱用.
public struct TreasureParam2{
	public int mMoney;
	public Item mItem1;
	public Item mItem2;
	public Item mItem3;

	public int mProbItem1;
	public int mProbItem2;
	public int mProbItem3;

	public TreasureParam2(	int money,
							E_ITEM_TYPE	itemType1,
							int itemID1,
							E_ITEM_TYPE	itemType2,
							int itemID2,
							E_ITEM_TYPE	itemType3,
							int itemID3,
							int prob1,
							int prob2,
							int prob3){
		mMoney = money;

		mItem1 = new Item(itemType1, itemID1, 1);
		mItem2 = new Item(itemType2, itemID2, 1);
		mItem3 = new Item(itemType3, itemID3, 1);

		mProbItem1 = prob1;
		mProbItem2 = prob2;
		mProbItem3 = prob3;
	}
}

public class TreasureBoxDrop
{
	NgSprite mSprite;
	NgSprite mSPIcon;
	Treasure mTreasure;

	Vector2 mSPIconTmpPos;

	/// <summary>
	/// Counts Update calls rather than seconds: it starts at 30 frames for the rise and is later
	/// reset to 5 for the fade.
	/// </summary>
	int mWait;
	int mMoney;

	int mSeq;
	/// <summary>
	/// Lerp progress from 0 to 1 for the flight toward the battle UI.
	/// </summary>
	float mLerpInter;

	//	空いたフラグ.
	bool mIsOpen;
	bool mIsEnd;

	//	初期化処理.
	public TreasureBoxDrop(Treasure treasure, Vector2 pos, int money=0)
	{
		mTreasure = treasure;
		mWait = 30;

		mMoney = money;

		// If the atlas is missing, neither sprite is built. Update then never opens the box,
		// because it needs mSprite.
		NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
		if(material != null){
			//	箱.
			Vector2[] uvs = GetUVTreasure(0);	//	開く前.

			// A treasure type with no closed-box UV, such as NONE, also leaves both sprites null.
			if(uvs == null){
				return;
			}

			float w = 130.0f;
			float h = 130.0f;

			NgSpriteData[] data =
			{
				new NgSpriteData(
				"body",
				w, h,
				new Vector2(0, 0),
				uvs[0], uvs[1], uvs[2], uvs[3],
				new Color32(255, 255, 255, 255),
				new Color32(255, 255, 255, 255),
				new Color32(255, 255, 255, 255),
				new Color32(255, 255, 255, 255),
				10.0f,
				h)
			};

			mSprite = new NgSprite(data, material, null, "treasureSP");
			if(mSprite != null){
				mSprite.SetPos(pos);
				mSprite.SetLayer(CharaLayerDef.TREASURE_BOX_LAYER);
			}

			//	透明の箱.
			uvs = material.CalcUVPosition(896, 167, 896+32, 167+32);
			switch(mTreasure.mItem.mType){
				case E_ITEM_TYPE.PET:
					uvs = material.CalcUVPosition(896, 135, 896+32, 135+32);
					break;
				case E_ITEM_TYPE.ITEM:
					uvs = material.CalcUVPosition(992, 199, 992+32, 199+32);
					break;
				case E_ITEM_TYPE.WEAPON:
					uvs = material.CalcUVPosition(928, 199, 928+32, 199+32);
					break;
				case E_ITEM_TYPE.PROTECTOR:
					uvs = material.CalcUVPosition(960, 199, 960+32, 199+32);
					break;
			}

			if(uvs != null){
				w = 32.0f;
				h = 32.0f;

				data = new NgSpriteData[]
				{
					new NgSpriteData(
					"body",
					w, h,
					new Vector2(0, 0),
					uvs[0], uvs[1], uvs[2], uvs[3],
					new Color32(255, 255, 255, 255),
					new Color32(255, 255, 255, 255),
					new Color32(255, 255, 255, 255),
					new Color32(255, 255, 255, 255),
					8.0f,
					h)
				};

				mSPIcon = new NgSprite(data, material, null, "iconSP");
				if(mSPIcon != null){
					// The icon sits 4 units below the box's position and one layer number lower,
					// and stays hidden until the box opens.
					mSPIcon.SetPos(new Vector2(pos.x, pos.y-4));
					mSPIcon.SetLayer(CharaLayerDef.TREASURE_BOX_LAYER - 1);
					mSPIcon.SetActive(false);
				}
			}
		}
	}

	public bool IsOpen
	{
		get{ return(mIsOpen);}
	}
	public bool IsEnd
	{
		get{ return(mIsEnd);}
	}

	//	UV 取得.
	Vector2[] GetUVTreasure(int type)	//0...開く前, 1...開いた様子.
	{
		Vector2[] uv = null;

		NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
		if(material != null)
		{
			switch(mTreasure.mType)
			{
			case E_TREASURE_TYPE.POOR:
				if(type == 0){
					uv = material.CalcUVPosition(640, 512, 640+128, 512+128);
				}else{
					uv = material.CalcUVPosition(640, 640, 640+128, 640+128);
				}
				break;
			case E_TREASURE_TYPE.NORMAL:
				if(type == 0){
					uv = material.CalcUVPosition(640, 768, 640+128, 768+128);
				}else{
					uv = material.CalcUVPosition(640, 896, 640+128, 896+128);
				}
				break;
			case E_TREASURE_TYPE.RARE:
				if(type == 0){
					uv = material.CalcUVPosition(768, 767, 898, 898);
				}else{
					uv = material.CalcUVPosition(768, 896, 768+128, 896+128);
				}
				break;
			case E_TREASURE_TYPE.SUPER_RARE:
				if(type == 0){
					uv = material.CalcUVPosition(894, 767, 1024, 898);
				}else{
					uv = material.CalcUVPosition(896, 896, 896+128, 896+128);
				}
				break;
			}
		}

		return(uv);
	}

	//	解放処理.
	public void Destroy()
	{
		if(mSPIcon != null){
			mSPIcon.Destroy();
			mSPIcon = null;
		}

		if(mSprite != null){
			mSprite.Destroy();
			mSprite = null;
		}
	}

	//	更新処理.
	public void Update()
	{
		//	開いてなかったら.
		if(!mIsOpen)
		{
			EventManage eventManage = EventManage.Instance;
			//	イベントに生成されている.
			if(eventManage != null){
				if(mSprite != null){
					bool isDestroyMap = false;
					// During BOSS_DESTROY the box opens even without contact.
					if(eventManage.EventNo == E_EVENT_NO.BOSS_DESTROY){
						isDestroyMap = true;
					}

					EventInterface playerIF = eventManage.GetPlayerInterface();

					//	プレイヤーと接触してたら.
					if(NgSpriteUtility.DetectCollisionSprite(mSprite, playerIF.GetPos()).mIsContact || isDestroyMap){
						//	宝箱を開いた様子に.
						if(mSprite != null){
							Vector2[] uv = GetUVTreasure(1);
							if(uv != null){
								mSprite.SetUV(uv);
							}
						}

						//	宝箱の中身を表示.
						if(mSPIcon != null){
							mSPIcon.SetActive(true);
						}

						// An empty item means the box holds only mMoney, which is added to the
						// player's battle parameters and written back through SetBattleParam.
						if(mTreasure.mItem.IsNone){
							//	デフォルトは金.
							BattleInterface battleIF = playerIF.GetBattleInterface();
							BattleParam param = battleIF.GetBattleParam();

							param.AddMoney(mMoney);

							battleIF.SetBattleParam(param);

							BattleUI battleUI = BattleUI.Instance;
							if(battleUI != null){
								string string_buf = NumberDrawer.ConvString(mMoney);

								battleUI.SetLogMsg(string_buf, E_BATTLE_LOG.GET_MONEY);
							}
						}else{
							GameData gameData = GameData.Instance;
							if(gameData != null){
								gameData.SetTreasureItem(mTreasure.mItem);

								BattleUI battleUI = BattleUI.Instance;
								if(battleUI != null){
									ItemDataBase itemDB = ItemDataBase.Instance;
									PetDataBase petDB = PetDataBase.Instance;

									if(itemDB != null && petDB != null){
										Item buf_item = mTreasure.mItem;
										// The gender flag is passed to the name lookup, so the
										// logged item name depends on it.
										bool is_women = gameData.IsWomen(); //	性別取得.

										string dropName = null;
										if(buf_item.IsPet){
											//	ペット.
											dropName = petDB.GetName(buf_item);
											battleUI.SetLogMsg(dropName, E_BATTLE_LOG.GET_EGG);
										}else{
											//	アイテム.
											dropName = itemDB.GetName(buf_item, is_women);
											battleUI.SetLogMsg(dropName, E_BATTLE_LOG.GET_TREASURE);
										}
									}
								}
							}
						}

						//	宝箱は開いたよフラグオン.
						mIsOpen = true;

						//	宝開くSE.
						SEPlayer.Play( E_SE_NO.DECISION, false );
					}
				}
			}
		}else{
			Vector2 sp;
			bool isBattleDisp;

			BattleUI battleUI;
			Vector2 pos;
			Vector2 dummyPoint;

			switch(mSeq)
			{
			//	入口.
			case 0:
				// With no icon to animate, the box ends on the first frame after opening.
				if(mSPIcon == null){
					mSeq = -1;
					mIsEnd = true;
				}else{
					++mSeq;
				}
				break;

			//	少し上に移動して止まる.
			case 1:
				{
					Vector2 buf_pos = mSPIcon.GetPos();
					// The icon rises 1 unit per frame; with mWait at 30, it climbs 30 units before
					// the flight or the fade begins.
					sp = buf_pos + new Vector2(0, 1);
					mSPIcon.SetPos(sp);

					//	ウェイト終わった.
					if(--mWait <= 0){
						// If BattleUI is absent the flight is skipped and the fade starts
						// directly.
						isBattleDisp = false;
						battleUI = BattleUI.Instance;
						if(battleUI != null){
							isBattleDisp = battleUI.IsDisp();
						}

						if(isBattleDisp){
							buf_pos = mSPIcon.GetPos();
							mSPIconTmpPos = new Vector2(buf_pos.x, buf_pos.y);

							mLerpInter = 0;

							//	戦闘 UI の座標ゲットに進む.
							++ mSeq;
						}else{
							//	戦闘情報 UI 見えてなかったら.
							//	そのままバリーン処理に.
							mSeq = 3;
						}
					}
				}
				break;

			//	徐々に戦闘情報 UI に移動.
			case 2:
				//	対象に向かって移動.
				pos = new Vector2(0, 0);
				// Only pet, item, weapon and protector types have a target; any other type skips
				// straight to the fade without moving.
				switch(mTreasure.mItem.mType)
				{
					case E_ITEM_TYPE.PET:
						pos = BattleUI.Instance.PosEggIcon;
						break;
					case E_ITEM_TYPE.ITEM:
						pos = BattleUI.Instance.PosItemIcon;
						break;
					case E_ITEM_TYPE.WEAPON:
						pos = BattleUI.Instance.PosWeaponIcon;
						break;
					case E_ITEM_TYPE.PROTECTOR:
						pos = BattleUI.Instance.PosProtectorIcon;
						break;
					default:
						++ mSeq;
						return;
				}

				// Progress grows by 0.1 per frame and is clamped once it passes 1.0, so the flight
				// takes about ten frames and its last frame lands on the target.
				mLerpInter += 0.1f;
				if(mLerpInter > 1.0f)
				{
					mLerpInter = 1.0f;
					++ mSeq;
				}

				//	2次曲線.
				dummyPoint = Vector2.Lerp(mSPIconTmpPos, pos, mLerpInter * mLerpInter);

				mSPIcon.SetPos(dummyPoint);
				break;

			//	ちょっと止まる.
			case 3:
				// Sets up a 5-frame fade, and runs only once because mSeq advances immediately.
				mWait = 5;
				if(mSprite != null){
					//	だんだん透明に.
					mSprite.SetAlphaInterporate(255, 0, 1.0f/mWait);
				}
				++ mSeq;
				break;

			//	戦闘情報 UI のアイコン拡大表示.
			case 4:
				//	ウェイト中.
				if(--mWait <= 0)
				{
					if(mSprite != null){
						mSprite.SetActive(false);
					}
					if(mSPIcon != null){
						mSPIcon.SetActive(false);
					}
					mIsEnd = true;
					// mSeq becomes 5, which matches no case, so later Update calls do nothing.
					++ mSeq;  //	終了処理へ.
					break;
				}
				break;
			}
		}
	}
}
