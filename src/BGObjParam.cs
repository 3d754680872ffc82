/*
 * Holds one fixed table per stage that maps background object types to four-integer rows, and
 * answers lookups by stage number and type. GetUVObj asks GetUVTable for the stage's array, then
 * scans it from the start and hands back the first row whose Type equals the requested type
 * through its ref parameter. The arrays are static, so every caller reads the same rows, and no
 * code here changes them after they are initialised. In every row the first two integers never
 * exceed the third and fourth, and all values lie within 0 to 511.
 */
using UnityEngine;
using System;

public class BGObjParam
{
    /// <summary>
    /// Stage 1 rows. This stage has no LAYER_04 entry, so asking for any LAYER_04 type with stage 1
    /// finds no match and GetUVObj returns false.
    /// </summary>
    private static BGObjUV[] tableStage01 =
	{
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,   0, 386, 383, 510),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00,   0, 256, 256,	383),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_01, 256, 256, 511, 383),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00,   0, 128, 127, 255),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_01, 128, 128, 255, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_02, 256, 128, 320, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_03, 320, 128, 448, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_04, 384, 384, 511, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_05, 128,   0, 191, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_06, 192,   0, 255, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00,   0,   0,  64, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01,  64,   0, 127, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_02, 128,   0, 191, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_03, 192,   0, 255, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_04, 256,   0, 319, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_05, 320,   0, 447, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_06, 448,   0, 511, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_07, 448, 128, 511, 255),
    };
	
	/// <summary>
	/// Stage 2 rows. Unlike stage 1 it has a LAYER_04_00 row and runs LAYER_06 up to 06_09.
	/// Example: GetUVObj(2, LAYER_05_02, ref obj) sets obj to the row (448, 128, 511, 192) and
	/// returns true.
	/// </summary>
	private static BGObjUV[] tableStage02 =
	{
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,    0, 384, 383, 511),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00,    0,  64, 223, 127),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_01,  224,  64, 351, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00,    0,   0, 415,  63),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00,  416,   0, 511, 127),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_01,  288, 128, 447, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_02,  448, 128, 511, 192),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_03,  448, 192, 511, 256),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_04,    0, 256, 159, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_05,  224, 256, 287, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_06,  384, 384, 479, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00,  352,  64, 415, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01,    0, 128,  31, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_02,   32, 128,  95, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_03,   96, 128, 159, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_04,  160, 128, 287, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_05,  160, 256, 223, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_06,  288, 256, 351, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_07,  352, 256, 479, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_08,  480, 256, 511, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_09,  480, 384, 511, 511),
    };
	
	/// <summary>
	/// Stage 3 rows. Layers 02, 03 and 04 each have a single row here, so a request such as
	/// LAYER_03_01 for stage 3 returns false even though stages 1 and 2 have that type.
	/// </summary>
	private static BGObjUV[] tableStage03 =
	{
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,    0,   0, 127, 127),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00,  128,   0, 415, 127),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00,    0, 128, 511, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00,    0, 256,  31, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_01,   32, 256,  63, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_02,   64, 256,  95, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_03,  288, 256, 319, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_04,  128, 384, 159, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00,  416,   0, 511, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01,   96, 256, 159, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_02,  160, 256, 223, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_03,  224, 256, 287, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_04,  320, 256, 383, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_05,  384, 256, 447, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_06,  448, 256, 511, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_07,    0, 384,  63, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_08,   64, 384, 127, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_09,  160, 384, 223, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_10,  224, 384, 287, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_11,  288, 384, 351, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_12,  352, 384, 415, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_13,  416, 384, 511, 511),
    };

	/// <summary>
	/// Stage 4 rows. Layers 03, 04 and 05 have several numbered rows, while LAYER_06 has only
	/// 06_00.
	/// </summary>
	private static BGObjUV[] tableStage04 =
	{
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,    0, 256, 287, 383),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00,    0, 384,  63, 511),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_01,   64, 384, 127, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_02,  128, 384, 191, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_03,  192, 384, 255, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_04,  256, 384, 319, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_05,  320, 384, 383, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00,  256,   0, 319, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_01,  320,   0, 351, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_02,  352,   0, 415, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_03,  416,   0, 479, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_04,  480,   0, 511, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00,    0,   0,  31, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_01,   32,   0,  95, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_02,   96,   0, 159, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_03,  160,   0, 255, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_04,  480, 128, 511, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_05,  288, 256, 383, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_06,  384, 256, 447, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_07,  448, 256, 511, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_08,  384, 384, 415, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_09,  416, 384, 479, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_10,  480, 384, 511, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00,    0, 128, 479, 253),
	};

    /// <summary>
    /// Stage 5 rows. Most of its second and fourth values sit one step inside multiples of 128, for
    /// example 1 to 126 and 129 to 254, rather than starting on the multiple.
    /// </summary>
    private static BGObjUV[] tableStage05 =
    {
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,   0, 129, 159, 254),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_01, 160, 129, 287, 254),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_02, 288, 129, 351, 254),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_03, 352, 129, 415, 254),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00, 192, 385, 511, 510),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00,   0,   1, 127, 126),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_01, 128,   1, 287, 126),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_02, 288,   1, 352, 126),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_03, 352,   1, 383, 126),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_04, 384,   1, 415, 126),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_05, 416,   1, 447, 126),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_06, 448,   1, 479, 126),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_07, 480,   1, 511, 126),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00, 416, 129, 511, 254),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_01, 0,   257, 223, 382),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_02, 224, 321, 351, 382),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_03, 0,   385, 191, 510),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00, 224, 257, 287, 318),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01, 288, 257, 351, 318),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_02, 352, 257, 447, 382),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_03, 448, 257, 511, 382),
    };

	/// <summary>
	/// Stage 6 rows. There is no LAYER_02 row at all, so any LAYER_02 request for stage 6 returns
	/// false.
	/// </summary>
	private static BGObjUV[] tableStage06 =
	{
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00, 224, 320, 511, 383),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_01,   0, 128, 127, 255),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_02, 320, 384, 511, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00, 224, 256, 511, 319),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00, 128, 128, 223, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_01, 224, 128, 351, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_02, 352, 128, 447, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_03, 448, 128, 511, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_04,   0, 256,  95, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_05,  96, 256, 223, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00,   0,   0,  63, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01,  64,   0, 127, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_02, 128,   0, 191, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_03, 192,   0, 255, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_04, 256,   0, 319, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_05, 320,   0, 383, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_06, 384,   0, 447, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_07, 448,   0, 511, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_08,   0, 384,  63, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_09,  64, 384, 127, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_10, 128, 384, 255, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_11, 256, 384, 319, 511),
	};

	/// <summary>
	/// Stage 7 rows, with four numbered rows each for layers 02 and 03 and a single LAYER_04 row.
	/// </summary>
	private static BGObjUV[] tableStage07 =
	{
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,    0, 256,  95, 383),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_01,   96, 256, 191, 383),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_02,  320, 256, 383, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_03,    0, 384,  63, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00,    0,   0, 223, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_01,  224,   0, 383, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_02,    0, 128, 159, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_03,  160, 128, 351, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00,   64, 384, 511, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00,  384,   0, 447, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_01,  192, 256, 319, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00,  448,   0, 511, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01,  352, 128, 383, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_02,  384, 128, 479, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_03,  480, 128, 511, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_04,  384, 256, 447, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_05,  448, 256, 511, 383),
    };

    /// <summary>
    /// Stage 8 rows, with LAYER_04 running from 04_00 to 04_06 and one LAYER_05 row.
    /// </summary>
    private static BGObjUV[] tableStage08 =
    {
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,   0,   0, 287, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00,   0, 320, 255, 384),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_01,   0, 384, 287, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00,   0, 128, 127, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_01, 128, 128, 191, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_02, 192, 128, 223, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_03, 384, 256, 511, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_04, 288, 384, 447, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_05, 256, 256, 320, 384),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_06, 320, 256, 384, 384),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00,   0, 256, 255, 319),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00, 288,   0, 383, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01, 384,   0, 479, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_02, 480,   0, 511, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_03, 224, 128, 383, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_04, 384, 128, 511, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_05, 448, 384, 479, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_06, 480, 384, 511, 511),
    };

	/// <summary>
	/// Stage 9 rows. No LAYER_03 type appears, so those requests return false for stage 9.
	/// </summary>
	private static BGObjUV[] tableStage09 =
	{
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,    0, 384, 383, 511),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00,  320, 256, 383, 383),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_01,  384, 256, 447, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_02,  448, 256, 479, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_03,  384, 384, 447, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00,  288, 128, 447, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_01,    0, 256, 191, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_02,  448, 384, 511, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00,    0,   0,  63, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01,   64,   0, 127, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_02,  128,   0, 223, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_03,  224,   0, 319, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_04,  320,   0, 415, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_05,  416,   0, 511, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_06,    0, 128,  31, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_07,   32, 128,  95, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_08,  448, 128, 479, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_09,  480, 128, 511, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_10,  192, 256, 224, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_11,  224, 256, 319, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_12,   95, 127, 191, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_13,  191, 127, 287, 255),
    };

	/// <summary>
	/// Stage 10 rows, with a single row each for layers 03 and 04.
	/// </summary>
	private static BGObjUV[] tableStage10 =
	{
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,  224,   0, 287, 127),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_01,  288,   0, 351, 127),
		new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_02,  352,   0, 415, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_03,  320, 384, 511, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00,    0, 384, 159, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00,    0, 256, 447, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00,   96, 128, 255, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_01,  256, 128, 383, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_02,  448, 256, 511, 383),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_03,  160, 384, 320, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00,  416,   0, 511, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01,    0, 128,  96, 255),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_02,    0,   0,  63, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_03,   64,   0, 127, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_04,  128,   0, 223, 127),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_05,  384, 128, 511, 255),
	};

    /// <summary>
    /// Rows for stage number 99, which GetUVTable reaches through its own case. It is the smallest
    /// table, with one row each for layers 02 to 05 and two for LAYER_06.
    /// </summary>
    private static BGObjUV[] tableStage99 =
    {
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_02_00,    0,   0, 255, 223),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_03_00,    0, 448, 511, 511),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_04_00,    0, 224, 255, 319),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_05_00,    0, 320, 511, 447),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_00,  320,   0, 511, 191),
        new BGObjUV(E_BG_OBJ_TYPE.LAYER_06_01,  320, 192, 447, 319),
    };

    /// <summary>
    /// Returns true and assigns the matching row to obj when the stage has a table and that table
    /// holds the type. Otherwise it returns false and leaves obj exactly as the caller passed it,
    /// so callers should read obj only after a true result. Because the parameter is ref, C#
    /// requires the caller to initialise obj before the call.
    /// </summary>
    public static bool GetUVObj(int stageNo, E_BG_OBJ_TYPE type, ref BGObjUV obj)
    {
        // Any stage number without a case in GetUVTable, such as 0, 11 or 98, yields null here.
        BGObjUV[] table = GetUVTable(stageNo);
        // An unknown stage ends the lookup before any scan, and the result matches that of a
        // missing type.
        if (table == null)
        {
            return false;
        }

        // A linear scan in array order. Only Type is compared, so the position of a row in its
        // table has no effect unless two rows share a type, in which case the later row can never
        // be returned.
        foreach(BGObjUV work in table)
        {
            // Equality on the enum value. Types absent from this stage's table fall through to the
            // final false.
            if (work.Type == type)
            {
                // Assigns the found row to the caller's variable and stops at the first match
                // without checking the rest of the table.
                obj = work;
                return true;
            }
        }

        // Reached when the stage exists but none of its rows has the requested type. The example
        // given for the stage 1 table ends here.
        return false;
    }

    /// <summary>
    /// Maps a stage number to its table. Numbers 1 to 10 and 99 each have an array, and every other
    /// int returns null, which GetUVObj turns into false.
    /// </summary>
    private static BGObjUV[] GetUVTable(int stageNo)
    {
        // Each case returns the shared static array itself, so adding a stage means adding both a
        // table field and a case here.
        switch (stageNo)
        {
            case 1: { return tableStage01; }
            case 2: { return tableStage02; }
            case 3: { return tableStage03; }
            case 4: { return tableStage04; }
            case 5: { return tableStage05; }
            case 6: { return tableStage06; }
            case 7: { return tableStage07; }
            case 8: { return tableStage08; }
            case 9: { return tableStage09; }
            case 10: { return tableStage10; }

            // 99 is matched on its own, so the numbers from 11 to 98 do not reach any table.
            case 99: { return tableStage99; }
        }
        // The fallback for every stage number without a case. GetUVObj depends on this null to
        // report that the stage is unknown.
        return null;
    }
}
