using System.Collections.Generic;
using System.IO;
using System.Text;
using TalvoVel;
using UnityEngine;
using Xunit;

/// <summary>Runs each frame what GameManage.Update runs for the sprite framework.</summary>
public class SpriteDriver : MonoBehaviour
{
	private void Update()
	{
		// Input is read before the sprites update and before touches are matched to them.
		NgInput.Update();
		NgSpriteManage.Instance.Update();
		NgSpriteDetectCollide.Instance.Update();
	}
}

public class SpriteTests
{
	/// <summary>
	/// Static, yet each Fresh run loads a new copy, so every test starts with an empty list.
	/// </summary>
	private static List<string> sTouches = new List<string>();
	private static NgSpriteMaterial sMaterial;

	/// <summary>The singletons as GameManage.Awake creates them, and a 256x256 sprite material.</summary>
	private static NgSpriteMaterial Launch()
	{
		GameObject manage = new GameObject("GameManage");
		NgSpriteManage.Create(manage);
		NgCamera2D.Create(568, 0, CameraClearFlags.Skybox, 0.1f, 10000.0f);
		NgInput.Create();
		NgSpriteDetectCollide.Create();
		manage.AddComponent<SpriteDriver>();
		Shader[] shaders = { Shader.Find("SpriteShader"), Shader.Find("SpriteAddShader") };
		sMaterial = new NgSpriteMaterial(new Texture2D(256, 256, TextureFormat.RGBA32, false), shaders);
		return sMaterial;
	}

	/// <summary>Taps at a design position (screen = design + (320, 568)) and runs the frames.</summary>
	private static void Tap(float x, float y)
	{
		int frame = Engine.frameCount;
		Engine.QueueEvent(frame, "down", x + 320, y + 568);
		Engine.QueueEvent(frame + 2, "up", x + 320, y + 568);
		// The press, the release 2 frames later, and two more frames for the touch to be handled.
		Engine.RunUntil(frame + 4);
	}

	private static void Record(NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		sTouches.Add(index + " " + touchCollide);
	}

	private static MeshFilter[] Meshes(string name)
	{
		List<MeshFilter> list = new List<MeshFilter>();
		foreach (MeshFilter filter in (MeshFilter[])Object.FindObjectsOfType(typeof(MeshFilter)))
		{
			// Inactive objects are left out, so hidden or released sprites do not count.
			if (filter.gameObject.name == name && filter.gameObject.activeSelf) { list.Add(filter); }
		}
		return list.ToArray();
	}

	/// <summary>Screen position of a vertex of the sprite's drawn mesh.</summary>
	private static Vector3 ScreenOfVertex(MeshFilter filter, int vertex)
	{
		Vector3 world = filter.transform.TransformPoint(filter.mesh.vertices[vertex]);
		return NgCamera2D.CalcScreenPos(world.x, world.y);
	}

	[Fact]
	public void TapHitsAPartExactlyWhereNgSpriteUtilitySaysItIs()
	{
		Fresh.Run(() =>
		{
			NgSpriteMaterial material = Launch();
			NgSpriteData[] data = { new NgSpriteData("body", 64, 64, Vector2.zero), new NgSpriteData("btn", 64, 32, new Vector2(100, 50)) };
			NgSprite sprite = new NgSprite(data, material, null, "button");
			sprite.SetPos(new Vector2(-40, 30));
			sprite.SetLayer(10);
			sprite.EntryDetectCollideTouch(Record);

			// Part 1 spans x 28..92, y 64..96 in design space.
			Vector4 bound = new Vector4();
			Assert.True(NgSpriteUtility.CalcSpriteBoundOnScreenPos(sprite, 1, ref bound));
			// Part 1 sits at the sprite's (-40, 30) plus (100, 50), so its centre is (60, 80); 64
			// by 32 gives x 28..92, y 64..96. Top (96) comes before bottom.
			Assert.Equal(new Vector4(28 + 320, 96 + 568, 92 + 320, 64 + 568), bound);
			// The drawn quad of part 1 lies on that bound.
			MeshFilter filter = Meshes("button")[0];
			// Four vertices a part: 4 and 6 are part 1's left-top and right-bottom.
			Vector3 lt = ScreenOfVertex(filter, 4);
			Vector3 rb = ScreenOfVertex(filter, 6);
			Assert.Equal(bound, new Vector4(lt.x, lt.y, rb.x, rb.y));
			// Layer 10 becomes z 10.
			Assert.Equal(10.0f, filter.transform.position.z);

			// Half a pixel inside the left-bottom corner.
			Tap(28.5f, 64.5f);
			Assert.Equal(new[] { "1 START", "1 MOVE", "1 END", "1 TAP" }, sTouches.ToArray());
			sTouches.Clear();
			// Half a pixel left of the part, then half a pixel above it: both miss.
			Tap(27.5f, 64.5f);
			Tap(91.5f, 96.5f);
			Assert.Empty(sTouches);
		});
	}

	[Fact]
	public void AnInactiveSpriteGetsNoTouch()
	{
		Fresh.Run(() =>
		{
			NgSprite sprite = new NgSprite(64, 64, Launch(), null, "button");
			sprite.EntryDetectCollideTouch(Record);
			sprite.SetActive(false);
			Tap(0, 0);
			Assert.Empty(sTouches);
			sprite.SetActive(true);
			Tap(0, 0);
			Assert.Contains("0 TAP", sTouches);
		});
	}

	private static void DestroyAndCreate(NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		Record(sprite, index, touchCollide);
		if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
		{
			sprite.Destroy();
			// The sprite is created from inside the touch walk.
			new NgSprite(64, 64, sMaterial, null, "new").EntryDetectCollideTouch(Record);
		}
	}

	[Fact]
	public void ATouchHandlerMayDestroyAndCreateSprites()
	{
		Fresh.Run(() =>
		{
			NgSpriteMaterial material = Launch();
			new NgSprite(64, 64, material, null, "first").EntryDetectCollideTouch(DestroyAndCreate);
			new NgSprite(64, 64, material, null, "second").EntryDetectCollideTouch(DestroyAndCreate);
			Tap(0, 0);
			// Both were walked; the two created ones answer the next tap.
			Assert.Equal(2, sTouches.FindAll(s => s == "0 TAP").Count);
			sTouches.Clear();
			Tap(0, 0);
			Assert.Equal(2, sTouches.FindAll(s => s == "0 TAP").Count);
			Assert.Equal(2, Meshes("new").Length);
			Assert.Empty(Meshes("first"));
		});
	}

	[Fact]
	public void AUVClipEnds()
	{
		Fresh.Run(() =>
		{
			NgSpriteMaterial material = Launch();
			NgSprite sprite = new NgSprite(64, 64, material, null, "anim");
			// 3 frames then 2: after 4 frames the second frame shows, and the clip ends on the
			// 5th.
			NgSpriteAnimUVData[] frames = { new NgSpriteAnimUVData(0, 0, 64, 64, 3), new NgSpriteAnimUVData(64, 0, 128, 64, 2) };
			sprite.SetAnimClip(new NgSpriteAnimUVClip(false, new[] { new NgSpriteAnimUVDataTable("body", frames) }));
			Assert.Equal(material.CalcUVPosition(0, 0, 64, 64)[0], sprite.GetUV(NgSprite.E_VERTEX_INDEX.LT));

			Engine.RunUntil(Engine.frameCount + 4);
			Assert.False(sprite.IsEndUVAnim());
			Assert.Equal(material.CalcUVPosition(64, 0, 128, 64)[1], sprite.GetUV(NgSprite.E_VERTEX_INDEX.RT));
			Engine.RunUntil(Engine.frameCount + 1);
			Assert.True(sprite.IsEndUVAnim());
			// Not looping, so the clip stays on its last frame.
			Assert.Equal(material.CalcUVPosition(64, 0, 128, 64)[1], sprite.GetUV(NgSprite.E_VERTEX_INDEX.RT));
		});
	}

	[Fact]
	public void TextBecomesActiveGlyphSpritesAndIsReleased()
	{
		Fresh.Run(() =>
		{
			NgSpriteMaterial material = Launch();
			// Four glyphs on two lines: AB and CD.
			NgFontDic dic = NgFontDic.Load(new MemoryStream(Encoding.UTF8.GetBytes("AB\nCD")), 256, 256, 32, 32);
			GameObject root = new GameObject("FontRoot");
			root.transform.parent = NgCamera2D.GameObj.transform;
			root.transform.localPosition = Vector3.zero;
			FontDrawer.Create(material, dic, root, 16, 4, 4, 32, 32);
			// No glyph is active before any text.
			Assert.Empty(Meshes("NgFont"));

			bool isEnd;
			FontDrawer.Instance.EntryText("AD", new Vector2(-100, 200), new Color32(255, 0, 0, 255), new Vector2(2, 4), 5, -1, 99, out isEnd);
			MeshFilter[] glyphs = Meshes("NgFont");
			Assert.Equal(2, glyphs.Length);
			Assert.Equal(new Vector3(-100, 200, 5), glyphs[0].transform.localPosition);
			// The second glyph is 32 wide plus 2 of spacing right of the first: -100 + 34 = -66; z
			// 5 is the layer given.
			Assert.Equal(new Vector3(-66, 200, 5), glyphs[1].transform.localPosition);
			Assert.Equal(dic.CalcFontUV('D'), glyphs[1].mesh.uv);
			Assert.Equal(new Color32(255, 0, 0, 255), glyphs[0].mesh.colors32[0]);

			FontDrawer.Instance.ReleaseText();
			// Released glyphs no longer count as active NgFont meshes.
			Assert.Empty(Meshes("NgFont"));
		});
	}
}
