/*
 * Plays the Animator state "windds" whenever any 2D collider enters this object's trigger,
 * whatever its tag or name.
 */
using System;

[Serializable]
public class Aniim : UnityEngine.MonoBehaviour
{ 
	internal UnityEngine.Animator anim;
	
	public virtual void  Start (){
		anim = (UnityEngine.Animator)(gameObject.GetComponent("Animator"));
	}
	
	public virtual void  OnTriggerEnter2D ( UnityEngine.Collider2D other  ){
		anim.Play("windds");
	}
	
	public virtual void  Main (){
	}
}
