/*
 * Rounds x up to the next multiple of align, a power of two.
 */
using UnityEngine;



public class NgMisc
{
	// アライメントの値を計算
	public static int CalcAlignment(int x, int align)
	{
		return (x + (align - 1)) & ~(align - 1);
	}
}
