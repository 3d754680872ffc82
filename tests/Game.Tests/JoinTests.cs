using TalvoVel;
using UnityEngine;
using Xunit;

/// <summary>
/// A value sent under one name reaches the code that waits for it: battle callbacks, the screen change.
/// </summary>
public class JoinTests
{
	[Fact]
	public void BattleCallbackReachesTheEnemyAnimationForAnAttackAndForDamage()
	{
		Fresh.Run(() =>
		{
			Boot();
			ParamTableData param = new ParamTableData();
			Assert.True(ParamTableEnemy.GetParamTableData(0, ref param));
			GameObject obj = new GameObject("Enemy");
			obj.AddComponent("Enemy");
			Enemy enemy = obj.GetComponent<Enemy>();
			enemy.EnemyNo = 0;
			enemy.Pos = new Vector2(100.0f, CharaDef.CHARA_BASE_Y_POS);
			Frames(1);

			// BattleOperator sends ATTACK to the attacker: the attack clip starts and hits on its 20th frame.
			enemy.BattleCallback(E_BATTLE_CB.ATTACK);
			Assert.False(enemy.IsEndAttack());
			for (int i = 1; i < 20; i++)
			{
				Assert.False(enemy.IsHitFrame(false, false, false));
			}
			Assert.True(enemy.IsHitFrame(false, false, false));
			Frames(120);
			Assert.True(enemy.IsEndAttack());

			// ExecDamage sends DAMAGE to the one hit: the damage clip starts and the sprite is knocked back.
			enemy.BattleCallback(E_BATTLE_CB.DAMAGE);
			Assert.False(enemy.IsEndDamage());
			Frames(1);
			Assert.True(enemy.Sprite.GetPos().x > enemy.Pos.x);
			Frames(120);
			Assert.True(enemy.IsEndDamage());
			Assert.Equal(enemy.Pos.x, enemy.Sprite.GetPos().x);
		});
	}

	[Fact]
	public void ScreenChangePutsThePlayerAndPetBackAtTheLeftEdge()
	{
		Fresh.Run(() =>
		{
			Boot();
			GameData.Create(null);
			BattleParam param = GameData.Instance.PlayerBattleParam;
			param.mVital.mHP = 100;
			GameData.Instance.PlayerBattleParam = param;
			ItemDataBase.Create();
			EventManage.Create(null);

			GameObject playerObj = new GameObject("Player");
			playerObj.AddComponent("Player");
			Player player = playerObj.GetComponent<Player>();
			player.PosInit = new Vector2(-GameManage.BASE_DISPLAY_SIZE.x * 0.5f - 64f, CharaDef.CHARA_BASE_Y_POS);
			GameObject petObj = new GameObject("Pet");
			petObj.AddComponent("Pet");
			Pet pet = petObj.GetComponent<Pet>();
			pet.PosInit = new Vector2(player.PosInit.x - 80f, CharaDef.CHARA_BASE_Y_POS);
			Frames(20);
			Assert.True(player.GetPos().x > player.PosInit.x);
			Assert.True(pet.GetPos().x > pet.PosInit.x);

			EventManage.Instance.StartEvent(E_EVENT_NO.CHANGE_SCREEN);
			for (int i = 0; i < 300 && EventManage.Instance.IsUnderEvent(); i++)
			{
				Frames(1);
			}
			Assert.False(EventManage.Instance.IsUnderEvent());
			Assert.Equal(player.PosInit.x, player.GetPos().x);
			Assert.Equal(pet.PosInit.x, pet.GetPos().x);
		});
	}

	/// <summary>
	/// The framework part of GameManage.Awake, with the "init" resources.
	/// </summary>
	private static void Boot()
	{
		GameObject root = new GameObject("GameManage");
		NgSpriteManage.Create(root);
		NgCamera2D.Create(GameManage.HALF_DISPLAY_SIZE.y);
		NgResourceAlias.Create();
		NgResouce.Create();
		NgAudioDB.Create();
		NgInput.Create();
		NgSpriteMaterialDB.Create();
		NgSpriteDetectCollide.Create();
		NgFade.Create(640, 1136);
		NgBGMPlayer.Create(root);
		NgSEPlayer.Create(root, 8);
		NgResouce.Instance.LoadFolderFromResource("init");
	}

	/// <summary>
	/// Runs frames with the work GameManage and GameBehaviour do each frame for the parts made here.
	/// </summary>
	private static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
			NgFade.Instance.Update();
			NgSpriteManage.Instance.Update();
			if (EventManage.Instance != null)
			{
				EventManage.Instance.Update();
			}
			NgSpriteManage.Instance.LateUpdate();
		}
	}
}
