/*
 * Node contract whose only member yields an integer distance to another node.
 */
using UnityEngine;

public interface IGraphNode
{
	int GetDistance(IGraphNode other);
}
