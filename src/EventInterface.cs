/*
 * Declares what an event-driven character must expose: its type, its battle interface, arrival
 * checks for screen and stage, its sprite, position and speed, motion playback, layer, and
 * callbacks for power-up, money and events.
 */
using UnityEngine;
using TalvoVel;

public interface EventInterface
{
    E_CHARA_TYPE GetCharaType();
    BattleInterface GetBattleInterface();

    bool IsArrivalScreenStart();
    bool IsArrivalScreenEnd();
    bool IsArrivalStageStart();


    NgSprite GetSprite();
    void SetActive(bool isActive);
    Vector2 GetInitPos();
    Vector2 GetPos();
    Vector2 GetSpeed();
    void PlayMotion(E_ANIM_NO animNo);
    bool IsEndMotion();
    void SetPos(Vector2 pos);
    void SetSpeed(Vector2 speed);

    void SetLayer(int layer);

    void PowerUpCallback(int index);
    void MoneyCallback(int money);
    /// <summary>
    /// When a caller leaves out index, it defaults to 0.
    /// </summary>
    void EventCallback(E_EVENT_NO eventNo, int index = 0);

    // アイテムを利用する
    void UseItem(E_ITEM_EFFECT itemEft);

    // アイテムを持っているか
    bool IsOwnItem(E_ITEM_EFFECT itemEft, ref int param);
}
