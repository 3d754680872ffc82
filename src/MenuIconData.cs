/*
 * Wraps a single TalvoVel NgSprite in a struct.
 */
using UnityEngine;
using TalvoVel;

// ゲームマスタ上に保存するメニューアイコンデータ
public struct MenuIconData
{
    public TalvoVel.NgSprite mSprite;
}
