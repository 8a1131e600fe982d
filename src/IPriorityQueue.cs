/*
 * Queue contract where items enter with an integer priority and Count reports size.
 */
using UnityEngine;

public interface IPriorityQueue<T>
{
	int Count {get;}
	void Enqueue(T item,int priority);
	T Dequeue();
}
