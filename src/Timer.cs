/*
 * Accumulates elapsed seconds by adding the frame's delta time on each Increment.
 */
using UnityEngine;

public class Timer {

	public float time;
	
	public Timer()
	{
		time = 0;
	}
	
	public void Increment()
	{
		time += Time.deltaTime;
	}
}
