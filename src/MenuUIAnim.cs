// アニメーションデータ.

public class MenuUIAnim {
	
	//==============================================================
    // 波
    //==============================================================
	
	private static TalvoVel.NgSpriteAnimUVData[] seaAnimData = new TalvoVel.NgSpriteAnimUVData[]{
		new TalvoVel.NgSpriteAnimUVData(   0,   0, 255,  63, 60),
		new TalvoVel.NgSpriteAnimUVData(   0,  64, 255, 127, 60),
		new TalvoVel.NgSpriteAnimUVData(   0, 128, 255, 191, 60),
		new TalvoVel.NgSpriteAnimUVData(   0, 192, 255, 255, 60),
	};
	
	/// <summary>
	/// Each UV clip is built in three steps: a frame array, a table that pairs it with the part
	/// name "body" (the same name the menu sprites give their NgSpriteData), and a public clip. The
	/// first four numbers of each sea frame move the rectangle down by 64 per step, so the four
	/// frames are 256-wide bands stacked from 0 to 255.
	/// </summary>
	private static TalvoVel.NgSpriteAnimUVDataTable[] seaAnimDataTable = new TalvoVel.NgSpriteAnimUVDataTable[]{
		new TalvoVel.NgSpriteAnimUVDataTable("body", seaAnimData)
	};
	
	/// <summary>
	/// The sea, volcano and castle clips all pass true as the first argument, while btnAnimClip
	/// passes false. These clips are public static fields, so every sprite given one shares the
	/// same clip object.
	/// </summary>
	public static TalvoVel.NgSpriteAnimUVClip seaAnimClip = new TalvoVel.NgSpriteAnimUVClip(true, seaAnimDataTable);
	
	//==============================================================
    // 火山
    //==============================================================
	
	private static TalvoVel.NgSpriteAnimUVData[] fireMountain1AnimData = new TalvoVel.NgSpriteAnimUVData[]{
		new TalvoVel.NgSpriteAnimUVData(   0,   0,  63,  63, 54),
		new TalvoVel.NgSpriteAnimUVData(  64,   0, 127,  63, 53),
		new TalvoVel.NgSpriteAnimUVData( 128,   0, 191,  63, 51),
		new TalvoVel.NgSpriteAnimUVData( 192,   0, 255,  63, 58),
	};
	
	/// <summary>
	/// The first volcano frames keep the top row at 0 to 63 and move the left edge through 0, 64,
	/// 128 and 192, giving four 64-wide cells side by side. Their fifth numbers differ from frame
	/// to frame, unlike the sea's constant 60.
	/// </summary>
	private static TalvoVel.NgSpriteAnimUVDataTable[] fireMountain1AnimDataTable = new TalvoVel.NgSpriteAnimUVDataTable[]{
		new TalvoVel.NgSpriteAnimUVDataTable("body", fireMountain1AnimData)
	};
	
	public static TalvoVel.NgSpriteAnimUVClip fireMountain1AnimClip = new TalvoVel.NgSpriteAnimUVClip(true, fireMountain1AnimDataTable);
	
	//==============================================================
    // 火山
    //==============================================================
	
	private static TalvoVel.NgSpriteAnimUVData[] fireMountain2AnimData = new TalvoVel.NgSpriteAnimUVData[]{
		new TalvoVel.NgSpriteAnimUVData(   0,  64,  63, 127, 54),
		new TalvoVel.NgSpriteAnimUVData(  64,  64, 127, 127, 53),
		new TalvoVel.NgSpriteAnimUVData( 128,  64, 191, 127, 51),
		new TalvoVel.NgSpriteAnimUVData( 192,  64, 255, 127, 58),
	};
	
	/// <summary>
	/// Uses the same four columns and the same per-frame fifth numbers as the first volcano,
	/// shifted one row down to 64 to 127.
	/// </summary>
	private static TalvoVel.NgSpriteAnimUVDataTable[] fireMountain2AnimDataTable = new TalvoVel.NgSpriteAnimUVDataTable[]{
		new TalvoVel.NgSpriteAnimUVDataTable("body", fireMountain2AnimData)
	};
	
	public static TalvoVel.NgSpriteAnimUVClip fireMountain2AnimClip = new TalvoVel.NgSpriteAnimUVClip(true, fireMountain2AnimDataTable);
	
	//==============================================================
    // 城
    //==============================================================
	
	private static TalvoVel.NgSpriteAnimUVData[] castleParts1AnimData = new TalvoVel.NgSpriteAnimUVData[]{
		new TalvoVel.NgSpriteAnimUVData(   0, 128, 127, 160, 35),
		new TalvoVel.NgSpriteAnimUVData( 128, 128, 255, 160, 35),
		new TalvoVel.NgSpriteAnimUVData(   0, 160, 127, 192, 35),
		new TalvoVel.NgSpriteAnimUVData( 128, 160, 255, 192, 35),
	};
	
	/// <summary>
	/// Castle frames are 128 wide and 32 tall and are laid out two per row: left half, then right
	/// half, then the next row. Here the rows start at 128 and 160.
	/// </summary>
	private static TalvoVel.NgSpriteAnimUVDataTable[] castleParts1AnimDataTable = new TalvoVel.NgSpriteAnimUVDataTable[]{
		new TalvoVel.NgSpriteAnimUVDataTable("body", castleParts1AnimData)
	};
	
	public static TalvoVel.NgSpriteAnimUVClip castleParts1AnimClip = new TalvoVel.NgSpriteAnimUVClip(true, castleParts1AnimDataTable);
	
	//==============================================================
    // 城
    //==============================================================
	
	private static TalvoVel.NgSpriteAnimUVData[] castleParts2AnimData = new TalvoVel.NgSpriteAnimUVData[]{
		new TalvoVel.NgSpriteAnimUVData(   0, 192, 127, 224, 35),
		new TalvoVel.NgSpriteAnimUVData( 128, 192, 255, 224, 35),
		new TalvoVel.NgSpriteAnimUVData(   0, 224, 127, 256, 35),
		new TalvoVel.NgSpriteAnimUVData( 128, 224, 255, 256, 35),
	};
	
	/// <summary>
	/// Continues the castle layout on the rows starting at 192 and 224, so the last frame's bottom
	/// edge reaches 256.
	/// </summary>
	private static TalvoVel.NgSpriteAnimUVDataTable[] castleParts2AnimDataTable = new TalvoVel.NgSpriteAnimUVDataTable[]{
		new TalvoVel.NgSpriteAnimUVDataTable("body", castleParts2AnimData)
	};
	
	public static TalvoVel.NgSpriteAnimUVClip castleParts2AnimClip = new TalvoVel.NgSpriteAnimUVClip(true, castleParts2AnimDataTable);
	
	//==============================================================
    // ボタン
    //==============================================================
	
	private static TalvoVel.NgSpriteAnimScaleData[] btnAnimData = new TalvoVel.NgSpriteAnimScaleData[]{
		new TalvoVel.NgSpriteAnimScaleData(1.05f, 0.01f),
		new TalvoVel.NgSpriteAnimScaleData(1.1f, 0.01f),
		new TalvoVel.NgSpriteAnimScaleData(1.15f, 0.01f),
		new TalvoVel.NgSpriteAnimScaleData(1.2f, 0.01f),
		new TalvoVel.NgSpriteAnimScaleData(1.15f, 0.01f),
		new TalvoVel.NgSpriteAnimScaleData(1.1f, 0.01f),
		new TalvoVel.NgSpriteAnimScaleData(1.05f, 0.01f),
		new TalvoVel.NgSpriteAnimScaleData(1.0f, 0.01f),
	};
	
	/// <summary>
	/// The scale frames climb from 1.05 to 1.2 in steps of 0.05 and then come back down to 1.0, so
	/// the sequence ends at the starting size. The second value is 0.01 for every frame.
	/// </summary>
	private static TalvoVel.NgSpriteAnimScaleDataTable[] btnAnimDataTable = new TalvoVel.NgSpriteAnimScaleDataTable[]{
		new TalvoVel.NgSpriteAnimScaleDataTable("body", btnAnimData)
	};
	
	/// <summary>
	/// Both button managers assign this clip when a touch starts. MenuUIButtonPM also assigns it
	/// again on each long-press interval of an enabled button.
	/// </summary>
	public static TalvoVel.NgSpriteAnimScaleClip btnAnimClip = new TalvoVel.NgSpriteAnimScaleClip(false, btnAnimDataTable);
}
