/*
 * Builds one 32-by-32 sprite for each rectangle of the battle UI texture. Each Update hides them
 * all, then shows again the ones that apply to the player, packed left to right from near the
 * top-left corner. Sources are checked in a fixed order: status changes from the player's battle
 * interface, the equipped pet's skill, then the speed, money, item, experience and encounter
 * corrections, the death-march state and the drop bonus flag. Two separate Effect2D objects show
 * the plus and minus effects on request. Destroy releases both the effects and the sprites.
 */
using UnityEngine;
using TalvoVel;

public class BattleUIIcon
{
	/// <summary>
	/// Sprites sit at the same index as their rectangle in the table below. Update refers to them
	/// only by fixed indices, so reordering the table changes which icon each condition shows.
	/// </summary>
	private NgSprite[] mSprite;			///< スプライト.

	/// <summary>
	/// There is one effect object each for plus and minus, so both can exist at the same time. Both
	/// stay null if the texture lookup fails.
	/// </summary>
	private Effect2D mEftPlus;			///< プラスで使うエフェクト.
	private Effect2D mEftMinus;			///< マイナスで使うエフェクト.

	/// <summary>
	/// This flag is checked only after every sprite has been switched off, so setting it false
	/// hides all icons from the next Update on.
	/// </summary>
	private bool mIsDispIcon = true;	///< アイコンを描画するか.

	// コンストラクタ.
	public BattleUIIcon()
	{
		// スプライトマテリアルを取得.
		NgSpriteMaterial spriteMaterial = NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
		// Without the texture nothing is built: mSprite and both effects stay null, and Update and
		// the effect methods then skip that work.
		if(spriteMaterial == null)
		{
			return;
		}

		// UV座標作成.
		Vector4[] listUVPos = new Vector4[]{
			new Vector4(607 ,576 ,639 ,608),	// バトルスキップ.
			new Vector4(607 ,608 ,639 ,640),	// 毒.
			new Vector4(607 ,640 ,639 ,672),	// 鈍化.
			new Vector4(607 ,672 ,639 ,704),	// 幻惑.
			new Vector4(607 ,704 ,639 ,736),	// 即死.
			new Vector4(607 ,736 ,639 ,768),	// 攻撃下げ.
			new Vector4(607 ,768 ,639 ,800),	// 速度下げ.
			new Vector4(607 ,800 ,639 ,832),	// 体力下げ.
			new Vector4(607 ,832 ,639 ,864),	// 全能力下げ.
			new Vector4(607 ,864 ,639 ,896),	// ?.
			new Vector4(607 ,896 ,639 ,928),	// 逃げ封印.
			new Vector4(607 ,928 ,639 ,960),	// お金ドロップ無し.
			new Vector4(607 ,960 ,639 ,992),	// アイテムドロップ無し.
			new Vector4(607 ,992 ,639 ,1024),	// 経験値無し.
			new Vector4(607 ,544 ,639 ,576),	// 幸運下げ.
			new Vector4(607 ,448 ,639 ,480),	// 攻撃力上昇.
			new Vector4(607 ,416 ,639 ,448),	// 体力上昇.
			new Vector4(607 ,384 ,639 ,416),	// 素早さ上昇.
			new Vector4(607 ,352 ,639 ,384),	// 全ステータス上昇.
			new Vector4(607 ,320 ,639 ,352),	// 幸運上昇.
			new Vector4(574 ,303 ,606 ,335),	// 自動回復１.
			new Vector4(542 ,303 ,574 ,335),	// 自動回復２.
			new Vector4(510 ,303 ,542 ,335),	// 自動回復３.
			new Vector4(478 ,303 ,510 ,335),	// 自動回復４.
			new Vector4(446 ,303 ,478 ,335),	// アンデッド狩り５.
			new Vector4(640 ,320 ,672 ,352),	// 経験値アップ.
			new Vector4(640 ,352 ,672 ,384),	// アイテムゲットアップ.
			new Vector4(673 ,320 ,705 ,352),	// お金ゲットアップ.
			new Vector4(673 ,352 ,705 ,384)		// 滅能.
		};

		// The table length fixes the sprite count at 29. The highest index Update uses is 28, so
		// the table must keep at least that many entries.
		mSprite = new NgSprite[listUVPos.Length];
		if(mSprite != null)
		{
			for(int i = 0; i < listUVPos.Length; i++)
			{
				// UV座標を指定して座標を取得する.
				Vector2[] uv = spriteMaterial.CalcUVPosition((int)listUVPos[i].x ,(int)listUVPos[i].y ,(int)listUVPos[i].z ,(int)listUVPos[i].w);

				// スプライト作成.
				// 画像サイズは指定PX×指定PXにします.
				float width = listUVPos[i].z - listUVPos[i].x;
				// Display size equals the rectangle size, e.g. 639 - 607 = 32 wide and 608 - 576 =
				// 32 high. This matches the 32 px step Update uses to lay the icons out.
				float height = listUVPos[i].w - listUVPos[i].y;

				NgSpriteData[] listSpriteData = new NgSpriteData[] {
					new NgSpriteData(
						"body",		// パーツ名.
						width,		// 表示サイズ横幅.
						height,		// 表示サイズ高さ.
						new Vector2(0.0f ,0.0f),	// 位置.
						uv[0] ,	// UV座標.
						uv[1] ,	// UV座標.
						uv[2] ,	// UV座標.
						uv[3] ,	// UV座標.
						new Color32(255 ,255 ,255 ,255),	// 左下.
						new Color32(255 ,255 ,255 ,255),	// 右下.
						new Color32(255 ,255 ,255 ,255),	// 左上.
						new Color32(255 ,255 ,255 ,255),	// 右上.
						width ,	// テクスチャサイズ横幅.
						height	// テクスチャサイズ高さ.
					)
				};

				// スプライト作成.
				mSprite[i] = new NgSprite(listSpriteData ,spriteMaterial ,null ,"btlIcon");
				if(mSprite[i] != null)
				{
					mSprite[i].SetLayer(CharaLayerDef.BATTLE_UI_LAYER);
				}
			}
		}

		// エフェクトを作成.
		mEftPlus = new Effect2D();
		mEftMinus = new Effect2D();
	}

	// 破棄.
	public void Destroy()
	{
		// Effects are deleted first, then each sprite is destroyed and the array is dropped. The
		// null checks let Destroy run twice, or after a constructor that returned early.
		if(mEftPlus != null)
		{
			mEftPlus.DeleteEffect();
			mEftPlus = null;
		}
		if(mEftMinus != null)
		{
			mEftMinus.DeleteEffect();
			mEftMinus = null;
		}

		if(mSprite != null)
		{
			for(int i = 0; i < mSprite.Length; i++)
			{
				if(mSprite[i] != null)
				{
					mSprite[i].Destroy();
					mSprite[i] = null;
				}
			}
			mSprite = null;
		}
	}

	// プラスエフェクトを表示する.
	public void CreatePlusEffect(Vector2 pos)
	{
		// Both effect methods pass the same rectangle, size and layer, two below the icon layer.
		// Since there is a single Effect2D for each, a repeat call goes to the same object as the
		// first.
		if(mEftPlus != null)
		{
			mEftPlus.CreateEffect("tex_UI_battle000",pos, 32.0f, 32.0f
				,CharaLayerDef.BATTLE_UI_LAYER - 2
				,607 ,512 ,639 ,544
				,60 ,true ,0 ,new Vector2(0.0f,0.5f)
				,255 ,255 ,255 ,255
				,255 ,255 ,255 ,255
				,0 ,-1);
		}
	}

	// マイナスエフェクトを表示する.
	public void CreateMinusEffect(Vector2 pos)
	{
		if(mEftMinus != null)
		{
			mEftMinus.CreateEffect("tex_UI_battle000",pos, 32.0f, 32.0f
				,CharaLayerDef.BATTLE_UI_LAYER - 2
				,607 ,512 ,639 ,544
				,60 ,true ,0 ,new Vector2(0.0f,0.5f)
				,255 ,255 ,255 ,255
				,255 ,255 ,255 ,255
				,0 ,-1);
		}
	}

	// アイコンを表示するか.
	public void DispIcon(bool isDisp)
    {
		mIsDispIcon = isDisp;
	}

	// アップデート.
	public void Update(Player player)
	{
		// エフェクトUpdate.
		if(mEftPlus != null)
		{
			// Effects advance before the icon logic, so they keep running while the icons are
			// hidden or absent.
			mEftPlus.Update();
		}
		if(mEftMinus != null)
		{
			mEftMinus.Update();
		}

		// バトルインターフェイス.
		BattleInterface battleInterface = player.GetBattleInterface();

		// 左上座標を求める.
		Vector2 iconPos = new Vector2(
			38.0f - GameManage.HALF_DISPLAY_SIZE.x ,
			GameManage.HALF_DISPLAY_SIZE.y - 100.0f
			);

		// スプライト描画を止める.
		if(mSprite != null)
		{
			// Every sprite is switched off each frame and only the applicable ones are switched
			// back on, so an icon disappears as soon as its condition ends. This reset also makes
			// the IsActive checks below mean "already placed this frame".
			for(int i = 0; i < mSprite.Length; i++)
			{
				mSprite[i].SetActive(false);
			}

			// アイコン表示をするか.
			if(mIsDispIcon == true)
			{

				// 状態異常によるアイコンのON設定.
				{
					// These five indices are declared outside the loop, so values from an earlier
					// status entry carry into later ones. Those sprites are already active, so the
					// checks skip them rather than place them again. Five are needed because
					// DOWN_ALL maps to five icons.
					int groupIndex0 = -1;
					int groupIndex1 = -1;
					int groupIndex2 = -1;
					int groupIndex3 = -1;
					int groupIndex4 = -1;

					int statusNum = battleInterface.CountStatusChangeNum();

					for(int i = 0; i < statusNum; i++)
					{
						StatusChangeWork work = new StatusChangeWork();
						// Entries the interface does not confirm are skipped. A fresh work struct
						// is filled for each entry.
						if (battleInterface.CheckStatusChange(i, ref work) == false)
						{
							continue;
						}

						// A status not listed here leaves the indices as they were.
						switch (work.mStatus)
						{
							// 毒.
							case E_STATUS_CHANGE.POISON:
								groupIndex0 = 0;
								break;

							// 鈍化.
							case E_STATUS_CHANGE.BURN:
								groupIndex0 = 1;
								break;

							// 幻惑.
							case E_STATUS_CHANGE.FROSTBITE:
								groupIndex0 = 2;
								break;

							// 即死.
							case E_STATUS_CHANGE.CURSE:
								groupIndex0 = 3;
								break;

							// 一撃あるいは八つ裂き.
							case E_STATUS_CHANGE.ONE_OR_EIGHT:
								groupIndex0 = 4;
								break;

							// 攻撃低下.
							case E_STATUS_CHANGE.DOWN_ATTACK:
								groupIndex0 = 5;
								break;

							// 素早さ低下.
							case E_STATUS_CHANGE.DOWN_SPEED:
								groupIndex0 = 6;
								break;

							// 体力低下.
							case E_STATUS_CHANGE.DOWN_VITAL:
								groupIndex0 = 7;
								break;

							// 全ステータス低下.
							case E_STATUS_CHANGE.DOWN_ALL:
								// This one status lights indices 5 to 9. A DOWN_ATTACK, DOWN_SPEED
								// or DOWN_VITAL entry shares one of these indices, and that icon
								// is drawn only once, at the spot it got first.
								groupIndex0 = 5;
								groupIndex1 = 6;
								groupIndex2 = 7;
								groupIndex3 = 8;
								groupIndex4 = 9;
								break;

							// 幸運低下.
							case E_STATUS_CHANGE.DOWN_LUCK:
								groupIndex0 = 9;
								break;

							// 逃げ封印.
							case E_STATUS_CHANGE.DOWN_MOVE:
								groupIndex0 = 10;
								break;

							// お金ドロップ無し.
							case E_STATUS_CHANGE.NO_GOLD_DROP:
								groupIndex0 = 11;
								break;
								
							// アイテムドロップ無し.
							case E_STATUS_CHANGE.NO_ITEM_DROP:
								groupIndex0 = 12;
								break;
								
							// 経験値無し.
							case E_STATUS_CHANGE.NO_EXP:
								groupIndex0 = 13;
								break;
								
							// デバフ無効.
							case E_STATUS_CHANGE.INVALID_DEBUFF:
								groupIndex0 = 14;
								break;
								
							// 自動で回復.
							case E_STATUS_CHANGE.REGENE:
								groupIndex0 = 15;
								break;
						}
						
						// Each newly shown icon is placed at iconPos, and the next slot moves 32
						// px right. With a HALF_DISPLAY_SIZE of (480, 320), the first icon lands
						// at (-442, 220) and the second at (-410, 220). The row has no limit or
						// wrap.
						if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
						{
							mSprite[groupIndex0].SetActive(true);
							mSprite[groupIndex0].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}
						if(groupIndex1 >= 0 && mSprite[groupIndex1].IsActive() == false)
						{
							mSprite[groupIndex1].SetActive(true);
							mSprite[groupIndex1].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}
						if(groupIndex2 >= 0 && mSprite[groupIndex2].IsActive() == false)
						{
							mSprite[groupIndex2].SetActive(true);
							mSprite[groupIndex2].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}
						if(groupIndex3 >= 0 && mSprite[groupIndex3].IsActive() == false)
						{
							mSprite[groupIndex3].SetActive(true);
							mSprite[groupIndex3].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}
						if(groupIndex4 >= 0 && mSprite[groupIndex4].IsActive() == false)
						{
							mSprite[groupIndex4].SetActive(true);
							mSprite[groupIndex4].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}
					}
				}


				// スキル秘伝書、お守りアイテムによるアイコンの設定.
				{
					// These sources follow the status icons in the same row and use the same
					// already-placed check. An index shown earlier, such as 18 from the pet, is
					// not repeated by a later source.
					GameData gameData = GameData.Instance;
					if(gameData != null)
					{
						int groupIndex0 = -1;
						int groupIndex1 = -1;
						int groupIndex2 = -1;
						int groupIndex3 = -1;
						int groupIndex4 = -1;

						// ペットのスキル.
						Item petItem = gameData.EquipPet;
						// Only an equipped item flagged as a pet contributes, and its item ID is
						// looked up directly as a skill ID.
						if(petItem.IsPet == true)
						{
							SkillParam skillParam = new SkillParam();
							if(SkillParamTable.GetSkillParamByID(petItem.mID ,ref skillParam) == true)
							{
								// ALL_STATUS_UP lights four icons (22, 23, 24 and 20). REGENE and
								// any effect not listed add none.
								switch(skillParam.mEffect)
								{
									// 体力上昇.
									case E_SKILL_EFFECT.VITAL_UP:
										groupIndex0 = 22;
										break;
									
									// 素早さ上昇.
									case E_SKILL_EFFECT.SPEED_UP:
										groupIndex0 = 23;
										break;
									
									// 早さ低下.
									case E_SKILL_EFFECT.SLOW:
										groupIndex0 = 19;
										break;

									// 攻撃力上昇.
									case E_SKILL_EFFECT.ATTACK_UP:
										groupIndex0 = 24;
										break;

									// 運上昇.
									case E_SKILL_EFFECT.LUCK_UP:
										groupIndex0 = 20;
										break;

									// 現金アップ.
									case E_SKILL_EFFECT.GOLD_UP:
										groupIndex0 = 18;
										break;

									// アイテムが落ちやすい.
									case E_SKILL_EFFECT.ITEM_UP:
										groupIndex0 = 17;
										break;

									// 経験値アップ.
									case E_SKILL_EFFECT.EXP_UP:
										groupIndex0 = 16;
										break;

									// 全ステータス上昇.
									case E_SKILL_EFFECT.ALL_STATUS_UP:
										groupIndex0 = 22;
										groupIndex1 = 23;
										groupIndex2 = 24;
										groupIndex3 = 20;
										break;

									// 自動で回復.
									case E_SKILL_EFFECT.REGENE:
										break;
								}

								if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
								{
									mSprite[groupIndex0].SetActive(true);
									mSprite[groupIndex0].SetPos((Vector3)iconPos);
									iconPos.x += 32.0f;
								}
								if(groupIndex1 >= 0 && mSprite[groupIndex1].IsActive() == false)
								{
									mSprite[groupIndex1].SetActive(true);
									mSprite[groupIndex1].SetPos((Vector3)iconPos);
									iconPos.x += 32.0f;
								}
								if(groupIndex2 >= 0 && mSprite[groupIndex2].IsActive() == false)
								{
									mSprite[groupIndex2].SetActive(true);
									mSprite[groupIndex2].SetPos((Vector3)iconPos);
									iconPos.x += 32.0f;
								}
								if(groupIndex3 >= 0 && mSprite[groupIndex3].IsActive() == false)
								{
									mSprite[groupIndex3].SetActive(true);
									mSprite[groupIndex3].SetPos((Vector3)iconPos);
									iconPos.x += 32.0f;
								}
								if(groupIndex4 >= 0 && mSprite[groupIndex4].IsActive() == false)
								{
									mSprite[groupIndex4].SetActive(true);
									mSprite[groupIndex4].SetPos((Vector3)iconPos);
									iconPos.x += 32.0f;
								}
							}
						}


						// プレイヤーのスピード補正.
						groupIndex0 = -1;

						// The sign of the speed correction picks the icon: positive shows index
						// 19, negative shows index 10, and zero shows nothing.
						float speed = player.SpeedCor3;
						if(speed > 0.0f)
						{
							groupIndex0 = 19;	// 早さ低下.
						}
						else if(speed < 0.0f)
						{
							groupIndex0 = 10;	// 逃げ封印.
						}
						if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
						{
							mSprite[groupIndex0].SetActive(true);
							mSprite[groupIndex0].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}
						
						
						// プレイヤーの所持金補正.
						groupIndex0 = -1;
						
						// The money, item and experience corrections each show their icon only
						// when above zero. Zero or a negative value shows nothing.
						int goldNum = gameData.PlayerMoneyCorrect;
						if(goldNum > 0)
						{
							groupIndex0 = 18;	// お金ゲットアップ.
						}
						if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
						{
							mSprite[groupIndex0].SetActive(true);
							mSprite[groupIndex0].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}


						// プレイヤーの入手アイテム補正.
						groupIndex0 = -1;

						TreasureProbCorrect prob = gameData.PlayerTreasureProbCorrect;
						if(prob.mProbNormal > 0)
						{
							groupIndex0 = 17;	// アイテムゲットアップ.
						}
						if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
						{
							mSprite[groupIndex0].SetActive(true);
							mSprite[groupIndex0].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}


						// プレイヤーの経験値補正.
						groupIndex0 = -1;

						// 経験値補正.
						int expCor = gameData.PlayerExpCorrect;
						if(expCor > 0)
						{
							groupIndex0 = 16;	// 経験値アップ.
						}
						if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
						{
							mSprite[groupIndex0].SetActive(true);
							mSprite[groupIndex0].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}


						// エンカウント率.
						groupIndex0 = -1;
						
						// エンカウント率.
						int encountCor = gameData.EncountCorrect;
						// The encounter correction shows index 25 when negative and index 26 when
						// positive. One value is tested, so both can never appear together.
						if(encountCor < 0)
						{
							groupIndex0 = 25;	// エンカウント率ダウン.
						}
						if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
						{
							mSprite[groupIndex0].SetActive(true);
							mSprite[groupIndex0].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}

						// エンカウント率.
						groupIndex0 = -1;

						// エンカウント率.
						if(encountCor > 0)
						{
							groupIndex0 = 26;	// エンカウント率アップ.
						}
						if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
						{
							mSprite[groupIndex0].SetActive(true);
							mSprite[groupIndex0].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}


						// デスマーチ.
						groupIndex0 = -1;
						
						// デスマーチ中.
						bool isDM = gameData.IsDeathMarch;
						if(isDM == true)
						{
							groupIndex0 = 27;	// デスマーチ中.
						}
						if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
						{
							mSprite[groupIndex0].SetActive(true);
							mSprite[groupIndex0].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}

						// ドロップ倍増ボーナス.
						groupIndex0 = -1;
						
						// ドロップ倍増ボーナス中.
						bool isDrop = NgFlag.IsSet(GameFlag.DROP_DOUBLE_BONUS);
						// The drop bonus is read from a global flag rather than from GameData.
						// Like the other sources, it takes the next free slot in the row.
						if(isDrop == true)
						{
							groupIndex0 = 28;	// ドロップ倍増ボーナス中.
						}
						if(groupIndex0 >= 0 && mSprite[groupIndex0].IsActive() == false)
						{
							mSprite[groupIndex0].SetActive(true);
							mSprite[groupIndex0].SetPos((Vector3)iconPos);
							iconPos.x += 32.0f;
						}
					}
				}
			}
		}
	}
}
