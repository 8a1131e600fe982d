/*
 * Contract that takes a list of cells and returns the list of spawned units.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IUnitGenerator
{
	List<Unit> SpawnUnits(List<Cell> cells);
}
