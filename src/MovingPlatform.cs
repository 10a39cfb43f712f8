/*
 * Moves the object back and forth by step units each frame, along y when Vert is set and along x
 * otherwise. It travels between its start position and maxAmount units beyond it. reachedMax holds
 * the direction: it becomes true at or past the far end and false again at or below the start.
 */
using System;

[Serializable]
public class MovingPlatform : UnityEngine.MonoBehaviour
{ 
	private float startX;
	
	private float startY;
	
	public bool Vert;
	
	public int maxAmount;
	
	public float step;
	
	private bool reachedMax;
	
	public virtual void  Start (){
		// The start is captured once, so the travel range stays fixed to where the object began.
		startX = transform.position.x;
		startY = transform.position.y;
	}
	
	public virtual void  Update (){
		if (Vert) 
			{
			// The direction is checked before each move, so the object can overshoot either end by
			// up to one step. For example, with start 0, maxAmount 3 and step 2, y goes 0, 2, 4,
			// then 2, 0, then 2 again.
			if (transform.position.y >= (startY + maxAmount)) reachedMax = true;
			else
			{
				if (transform.position.y <= startY) reachedMax = false;
			}
		}
		else
		{
			if (transform.position.x >= (startX + maxAmount)) reachedMax = true;
			else
			{
				if (transform.position.x <= startX) reachedMax = false;
			}
		}
		if (Vert) 
			{
			if (!reachedMax) 
				{
				var pos = transform.position;
				pos.y = transform.position.y + step;
				transform.position = pos;
			}
			else
			{
				var pos = transform.position;
				pos.y = transform.position.y - step;
				transform.position = pos;
			}
		}
		else
		{
			if (!reachedMax) 
				{
				var pos = transform.position;
				pos.x = transform.position.x + step;
				transform.position = pos;
			}
			else
			{
				var pos = transform.position;
				pos.x = transform.position.x - step;
				transform.position = pos;
			}
		}
	}
	
	public virtual void  Main (){
	}
}
