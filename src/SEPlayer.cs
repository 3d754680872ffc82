/*
 * Translates E_SE_NO sound-effect identifiers into sound resource names and passes play, query,
 * stop, pause and resume requests on to TalvoVel.NgSEPlayer. Each method that takes an E_SE_NO
 * first runs it through ConvName and acts on the result. StopAll needs no name and calls
 * NgSEPlayer directly. The class keeps no state of its own, so its methods can be called in any
 * order.
 */
using UnityEngine;

/// <summary>
/// Wraps TalvoVel.NgSEPlayer so callers pass an E_SE_NO instead of a sound name. Every method here
/// ignores a value that has no mapping rather than passing it on.
/// </summary>
public class SEPlayer {
  //==============================================//
  // SEを再生
  //==============================================//
  public static void Play( E_SE_NO no, bool isLoop = false ) {
    string name;

    name = ConvName( no );

    if ( name != null ) {
      TalvoVel.NgSEPlayer.Play( name, isLoop );
    }
  }

  //==============================================//
  // SEは再生中か
  //==============================================//
  public static bool IsPlay( E_SE_NO no ) {
    string name;

    name = ConvName( no );

    // The && short-circuits, so NgSEPlayer.IsPlay is never called with a null name; an unmapped
    // value gives false instead of reaching the player.
    return ( ( name != null ) && ( TalvoVel.NgSEPlayer.IsPlay( name ) ) );
  }

  //==============================================//
  // SEを停止
  //==============================================//
  public static void Stop( E_SE_NO no ) {
    string name;

    name = ConvName( no );

    if ( name != null ) {
      TalvoVel.NgSEPlayer.Stop( name );
    }
  }

  //==============================================//
  // SEを全停止
  //==============================================//
  public static void StopAll() {
    // No name lookup happens here, so this is the one call that does not depend on the table in
    // ConvName.
    TalvoVel.NgSEPlayer.StopAll();
  }

  //==============================================//
  // SEを一時停止
  //==============================================//
  public static void Pause( E_SE_NO no ) {
    string name;

    name = ConvName( no );

    if ( name != null ) {
      TalvoVel.NgSEPlayer.Pause( name );
    }
  }

  //==============================================//
  // SEの一時停止を解除
  //==============================================//
  public static void UnPause( E_SE_NO no ) {
    string name;

    name = ConvName( no );

    if ( name != null ) {
      TalvoVel.NgSEPlayer.UnPause( name );
    }
  }

  /// <summary>
  /// Fixed lookup table from enum value to resource name; any value without a case leaves name
  /// null, which every caller above checks for. Resource names do not always follow the enum
  /// spelling: HIT becomes "se_hit1", METEO "se_meteor", TRANSFER1 "se_transferred1" and BOSS_LAUGH
  /// "se_b_lol". Adding a sound therefore needs a case here with the exact resource name, or calls
  /// for it do nothing.
  /// </summary>
  private static string ConvName( E_SE_NO no ) {
    string name = null;

    switch ( no ) {
      case E_SE_NO.BUY:       name = "se_buy"; break;
      case E_SE_NO.CANCEL:    name = "se_cancel"; break;
      case E_SE_NO.CHANGE:    name = "se_change"; break;
      case E_SE_NO.CRITICAL:  name = "se_critical"; break;
      case E_SE_NO.CUT:       name = "se_cut"; break;
      case E_SE_NO.DEATH:     name = "se_death"; break;
      case E_SE_NO.DECISION:  name = "se_decision"; break;
      case E_SE_NO.ESCAPE:    name = "se_escape"; break;
      case E_SE_NO.HEAL:      name = "se_heal"; break;
      case E_SE_NO.HIT:       name = "se_hit1"; break;
      case E_SE_NO.ITEM_GET:  name = "se_itemget"; break;
      case E_SE_NO.ITEM_USE:  name = "se_itemuse"; break;
      case E_SE_NO.LV_UP:     name = "se_lvup"; break;
      case E_SE_NO.MAGIC:     name = "se_magic"; break;
      case E_SE_NO.METEO:     name = "se_meteor"; break;
      case E_SE_NO.MISS:      name = "se_miss"; break;
      case E_SE_NO.PAUSE:     name = "se_pause"; break;
      case E_SE_NO.REVIVAL:   name = "se_revival"; break;
      case E_SE_NO.SELECT:    name = "se_select"; break;
      case E_SE_NO.SMASH:     name = "se_smash"; break;
      case E_SE_NO.SURPRISE:  name = "se_surprise"; break;
      case E_SE_NO.TRANSFER1: name = "se_transferred1"; break;
      case E_SE_NO.TRANSFER2: name = "se_transferred2"; break;
      case E_SE_NO.WALK:      name = "se_walk"; break;
      case E_SE_NO.WIN:       name = "se_win"; break;
      case E_SE_NO.WORD:      name = "se_word"; break;
      case E_SE_NO.WORD2:     name = "se_word2"; break;
      case E_SE_NO.SKILL:      name = "se_skill"; break;
      case E_SE_NO.BOSS_SKILL:      name = "se_b_skill"; break;
      case E_SE_NO.BOSS_CHARGE:      name = "se_b_charge"; break;
      case E_SE_NO.BOSS_LAUGH:      name = "se_b_lol"; break;
    }

    return name;
  }
}
