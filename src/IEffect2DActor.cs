/*
 * Requires just one member, GetPos, which returns a UnityEngine Vector2.
 */
using UnityEngine;

// 2Dエフェクトの追従対象
public interface IEffect2DActor
{
	Vector2 GetPos();
}
