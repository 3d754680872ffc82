/*
 * Builds a menu decision button sprite from a fixed texture rectangle for each listed
 * E_MENU_DECIDE_BTN value, places it at pos and returns it, or returns null for an unlisted value.
 */
using UnityEngine;

/// <summary>
/// メニュー用UIユーティリティー集
/// </summary>
public class MenuUIUtility {
	/// <summary>
	/// 決定ボタン生成
	/// </summary>
	/// <returns>The decide button.</returns>
	/// <param name="btn">Button.</param>
	public static TalvoVel.NgSprite CreateDecideButton( E_MENU_DECIDE_BTN btn, TalvoVel.NgSprite.DetechCollideTouch detectTouch, Vector2 pos, int layer ){
		//生成用データ
		int tx = -1, ty = -1, tw = -1, th = -1;
		// Buttons other than RESTORE come from tex_menu at 1.3 times a 98 by 62 size, about 127 by
		// 81; RESTORE uses tex_menu3 at 98 by 62.
		string matName = "tex_menu";
		float scale = 1.3f;
		switch( btn )
		{
			//購入ボタン
			case E_MENU_DECIDE_BTN.BUY:
			// tw and th are right and bottom coordinates, not sizes, as RESTORE's 850+157 form
			// shows.
			tx = 849;
			ty = 0;
			tw = 947;
			th = 62;
			break;
			//決定ボタン
			case E_MENU_DECIDE_BTN.DECIDE:
			tx = 747;
			ty = 0;
			tw = 845;
			th = 62;
			break;
			//いいえボタン
			case E_MENU_DECIDE_BTN.CANCEL:
			tx = 646;
			ty = 0;
			tw = 744;
			th = 62;
			break;
			//装備解除ボタン
			case E_MENU_DECIDE_BTN.UNBIND:
			tx = 849;
			ty = 66;
			tw = 947;
			th = 128;
			break;
			//売却ボタン
			case E_MENU_DECIDE_BTN.RESTORE:
			tx = 850;
			ty = 102;
			tw = 850+157;
			th = 102+50;
			matName = "tex_menu3";
			scale = 1.0f;
			break;
		}
		// A value without a case keeps the -1 markers and gets null.
		if(tx == -1 || ty == -1 || tw == -1 || th == -1) {
			return null;
		}
		//ボタン生成
        TalvoVel.NgSprite button = SpriteUtility.Create( matName, tx, ty, tw, th, 98*scale, 62*scale, Vector2.zero, 127, 80, layer, false, null, null, detectTouch );
		if(button != null){
			button.SetPos (pos);
		}
		return button;
	}
}
