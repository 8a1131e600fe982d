/*
 * Four offset layouts for a hex grid, pairing even or odd with q or r.
 */
using UnityEngine;

public enum HexGridType
{
	even_q,
	odd_q,
	even_r,
	odd_r
}
