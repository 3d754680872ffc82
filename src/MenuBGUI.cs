/*
 * Builds and runs the menu screen's background. The pieces are a scrolling full-screen backdrop, a
 * top band, a castle picture, a return button and a table of 23 caption sprites, all created in
 * the constructor. One shared instance lives in a static field: Create makes it, and Delete calls
 * Destroy, which releases every sprite. SetDisp shows or hides the backdrop pieces, and SetMsg
 * swaps the single visible caption and places it just under the top band. Update is called
 * repeatedly: it shows the return button only while the town menu reports a return target and
 * advances the backdrop's UV scroll. Tapping that button calls back into the same menu.
 */
using UnityEngine;

public class MenuBGUI
{
	/// <summary>
	/// The single shared instance; null until Create runs and set back to null by Delete.
	/// </summary>
	private static MenuBGUI sInstance;

	private TalvoVel.NgSprite mSPBG;
	private TalvoVel.NgSprite mSPCastle;
	private TalvoVel.NgSprite mSPUpside;
	private TalvoVel.NgSprite mSPReturn;
	
	/// <summary>
	/// Caption table indexed by the int value of E_MENU_BG_MSG in SetMsg, so slot order must follow
	/// the enum values. Slots stay null if the "tex_menu3" material is not found.
	/// </summary>
	private TalvoVel.NgSprite[] mSPMsg;
	
	/// <summary>
	/// Horizontal UV shift applied to the backdrop. Update adds 0.0025 per call and resets it to 0
	/// once it passes 1.
	/// </summary>
	private float mUVOffset;

	/// <summary>
	/// Slot of the caption most recently chosen by SetMsg, or -1 before any caption was chosen.
	/// SetMsg(NONE) hides that slot but leaves this index unchanged.
	/// </summary>
	private int mMsgDispIndex;
	private int mMsgID;
	private string mMsgStr;

	/// <summary>
	/// Creates every sprite up front, so later calls only toggle visibility and position and never
	/// allocate.
	/// </summary>
	public MenuBGUI()
	{
		mUVOffset = 0.0f;
		mMsgDispIndex = -1;
		mMsgID = -1;

		//背景上部
		mSPUpside = SpriteUtility.Create("tex_menu", 473, 760, 551, 888, 
			GameManage.BASE_DISPLAY_SIZE.x, 128.0f - 12.0f,
			Vector2.zero, 0, 0, CharaLayerDef.BASE_UI_LAYER - 5, false,
			"bgsp_upside", null, null, "body");
		if(mSPUpside != null){
			// Places the top band 510 units up from the origin; SetMsg later reads this position
			// to place captions.
			mSPUpside.SetPos(new Vector2(0, 255 + 255f));
		}


		//背景のスクロール
		TalvoVel.NgSpriteMaterial spriteMaterialBG = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_menu4");
		// If "tex_menu4" is not found, mSPBG stays null and both SetDisp and Update skip the
		// backdrop.
		if(spriteMaterialBG != null)
		{
			TalvoVel.NgSpriteData[] spriteData;

			// These four UV corners lie well outside 0..1 and form a rotated rectangle. Corner 0
			// to corner 1 is (+1.389, -1.389) and corner 1 to corner 2 is (-2.465, -2.465), so the
			// edges run at 45 degrees in texture space and the texture is sampled on a slant
			// across the quad.
			Vector2[] uvPosition = new Vector2[]{
				new Vector2( 0.82f, 2.427f),
				new Vector2( 2.209f,  1.038f),
				new Vector2(-0.256f, -1.427f),
				new Vector2(-1.645f, -0.038f)
			};
			// One quad the size of the base display with a zero offset and plain white vertex
			// colours, so the texture colours pass through unchanged.
			spriteData = new TalvoVel.NgSpriteData[]{ 
				new TalvoVel.NgSpriteData("sel",
	               GameManage.BASE_DISPLAY_SIZE.x, GameManage.BASE_DISPLAY_SIZE.y,
	               new Vector2(0, 0),
	               uvPosition[0], uvPosition[1], uvPosition[2], uvPosition[3],                         
	               new Color32(255,255,255,255), new Color32(255,255,255,255),
	               new Color32(255,255,255,255), new Color32(255,255,255,255),
	               0.0f, 0.0f),
			};
			
			mSPBG = new TalvoVel.NgSprite(spriteData, spriteMaterialBG, null, "menu_bg_scroll");

			if(mSPBG != null){
				// Layer +10 puts the backdrop one above the castle (+9); it stays inactive until
				// SetDisp(true).
				mSPBG.SetLayer(CharaLayerDef.BASE_UI_LAYER + 10);
				mSPBG.SetActive(false);
			}
		}


		//戻り
		mSPReturn = SpriteUtility.Create("tex_menu", 8, 880, 144, 984, 
			136f, 104f, Vector2.zero, 136, 104, CharaLayerDef.BASE_UI_LAYER - 6, false,
			"bg_return", null, DetectTouch, "body");
		if(mSPReturn != null){
			// Places the return button at (-253, 484), to the left of the top band.
			mSPReturn.SetPos(new Vector2(-253, 240 + 244f));
		}


		//お城
		float imageScale = GameManage.BASE_DISPLAY_SIZE.x / 577.0f;
		mSPCastle = SpriteUtility.Create("tex_menu3", 2, 545, 579, 1021, 
			577f * imageScale, 476 * imageScale, new Vector2(0, 420.0f - 216f), 0, 0,
			CharaLayerDef.BASE_UI_LAYER + 9, false,
			"bgCastle", null, null, "body"
			);
		

		// Fixed at 23 slots. Slots 0–20 are built by hand as NgSprite from texel rectangles of
		// "tex_menu3" via CalcUVPosition; slots 21–22 go through SpriteUtility.Create.
		mSPMsg = new TalvoVel.NgSprite[23];

		//メッセージ
		if(mSPMsg != null)
		{
			// Every slot, including 21 and 22, is filled only inside this check. If the material
			// is missing, all slots stay null and SetMsg does nothing for them.
			TalvoVel.NgSpriteMaterial spriteMaterial = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_menu3");
			if(spriteMaterial != null)
			{
				// Shared origin; single-piece captions sit on it, and two-piece captions offset
				// their halves left and right of it.
				Vector2 center = new Vector2(0, 0);

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(584, 594, 680, 644);
					float w = 96, h = 50;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};
					
					mSPMsg[0] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[0] != null){
						// Every caption uses layer BASE_UI_LAYER - 6, the same layer as the return
						// button, and starts inactive.
						mSPMsg[0].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[0].SetActive(false);
					}
				}

				{
					// Two-piece caption: this first rectangle is 104 texels wide and 50 tall,
					// matching its drawn size, so the texture is not scaled.
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(710, 950, 814, 1000);
					float w = 104f, h = 50f;

					// The rectangle (850, 696)–(986, 746) is also the second piece of slots 4, 6
					// and 7, so those captions share this right-hand part.
					Vector2[] uvPos2 = spriteMaterial.CalcUVPosition(850, 696, 986, 746);
					float w2 = 136f, h2 = 50f;

					// The first piece is offset by -w*0.5 = -52 and the second by +w2*0.5 = +68,
					// so the two sit side by side about the shared center.
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(center.x-w*0.5f, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                        
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
						new TalvoVel.NgSpriteData("msg",
		               w2, h2,
		               new Vector2(center.x+w2*0.5f, center.y),
		               uvPos2[0], uvPos2[1], uvPos2[2], uvPos2[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[1] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[1] != null){
						mSPMsg[1].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[1].SetActive(false);
					}
				}

				{
					// Single-piece caption: a 266×50 rectangle drawn at its own texel size,
					// centered on the origin.
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(584, 696, 850, 746);
					float w = 266f, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                        
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[2] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[2] != null){
						mSPMsg[2].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[2].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(584, 746, 874, 796);
					float w = 290f, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[3] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[3] != null){
						mSPMsg[3].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[3].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(584, 798, 708, 848);
					float w = 124f, h = 50f;

					Vector2[] uvPos2 = spriteMaterial.CalcUVPosition(850, 696, 986, 746);
					float w2 = 136f, h2 = 50f;

					// Same pieces as slot 7 but with uneven factors: -124*0.4 = -49.6 for the left
					// piece and +136*0.6 = +81.6 for the right, which shifts the pair to the right
					// of slot 7's layout.
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(center.x-w*0.4f, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
						new TalvoVel.NgSpriteData("msg",
		               w2, h2,
		               new Vector2(center.x+w2*0.6f, center.y),
		               uvPos2[0], uvPos2[1], uvPos2[2], uvPos2[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};
					
					mSPMsg[4] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[4] != null){
						mSPMsg[4].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[4].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(584, 848, 770, 898);
					float w = 186f, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(0, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[5] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[5] != null){
						mSPMsg[5].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[5].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(584, 900, 668, 950);
					float w = 84f, h = 50f;

					Vector2[] uvPos2 = spriteMaterial.CalcUVPosition(850, 696, 986, 746);
					float w2 = 136f, h2 = 50f;

					// Offsets are -84*0.5 = -42 and +136*0.4 = +54.4.
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(center.x-w*0.5f, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
						new TalvoVel.NgSpriteData("msg",
		               w2, h2,
		               new Vector2(center.x+w2*0.4f, center.y),
		               uvPos2[0], uvPos2[1], uvPos2[2], uvPos2[3],                        
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[6] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[6] != null){
						mSPMsg[6].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[6].SetActive(false);
					}
				}

				{
					// Same texture pieces as slot 4, but offsets -62 and +68 place them
					// differently.
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(584, 798, 708, 848);
					float w = 124f, h = 50f;

					Vector2[] uvPos2 = spriteMaterial.CalcUVPosition(850, 696, 986, 746);
					float w2 = 136f, h2 = 50f;

					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(center.x-w*0.5f, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
						new TalvoVel.NgSpriteData("msg",
		               w2, h2,
		               new Vector2(center.x+w2*0.5f, center.y),
		               uvPos2[0], uvPos2[1], uvPos2[2], uvPos2[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};
					
					mSPMsg[7] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[7] != null){
						mSPMsg[7].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[7].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(668, 900, 792, 950);
					float w = 124f, h = 50;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[8] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[8] != null){
						mSPMsg[8].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[8].SetActive(false);
					}
				}

				{
					// Rectangle 793–1023 gives a width of 230, matching the drawn width.
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(793, 900, 1023, 950);
					float w = 230, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                        
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[9] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[9] != null){
						mSPMsg[9].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[9].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(778, 542, 944, 592);
					float w = 166f, h = 50;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(0, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[10] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[10] != null){
						mSPMsg[10].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[10].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(814, 950, 934, 1000);
					float w = 104f, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(0, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[11] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[11] != null){
						mSPMsg[11].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[11].SetActive(false);
					}
				}

				{
					// This rectangle is 48 texels tall, and the height is 48 to match, unlike the
					// 50 used by most captions.
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(682, 594, 880, 642);
					float w = 198f, h = 48f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(0, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[12] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[12] != null){
						mSPMsg[12].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[12].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(772, 848, 848, 898);
					float w = 76f, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[13] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[13] != null){
						mSPMsg[13].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[13].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(812, 797, 920, 847);
					float w = 108f, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[14] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[14] != null){
						mSPMsg[14].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[14].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(786, 644, 932, 694);
					float w = 146f, h = 50;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[15] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[15] != null){
						mSPMsg[15].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[15].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(876, 746, 982, 796);
					float w = 106f, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[16] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[16] != null){
						mSPMsg[16].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[16].SetActive(false);
					}
				}

				{
					// Slots 17–20 repeat the rectangles, sizes and offsets of slots 10–13 exactly.
					// They look the same, but each is its own sprite.
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(778, 542, 944, 592);
					float w = 166f, h = 50;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(0, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[17] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[17] != null){
						mSPMsg[17].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[17].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(814, 950, 934, 1000);
					float w = 104f, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(0, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[18] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[18] != null){
						mSPMsg[18].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[18].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(682, 594, 880, 642);
					float w = 198f, h = 48f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               new Vector2(0, center.y),
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                         
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[19] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[19] != null){
						mSPMsg[19].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[19].SetActive(false);
					}
				}

				{
					Vector2[] uvPos = spriteMaterial.CalcUVPosition(772, 848, 848, 898);
					float w = 76f, h = 50f;
					TalvoVel.NgSpriteData[] spriteDataA = new TalvoVel.NgSpriteData[]{ 
						new TalvoVel.NgSpriteData("msg",
		               w, h,
		               center,
		               uvPos[0], uvPos[1], uvPos[2], uvPos[3],                        
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               new Color32(255,255,255,255), new Color32(255,255,255,255),
		               0.0f, 0.0f),
					};

					mSPMsg[20] = new TalvoVel.NgSprite(spriteDataA, spriteMaterial, null, "bgSP");

					if(mSPMsg[20] != null){
						mSPMsg[20].SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
						mSPMsg[20].SetActive(false);
					}
				}

				// Slots 21 and 22 are made through SpriteUtility.Create from "tex_menu3" and get
				// no explicit SetActive(false) here. Slot 22 is drawn at 165×60 from a 138×50
				// rectangle, so it is scaled.
				mSPMsg[21] = SpriteUtility.Create("tex_menu3", 512, 102, 766, 152, 
					254f, 50f, center, 0, 0, 
					CharaLayerDef.BASE_UI_LAYER - 6, false, "bgSP", null, null, "body");

				mSPMsg[22] = SpriteUtility.Create("tex_menu3", 205, 484, 343, 534, 
					165f, 60f, center, 0, 0,
					CharaLayerDef.BASE_UI_LAYER - 6, false, "bgSP", null, null, "body");
			}
		}
	}

	/// <summary>
	/// Returns null before Create or after Delete, so callers must check before use.
	/// </summary>
	public static MenuBGUI Instance
	{
		get{
			return sInstance;
		}
	}

	/// <summary>
	/// Can be called again safely: if an instance already exists it is kept and true is returned.
	/// It returns true whenever an instance exists afterward.
	/// </summary>
	public static bool Create()
	{
		if(sInstance == null) {
			sInstance = new MenuBGUI();
		}
		return sInstance != null;
	}

	/// <summary>
	/// Destroy runs before the field is cleared, so every sprite is released before the instance
	/// becomes unreachable. A second Delete does nothing.
	/// </summary>
	public static void Delete()
	{
		if(sInstance != null) {
			sInstance.Destroy();
			sInstance = null;
		}
	}

	/// <summary>
	/// Releases each sprite and nulls its field, so a second call finds nothing left to release.
	/// Captions are walked from the last slot to the first, and slots that are null are skipped.
	/// </summary>
	public void Destroy()
	{
		if(mSPMsg != null){
			for(int i = mSPMsg.Length - 1; i >= 0; --i){
				if(mSPMsg[i] != null){
					mSPMsg[i].Destroy();
					mSPMsg[i] = null;
				}
			}
		}
		if(mSPCastle != null){
			mSPCastle.Destroy();
			mSPCastle = null;
		}
		if(mSPReturn != null){
			mSPReturn.Destroy();
			mSPReturn = null;
		}
		if(mSPUpside != null){
			mSPUpside.Destroy();
			mSPUpside = null;
		}
		if(mSPBG != null){
			mSPBG.Destroy();
			mSPBG = null;
		}
	}

	/// <summary>
	/// Only the backdrop, top band and castle follow isDisp here; Update alone sets the return
	/// button's visibility. Hiding also goes through SetMsg(NONE), which hides the current caption
	/// and the castle again. Showing leaves the caption slots untouched.
	/// </summary>
	public void SetDisp(bool isDisp)
	{
		if(mSPBG != null){
			mSPBG.SetActive(isDisp);
		}
		if(mSPUpside != null){
			mSPUpside.SetActive(isDisp);
		}
		if(mSPCastle != null){
			mSPCastle.SetActive(isDisp);
		}
		if(isDisp == false){
			SetMsg(E_MENU_BG_MSG.NONE);
		}
	}

	/// <summary>
	/// The castle is visible only for CASTLE, so every other value, including NONE, hides it. NONE
	/// hides the current caption and returns without changing mMsgDispIndex. Any other value hides
	/// the previous slot and shows the new one. An out-of-range value or a null slot shows nothing
	/// but is still stored as the current index.
	/// </summary>
	public void SetMsg(E_MENU_BG_MSG bgMsg)
	{
		if(mSPCastle != null){
			mSPCastle.SetActive(bgMsg == E_MENU_BG_MSG.CASTLE);
		}
		if(bgMsg == E_MENU_BG_MSG.NONE){
			if(mSPMsg != null
			&&	0 <= mMsgDispIndex
			&&	mMsgDispIndex < mSPMsg.Length
			&&	mSPMsg[mMsgDispIndex] != null){
				mSPMsg[mMsgDispIndex].SetActive(false);
			}
			return;
		}
		// The previous index is kept before overwriting, so that caption can be hidden before the
		// new one is shown.
		int i = mMsgDispIndex;
		// The enum's int value is used directly as the slot index; a value whose int is 3 selects
		// the 290-wide caption in slot 3.
		mMsgDispIndex = (int)bgMsg;
		if(mSPMsg != null){
			if(0 <= i
			&&	i < mSPMsg.Length
			&&	mSPMsg[i] != null){
				mSPMsg[i].SetActive(false);
			}
			if(0 <= mMsgDispIndex
			&&	mMsgDispIndex < mSPMsg.Length
			&&	mSPMsg[mMsgDispIndex] != null){
				mSPMsg[mMsgDispIndex].SetActive(true);
				if(mSPUpside != null){
					// The caption is placed 10 units below the top band's current position. With
					// the band at its starting (0, 510), the caption lands at (0, 500).
					Vector2 pos = (Vector2) mSPUpside.GetPos();
					mSPMsg[mMsgDispIndex].SetPos(new Vector2(pos.x, pos.y - 10));
				}
			}
		}
	}

	/// <summary>
	/// Reads the town menu on every call, so the return button follows that menu's state without
	/// being told of changes.
	/// </summary>
	public void Update()
	{
		if(mSPReturn != null){
			// -1 means no return target and keeps the button hidden when there is no town or no
			// menu.
			int retMenuNo = -1;
			Town town = Town.Instance;
			if(town != null){
				MenuUI menu = town.Menu;
				if(menu != null){
					retMenuNo = menu.GetReturnMenuNo();
				}
			}
			if(retMenuNo >= 0){
				mSPReturn.SetActive(true);
			}
			else{
				mSPReturn.SetActive(false);
			}
		}
		if(mSPBG != null){
			// After about 400 calls (400 × 0.0025 = 1) the offset passes 1 and resets to 0. The
			// increment is applied before the check, so a value just above 1 is drawn once before
			// the reset. The step is fixed per call and does not depend on frame time.
			mUVOffset += 0.0025f;
			mSPBG.SetUVOffsetAll(mUVOffset, 0);
			if(mUVOffset > 1f){
				mUVOffset = 0f;
			}
		}
	}

	/// <summary>
	/// Touch handler for the return button. START plays the button animation. TAP re-reads the
	/// menu's return target at tap time, calls ReturnMenu only if one exists, and plays CHANGE on
	/// success or CANCEL otherwise.
	/// </summary>
	private void DetectTouch(TalvoVel.NgSprite sprite, int index, TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		if(touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.START){
			sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
		}
		if(touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.TAP){
			bool bRet = false;
			Town town = Town.Instance;
			if(town != null){
				MenuUI menu = town.Menu;
				if(menu != null){
					int retMenuNo = menu.GetReturnMenuNo();
					if(retMenuNo >= 0){
						bRet = true;
					}
				}
			}
			if(bRet){
				// town is non-null here because bRet becomes true only inside the town != null
				// branch above.
				MenuUI menu = town.Menu;
				if(menu != null){
					menu.ReturnMenu();
				}
			}
			SEPlayer.Play(bRet ? E_SE_NO.CHANGE : E_SE_NO.CANCEL, false);
		}
	}
}
