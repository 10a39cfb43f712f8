/*
 * Each frame, eases this object toward a point height units up and distance units back in target's
 * local space, then turns it to face target. With lockRotation on, as by default, the local
 * rotation is reset to zero, which overrides the turn.
 */
using System;

[Serializable]
public class SmoothFollow2 : UnityEngine.MonoBehaviour
{ 
	public UnityEngine.Transform target;
	
	public int distance;
	
	public int height;
	
	public float damping;
	
	public bool smoothRotation;
	
	public float rotationDamping;
	
	public bool lockRotation;
	public SmoothFollow2 (){
		distance = 10;
		damping = 5.0f;
		rotationDamping = 10.0f;
		lockRotation = true;
	}
	
	public virtual void  Update (){
		var wantedPos = target.TransformPoint(0, height, -distance);
		// The lerp factor is deltaTime times damping; at 60 fps with damping 5, the object closes
		// about 8% of the remaining gap each frame.
		transform.position = UnityEngine.Vector3.Lerp(transform.position, wantedPos, (UnityEngine.Time.deltaTime * damping));
		if (smoothRotation) 
			{
			var wantedRotation = UnityEngine.Quaternion.LookRotation((target.position - transform.position), target.up);
			transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, wantedRotation, (UnityEngine.Time.deltaTime * rotationDamping));
		}
		else
		transform.LookAt(target, target.up);
		if (lockRotation) transform.localRotation = UnityEngine.Quaternion.EulerAngles( 0, 0, 0);
	}
	
	public virtual void  Main (){
	}
}
