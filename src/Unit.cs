using UnityEngine;

/// <summary>
/// A unit standing on a cell; buffs are applied to it and undone.
/// </summary>
public class Unit : MonoBehaviour {
}
