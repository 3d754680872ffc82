/*
 * Draws the numbers and names of a status screen. These are current and maximum HP, the level, the
 * attack or magic total with defence, speed and luck totals, and the base stats with any temporary
 * bonus. It also draws experience, next and money, plus the skill, equipment and item names.
 * Update reads values from BattleParam and BattleOperator and does every draw through NumberDrawer
 * and FontDrawer, keeping no state of its own between calls. CalcDispPosParam and
 * CalcDispPosBaseParam give the top of the two stat columns. Every position is shifted by
 * posOffset, except HP, which uses hpPosOffset.
 */
using UnityEngine;

public class MenuUIStatus
{
	public MenuUIStatus()
	{
	}

	//表示(パラメータ)
	public static void Update( ref BattleParam battleParam, E_JOB_TYPE playerJobType,
							   Vector2 posOffset, Vector2 hpPosOffset, 
							   string itemName1, string itemName2, string itemName3,
							   string skillName, string weaponName, string protectorName, string petName,
							   bool isHPDisp, bool isPinch, float lvUpScale = 1.0f )
	{
		//フォントの色
		Color32         fontCol = MenuCommon.FONT_COLOR;
        // Only the current HP number switches to this colour when isPinch is true; the slash and
        // the maximum HP keep the normal font colour.
        Color32         pinchFontCol = MenuCommon.PINCH_COLOR;
        //フォント間隔
        Vector2         fontMergin = MenuCommon.FONT_MERGIN;
		Vector2 		fontMergin2 = MenuCommon.FONT_MERGIN2;

		Vector2 zero = Vector2.zero;

		//アップの表示色(Power,Magic,Vital,Speed,Luck)
		Color32				upCol = MenuCommon.PLUS_COLOR;
		Color32				downCol = MenuCommon.MINUS_COLOR;

		// Every number and text drawn by this method goes on the layer one below
		// CharaLayerDef.BASE_UI_LAYER.
		int layer = CharaLayerDef.BASE_UI_LAYER - 1;

		Vector2 pos;
		//-----------------
		//HP
		if( isHPDisp )
		{
			// HP is placed from hpPosOffset rather than posOffset, so it can be moved apart from
			// the rest of the screen.
			pos = new Vector2( -240.0f + hpPosOffset.x, 498.0f + hpPosOffset.y );
			int hp = battleParam.mVital.mHP;
			NumberDrawer.Draw ( E_NUMBER_TYPE.S, hp, pos, ((isPinch == false) ? fontCol : pinchFontCol), zero, layer, E_NUMBER_POS.LEFT );

			// The slash and maximum follow the current HP at a run-time x: an HP of 35 is drawn at
			// x, the slash at x plus the drawn width of 35, and the maximum a further 16 units
			// right.
			float width = NumberDrawer.CalcDrawWidth( hp, E_NUMBER_TYPE.S );
			pos.x += width;
			NumberDrawer.DrawSlash( E_NUMBER_TYPE.S, pos, fontCol, zero, layer );
			//現在最大HP表示
			int mhp = BattleOperator.CalcMaxHP( battleParam );
			pos.x += 16.0f;
			NumberDrawer.Draw ( E_NUMBER_TYPE.S, mhp, pos, fontCol, zero, layer, E_NUMBER_POS.LEFT );
		}

		//-----------------

		//レベル表示
		float height = 50.0f;
		int lv = battleParam.mLV.mLV;
		// The level sits at a fixed spot left of the offset, and lvUpScale is passed only to this
		// number, so only the level can be drawn enlarged.
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, lv, new Vector2( -(66.0f + 46.0f) + posOffset.x, 10.0f + posOffset.y ), fontCol, fontMergin, layer, E_NUMBER_POS.LEFT, -1, lvUpScale );
		// The totals column starts here and each later row sits height (50) units lower: attack or
		// magic, then defence, speed and luck from top to bottom.
		Vector2 paramPos = CalcDispPosParam() + posOffset;

		// A job other than WARRIOR or WIZARD draws nothing in this first row, but the row is
		// still skipped below.
		if( playerJobType == E_JOB_TYPE.WARRIOR )
		{
			int attack = BattleOperator.CalcAttack( battleParam, playerJobType );
			NumberDrawer.Draw ( E_NUMBER_TYPE.L, attack, paramPos, fontCol, fontMergin, layer, E_NUMBER_POS.LEFT );
		}
		else if( playerJobType == E_JOB_TYPE.WIZARD )
		{
            int magic = BattleOperator.CalcMagic( battleParam, playerJobType );
			NumberDrawer.Draw ( E_NUMBER_TYPE.L, magic, paramPos, fontCol, fontMergin, layer, E_NUMBER_POS.LEFT );
		}
		paramPos.y -= height;
        int def = BattleOperator.CalcDeffence( battleParam );
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, def, paramPos, fontCol, fontMergin, layer, E_NUMBER_POS.LEFT );

		paramPos.y -= height;
        int speed = BattleOperator.CalcSpeed( battleParam );
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, speed, paramPos, fontCol, fontMergin, layer, E_NUMBER_POS.LEFT );

		paramPos.y -= height;
        int luck = BattleOperator.CalcLuck( battleParam );
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, luck, paramPos, fontCol, fontMergin, layer, E_NUMBER_POS.LEFT );

		paramPos.y -= height;

		string splashStr = null;
		MsgDatabase msgDatabase = MsgDatabase.Instance;
		if( msgDatabase != null )
		{
			// Message 30 is the text drawn between a base stat and its bonus; if no MsgDatabase
			// exists, splashStr stays null and is passed on as it is.
			splashStr = msgDatabase.GetMsg( 30 );
		}
		bool isEnd = false;

		// The base column restarts from CalcDispPosBaseParam with the same 50-unit rows; its first
		// row is power for WARRIOR, magic for WIZARD and empty for other jobs.
		paramPos = CalcDispPosBaseParam() + posOffset;
		if( playerJobType == E_JOB_TYPE.WARRIOR )
		{
            int power = battleParam.mBase.mPower;
            // powerBase is the value drawn; the stored mBase.mPower only picks the colour by
            // comparison with it.
            int powerBase = BattleOperator.CalcPowerBaseWithoutPowerUp( battleParam );
			int powerUp = battleParam.mTmp.mPowerUp;

			Color32 col = fontCol;
    		// Colour rule shared by all four base stats: a stored value below the computed one
    		// uses the plus colour, above it the minus colour, and equal keeps the normal colour;
    		// stored 10 against computed 12 draws 12 in the plus colour.
    		if( power < powerBase )
			{
				col = upCol;
			}
	        else if( power > powerBase )
            {
				col = downCol;
            }
			NumberDrawer.Draw ( E_NUMBER_TYPE.L, powerBase, paramPos, col, fontMergin, layer, E_NUMBER_POS.LEFT );

			//UPがあるならば
			if( powerUp > 0 )
			{
				//アイテムの分かっているほうが後ろを表示
                float width = NumberDrawer.CalcDrawWidth( powerBase, E_NUMBER_TYPE.L, fontMergin.x );
				// The splash text starts right after the drawn digits of the base value, in the
				// plus colour with the second font spacing.
				FontDrawer.Instance.EntryText( splashStr, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin2, layer, 1, 99, out isEnd );

				// The bonus is pushed a further width of a drawn 0 past the splash start; with
				// base 123 and bonus 5, the 5 starts at the width of 123 plus the width of 0 from
				// the column's left edge.
				width += NumberDrawer.CalcDrawWidth( 0, E_NUMBER_TYPE.L, fontMergin.x );
				NumberDrawer.Draw ( E_NUMBER_TYPE.L, powerUp, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin, layer, E_NUMBER_POS.LEFT );
			}
		}
		else if( playerJobType == E_JOB_TYPE.WIZARD )
		{
	        int magic = battleParam.mBase.mMagic;
            int magicBase = BattleOperator.CalcMagicBaseWithoutPowerUp( battleParam );
			int magicUp = battleParam.mTmp.mMagicUp;

			Color32 col = fontCol;
    		if( magic < magicBase )
			{
				col = upCol;
			}
	        else if( magic > magicBase )
            {
				col = downCol;
            }
			NumberDrawer.Draw ( E_NUMBER_TYPE.L, magicBase, paramPos, col, fontMergin, layer, E_NUMBER_POS.LEFT );

			//UPがあるならば
			if( magicUp > 0 )
			{
				//アイテムの分かっているほうが後ろを表示
                float width = NumberDrawer.CalcDrawWidth( magicBase, E_NUMBER_TYPE.L, fontMergin.x );
				FontDrawer.Instance.EntryText( splashStr, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin2, layer, 1, 99, out isEnd );

				width += NumberDrawer.CalcDrawWidth( 0, E_NUMBER_TYPE.L, fontMergin.x );
				NumberDrawer.Draw ( E_NUMBER_TYPE.L, magicUp, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin, layer, E_NUMBER_POS.LEFT );
			}
		}
		paramPos.y -= height;

        // The vitality, speed and luck rows are drawn for every job, with the same colour rule and
        // bonus layout as the first row.
        int vital = battleParam.mBase.mVital;
        int vitalBase = BattleOperator.CalcVitalBaseWithoutPowerUp( battleParam );
		int vitalUp = battleParam.mTmp.mVitalUp;

		Color32 vitalCol = fontCol;
    	if( vital < vitalBase )
		{
			vitalCol = upCol;
		}
        else if( vital > vitalBase )
        {
			vitalCol = downCol;
        }
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, vitalBase, paramPos, vitalCol, fontMergin, layer, E_NUMBER_POS.LEFT );

		//UPがあるならば
		if( vitalUp > 0 )
		{
			//アイテムの分かっているほうが後ろを表示
            float width = NumberDrawer.CalcDrawWidth( vitalBase, E_NUMBER_TYPE.L, fontMergin.x );
			FontDrawer.Instance.EntryText( splashStr, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin2, layer, 1, 99, out isEnd );

			width += NumberDrawer.CalcDrawWidth( 0, E_NUMBER_TYPE.L, fontMergin.x );
			NumberDrawer.Draw ( E_NUMBER_TYPE.L, vitalUp, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin, layer, E_NUMBER_POS.LEFT );
		}
		paramPos.y -= height;

        int speed2 = battleParam.mBase.mSpeed;
        int speedBase = BattleOperator.CalcSpeedBaseWithoutPowerUp( battleParam );
		int speedUp = battleParam.mTmp.mSpeedUp;

		Color32 speedCol = fontCol;
    	if( speed2 < speedBase )
		{
			speedCol = upCol;
		}
        else if( speed2 > speedBase )
        {
			speedCol = downCol;
        }
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, speedBase, paramPos, speedCol, fontMergin, layer, E_NUMBER_POS.LEFT );

		//UPがあるならば
		if( speedUp > 0 )
		{
			//アイテムの分かっているほうが後ろを表示
            float width = NumberDrawer.CalcDrawWidth( speedBase, E_NUMBER_TYPE.L, fontMergin.x );
			FontDrawer.Instance.EntryText( splashStr, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin2, layer, 1, 99, out isEnd );

			width += NumberDrawer.CalcDrawWidth( 0, E_NUMBER_TYPE.L, fontMergin.x );
			NumberDrawer.Draw ( E_NUMBER_TYPE.L, speedUp, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin, layer, E_NUMBER_POS.LEFT );
		}
		paramPos.y -= height;

        int luck2 = battleParam.mBase.mLuck;
        int luckBase = BattleOperator.CalcLuckBaseWithoutPowerUp( battleParam );
		int luckUp = battleParam.mTmp.mLuckUp;

		Color32 luckCol = fontCol;
    	if( luck2 < luckBase )
		{
			luckCol = upCol;
		}
        else if( luck2 > luckBase )
        {
			luckCol = downCol;
        }
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, luckBase, paramPos, luckCol, fontMergin, layer, E_NUMBER_POS.LEFT );

		//UPがあるならば
		if( luckUp > 0 )
		{
			//アイテムの分かっているほうが後ろを表示
            float width = NumberDrawer.CalcDrawWidth( luckBase, E_NUMBER_TYPE.L, fontMergin.x );
			FontDrawer.Instance.EntryText( splashStr, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin2, layer, 1, 99, out isEnd );

			width += NumberDrawer.CalcDrawWidth( 0, E_NUMBER_TYPE.L, fontMergin.x );
			NumberDrawer.Draw ( E_NUMBER_TYPE.L, luckUp, new Vector2(paramPos.x + width,paramPos.y), upCol, fontMergin, layer, E_NUMBER_POS.LEFT );
		}

		paramPos.y -= height;

		//-----------

        int exp = battleParam.mLV.mExperience;
		// Experience, next and money sit at fixed offsets from posOffset, independent of the stat
		// columns; experience and next share one row.
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, exp, new Vector2(-185.0f + posOffset.x, -128.0f + posOffset.y), fontCol, fontMergin, layer, E_NUMBER_POS.LEFT );
        int mNext = battleParam.mLV.mNext;
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, mNext, new Vector2(105.0f + posOffset.x, -128.0f + posOffset.y), fontCol, fontMergin, layer, E_NUMBER_POS.LEFT );
        int money = battleParam.mLV.mMoney;
		NumberDrawer.Draw ( E_NUMBER_TYPE.L, money, new Vector2( 65.0f + posOffset.x, -60.0f + posOffset.y), fontCol, fontMergin, layer, E_NUMBER_POS.LEFT );

		if( skillName != null )
		{
			// FontDrawer.Width and Height are static, so the 29-unit skill text size would carry
			// into every later text draw unless reset right after.
			FontDrawer.Width = 29.0f;		//横幅
			FontDrawer.Height = 29.0f;		//高さ

			FontDrawer.Instance.EntryText( skillName, new Vector2(-185.0f + posOffset.x, -60.0f + posOffset.y), new Color32( 255,255,255,255 ), fontMergin2, layer, -1, 99, out isEnd );

			// The reset uses the GameManage defaults, not the values that were set before this
			// call.
			FontDrawer.Width = GameManage.FONT_WIDTH;		//横幅
			FontDrawer.Height = GameManage.FONT_HEIGHT;		//高さ
		}

		float height2 = 54.0f;
		// Weapon, protector and pet share a left column, with rows height2 (54) apart from y -425;
		// a null name leaves its row empty without moving the rows below it.
		pos = new Vector2( -232.0f + posOffset.x, -425.0f + posOffset.y );
		if( weaponName != null )
		{
			FontDrawer.Instance.EntryText( weaponName, new Vector2(pos.x, pos.y), new Color32( 255,255,255,255 ), fontMergin2, layer, -1, 99, out isEnd );
		}
		if( protectorName != null )
		{
			FontDrawer.Instance.EntryText( protectorName, new Vector2(pos.x, pos.y-height2*1), new Color32( 255,255,255,255 ), fontMergin2, layer, -1, 99, out isEnd );
		}
		if( petName != null )
		{
			FontDrawer.Instance.EntryText( petName, new Vector2(pos.x, pos.y-height2*2), new Color32( 255,255,255,255 ), fontMergin2, layer, -1, 99, out isEnd );
		}

		// The three items fill a right column at x 96 with the same row spacing and null handling.
		pos = new Vector2( 96.0f + posOffset.x, -425.0f + posOffset.y );
		if( itemName1 != null )
		{
			FontDrawer.Instance.EntryText( itemName1, new Vector2(pos.x, pos.y), new Color32( 255,255,255,255 ), fontMergin2, layer, -1, 99, out isEnd );
		}
		if( itemName2 != null )
		{
			FontDrawer.Instance.EntryText( itemName2, new Vector2(pos.x, pos.y-height2*1), new Color32( 255,255,255,255 ), fontMergin2, layer, -1, 99, out isEnd );
		}
		if( itemName3 != null )
		{
			FontDrawer.Instance.EntryText( itemName3, new Vector2(pos.x, pos.y-height2*2), new Color32( 255,255,255,255 ), fontMergin2, layer, -1, 99, out isEnd );
		}
	}

	//パラメータ表示位置計算
	public static Vector2 CalcDispPosBaseParam()
	{
		//右横位置に対応
		Vector2 xy;
		Vector2 halfDispSize = GameManage.HALF_DISPLAY_SIZE;
		xy = new Vector2( halfDispSize.x, GameManage.HALF_DISPLAY_SIZE.y );

		// The column sits 452 units right of minus half the display width and 765 units below plus
		// half its height; with a half size of (320, 480) it starts at (132, -285).
		return new Vector2( 452.0f - xy.x, xy.y - 765.0f );
	}
	public static Vector2 CalcDispPosParam()
	{
		//右横位置に対応
		Vector2 xy;
		Vector2 halfDispSize = GameManage.HALF_DISPLAY_SIZE;
		xy = new Vector2( halfDispSize.x, GameManage.HALF_DISPLAY_SIZE.y );

		// Same rule with 168 in place of 452, so with a half size of (320, 480) the totals column
		// starts at (-152, -285), 284 units left of the base column.
		return new Vector2( 168.0f - xy.x, xy.y - 765.0f );
	}
}
