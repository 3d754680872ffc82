/*
 * Builds and runs a login bonus board: seven reward panels in a three-column grid, with Exp, Gold
 * and Item panels on the top two rows and a DeathMarch panel alone on the third, plus seven
 * matching "get" marks placed on the same slots. The constructor creates every sprite hidden.
 * SetDisp shows or hides the panels but can only hide the marks, while Update turns on one mark
 * per login counted by GameData. After SetDisp(true), a call to Update is therefore needed to
 * reveal earned marks. Destroy releases everything and leaves the fields null, so later calls find
 * nothing to act on.
 */
using UnityEngine;
using TalvoVel;

public class MenuLoginBonusUI
{
    /// <summary>
    /// Each panel array holds one sprite per entry of its disp table in the constructor. Exp sits
    /// in column x=-200, Gold in x=0 and Item in x=200, each on rows y=350 and y=160. The single
    /// DeathMarch panel sits at (-200,-30).
    /// </summary>
    private NgSprite[] mSPPanelExp;
    private NgSprite[] mSPPanelGold;
    private NgSprite[] mSPPanelItem;
    private NgSprite[] mSPPanelDeathMarch;

    /// <summary>
    /// Seven marks, with index i covering the i-th slot in row-major order: 0..2 on the top row,
    /// 3..5 on the middle row and 6 on the DeathMarch slot. Update activates a prefix of this
    /// array, so the order decides which slots light first.
    /// </summary>
    private NgSprite[] mSPGet;


    /// <summary>
    /// Every sprite gets the same opaque white colour on all four corners and is created inactive,
    /// so nothing appears until SetDisp or Update is called.
    /// </summary>
    public MenuLoginBonusUI()
    {
        // All four panel types are cut from tex_menu3. If that material is not found, the panel
        // arrays stay null and SetDisp and Destroy skip them.
        NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_menu3");
        if (material != null)
        {
            //パネル
            {
                Vector2 offset = new Vector2(0f, 0f);
                Vector2[] disp = {
					new Vector2(-200f, 350f),
					new Vector2(-200f, 160f),
				};
                // Panels come from a 2x2 grid of 169x165 cells in tex_menu3: Exp at (0,0), Gold at
                // (169,0), Item at (0,165) and DeathMarch at (169,165).
                Vector2[] uv = material.CalcUVPosition(0, 0, 169, 165);
                float width = 169f;
                float height = 165f;
                NgSpriteData[] data = {
					new NgSpriteData(
						"body",
						width, height,
						offset,
						uv[0], uv[1], uv[2], uv[3],
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						0f, 0f
					),
				};
                // Created hidden; only SetDisp(true) makes the panels visible.
                mSPPanelExp = new NgSprite[disp.Length];
                if (mSPPanelExp != null)
                {
                    for (int i = 0; i < mSPPanelExp.Length; ++i)
                    {
                        mSPPanelExp[i] = new NgSprite(data, material, null, "decideSP");
                        if (mSPPanelExp[i] != null)
                        {
                            mSPPanelExp[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                            mSPPanelExp[i].SetActive(false);
                            mSPPanelExp[i].SetPos(disp[i]);
                        }
                    }
                }
            }

            {
                Vector2 offset = new Vector2(0f, 0f);
                Vector2[] disp = {
					new Vector2(0f, 350f),
					new Vector2(0f, 160f),
				};
                Vector2[] uv = material.CalcUVPosition(169, 0, 338, 165);
                float width = 169f;
                float height = 165f;
                NgSpriteData[] data = {
					new NgSpriteData(
						"body",
						width, height,
						offset,
						uv[0], uv[1], uv[2], uv[3],
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						0f, 0f
					),
				};
                mSPPanelGold = new NgSprite[disp.Length];
                if (mSPPanelGold != null)
                {
                    for (int i = 0; i < mSPPanelGold.Length; ++i)
                    {
                        mSPPanelGold[i] = new NgSprite(data, material, null, "decideSP");
                        if (mSPPanelGold[i] != null)
                        {
                            mSPPanelGold[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                            mSPPanelGold[i].SetActive(false);
                            mSPPanelGold[i].SetPos(disp[i]);
                        }
                    }
                }
            }

            {
                Vector2 offset = new Vector2(0f, 0f);
                Vector2[] disp = {
					new Vector2(200f, 350f),
					new Vector2(200f, 160f),
				};
                Vector2[] uv = material.CalcUVPosition(0, 165, 169, 330);
                float width = 169f;
                float height = 165f;
                NgSpriteData[] data = {
					new NgSpriteData(
						"body",
						width, height,
						offset,
						uv[0], uv[1], uv[2], uv[3],
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						0f, 0f
					),
				};
                mSPPanelItem = new NgSprite[disp.Length];
                if (mSPPanelItem != null)
                {
                    for (int i = 0; i < mSPPanelItem.Length; ++i)
                    {
                        mSPPanelItem[i] = new NgSprite(data, material, null, "decideSP");
                        if (mSPPanelItem[i] != null)
                        {
                            mSPPanelItem[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                            mSPPanelItem[i].SetActive(false);
                            mSPPanelItem[i].SetPos(disp[i]);
                        }
                    }
                }
            }

            {
                Vector2 offset = new Vector2(0f, 0f);
                Vector2[] disp = {
					new Vector2(-200f, -30f),
				};
                Vector2[] uv = material.CalcUVPosition(169, 165, 338, 330);
                float width = 169f;
                float height = 165f;
                NgSpriteData[] data = {
					new NgSpriteData(
						"body",
						width, height,
						offset,
						uv[0], uv[1], uv[2], uv[3],
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						0f, 0f
					),
				};
                mSPPanelDeathMarch = new NgSprite[disp.Length];
                if (mSPPanelDeathMarch != null)
                {
                    for (int i = 0; i < mSPPanelDeathMarch.Length; ++i)
                    {
                        mSPPanelDeathMarch[i] = new NgSprite(data, material, null, "decideSP");
                        if (mSPPanelDeathMarch[i] != null)
                        {
                            mSPPanelDeathMarch[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                            mSPPanelDeathMarch[i].SetActive(false);
                            // Uses the same point as its only disp entry, (-200,-30).
                            mSPPanelDeathMarch[i].SetPos(new Vector2(-200f, -30f));
                        }
                    }
                }
            }
        }

        // The marks come from a separate material, so they can exist even when tex_menu3 is
        // missing, and the reverse.
        material = NgSpriteMaterialDB.Instance.Search("tex_menu");
        if (material != null)
        {
            Vector2 offset = new Vector2(0f, 0f);
            Vector2[] disp = {
				new Vector2(-200f, 350f),
				new Vector2(   0f, 350f),
				new Vector2( 200f, 350f),
				new Vector2(-200f, 160f),
				new Vector2(   0f, 160f),
				new Vector2( 200f, 160f),
				new Vector2(-200f,  -30f),
			};
            // A 148x149 region starting at (0,487) of tex_menu, shared by every mark.
            Vector2[] uv = material.CalcUVPosition(0, 487, 148, 636);
            float width = 148f;
            float height = 149f;
            NgSpriteData[] data = {
				new NgSpriteData(
					"body",
					width, height,
					offset,
					uv[0], uv[1], uv[2], uv[3],
					new Color32(255, 255, 255, 255),
					new Color32(255, 255, 255, 255),
					new Color32(255, 255, 255, 255),
					new Color32(255, 255, 255, 255),
					0f, 0f
				),
			};
            mSPGet = new NgSprite[disp.Length];
            if (mSPGet != null)
            {
                for (int i = 0; i < mSPGet.Length; ++i)
                {
                    mSPGet[i] = new NgSprite(data, material, null, "decideSP");
                    if (mSPGet[i] != null)
                    {
                        // Marks use a layer value one below the panels' BASE_UI_LAYER, keeping the
                        // two groups on distinct layers.
                        mSPGet[i].SetLayer(CharaLayerDef.BASE_UI_LAYER - 1);
                        mSPGet[i].SetActive(false);
                        mSPGet[i].SetPos(disp[i]);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Destroys sprites in reverse order of creation and nulls each slot and array. A second call,
    /// or a later SetDisp or Update, then finds nothing to touch.
    /// </summary>
    public void Destroy()
    {
        if (mSPGet != null)
        {
            for (int i = mSPGet.Length - 1; i >= 0; --i)
            {
                if (mSPGet[i] != null)
                {
                    mSPGet[i].Destroy();
                    mSPGet[i] = null;
                }
            }
            mSPGet = null;
        }

        if (mSPPanelDeathMarch != null)
        {
            for (int i = mSPPanelDeathMarch.Length - 1; i >= 0; --i)
            {
                if (mSPPanelDeathMarch[i] != null)
                {
                    mSPPanelDeathMarch[i].Destroy();
                    mSPPanelDeathMarch[i] = null;
                }
            }
            mSPPanelDeathMarch = null;
        }

        if (mSPPanelItem != null)
        {
            for (int i = mSPPanelItem.Length - 1; i >= 0; --i)
            {
                if (mSPPanelItem[i] != null)
                {
                    mSPPanelItem[i].Destroy();
                    mSPPanelItem[i] = null;
                }
            }
            mSPPanelItem = null;
        }
        if (mSPPanelGold != null)
        {
            for (int i = mSPPanelGold.Length - 1; i >= 0; --i)
            {
                if (mSPPanelGold[i] != null)
                {
                    mSPPanelGold[i].Destroy();
                    mSPPanelGold[i] = null;
                }
            }
            mSPPanelGold = null;
        }
        if (mSPPanelExp != null)
        {
            for (int i = mSPPanelExp.Length - 1; i >= 0; --i)
            {
                if (mSPPanelExp[i] != null)
                {
                    mSPPanelExp[i].Destroy();
                    mSPPanelExp[i] = null;
                }
            }
            mSPPanelExp = null;
        }
    }


    /// <summary>
    /// Panels follow isDisp exactly, but marks are only ever switched off here. Showing them is
    /// left to Update, which reads how many logins have been counted.
    /// </summary>
    public void SetDisp(bool isDisp)
    {
        if (mSPPanelExp != null)
        {
            for (int i = 0; i < mSPPanelExp.Length; ++i)
            {
                if (mSPPanelExp[i] != null)
                {
                    mSPPanelExp[i].SetActive(isDisp);
                }
            }
        }
        if (mSPPanelGold != null)
        {
            for (int i = 0; i < mSPPanelGold.Length; ++i)
            {
                if (mSPPanelGold[i] != null)
                {
                    mSPPanelGold[i].SetActive(isDisp);
                }
            }
        }
        if (mSPPanelItem != null)
        {
            for (int i = 0; i < mSPPanelItem.Length; ++i)
            {
                if (mSPPanelItem[i] != null)
                {
                    mSPPanelItem[i].SetActive(isDisp);
                }
            }
        }
        if (mSPPanelDeathMarch != null)
        {
            for (int i = 0; i < mSPPanelDeathMarch.Length; ++i)
            {
                if (mSPPanelDeathMarch[i] != null)
                {
                    mSPPanelDeathMarch[i].SetActive(isDisp);
                }
            }
        }
        // With isDisp true this block is skipped, so marks keep whatever state Update last gave
        // them.
        if (mSPGet != null && !isDisp)
        {
            for (int i = 0; i < mSPGet.Length; ++i)
            {
                if (mSPGet[i] != null)
                {
                    mSPGet[i].SetActive(false);
                }
            }
        }
    }



    /// <summary>
    /// Activates marks 0..lc-1 from the login count. It never deactivates any, so hiding them
    /// relies on SetDisp(false).
    /// </summary>
    public void Update()
    {
        if (mSPGet == null)
        {
            return;
        }

        // If GameData.Instance is null, the count stays 0 and no mark is shown.
        int lc = 0;
        GameData gd = GameData.Instance;
        if (gd != null)
        {
            lc = gd.GetLoginCount();
        }

        // Clamps to the seven marks. A count of 3 lights marks 0-2 on the top row, and a count of
        // 10 is cut to 7 and lights every slot. A zero or negative count leaves the loop empty.
        lc = (lc <= mSPGet.Length) ? lc : mSPGet.Length;

        for (int i = 0; i < lc; ++i)
        {
            if (mSPGet[i] != null)
            {
                mSPGet[i].SetActive(true);
            }
        }
    }
}
