/*
 * Effect with a settable duration that can be applied to a unit, undone, or cloned.
 */
using UnityEngine;

public interface Buff
{
	int Duration {get;set;}
	
	void Apply(Unit unit);
	void Undo(Unit unit);
	Buff Clone();
}
