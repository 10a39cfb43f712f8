using System;

/// <summary>
/// Moves back and forth along x, or along y when Vert is set, between the start position and the
/// start plus maxAmount.
/// </summary>
[Serializable]
public class MovingPlatform : UnityEngine.MonoBehaviour
{ 
	private float Xpos;
	
	private float Ypos;
	
	public bool Vert;
	
	public int maxAmount;
	
	public float step;
	
	private bool max;
	
	public virtual void  Start (){
		Xpos = transform.position.x;
		Ypos = transform.position.y;
	}
	
	/// <summary>
	/// Moves step units per frame, so speed depends on frame rate. For example, with start 2,
	/// maxAmount 3 and step 0.5, it turns back at 5 and again at 2.
	/// </summary>
	public virtual void  Update (){
		if (Vert) 
			{
			if (transform.position.y >= (Ypos + maxAmount)) max = true;
			else
			{
				if (transform.position.y <= Ypos) max = false;
			}
		}
		else
		{
			if (transform.position.x >= (Xpos + maxAmount)) max = true;
			else
			{
				if (transform.position.x <= Xpos) max = false;
			}
		}
		if (Vert) 
			{
			if (!max) 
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
			if (!max) 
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
