using UnityEngine;

/// <summary>
/// A cell of the grid; the grid and unit generators hand cells on.
/// </summary>
public class Cell : MonoBehaviour {
}
