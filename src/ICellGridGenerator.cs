/*
 * Contract for producing a grid as a list of cells, taking no arguments.
 */
using UnityEngine;
using System.Collections.Generic;

public interface ICellGridGenerator
{
	List<Cell> GenerateGrid();
}
