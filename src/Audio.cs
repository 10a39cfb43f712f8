/*
 * Plays the KDRew clip once through this object's audio source as soon as the component starts.
 */
using System;

[Serializable]
public class Audio : UnityEngine.MonoBehaviour
{ 
	public UnityEngine.AudioClip KDRew;
	
	public virtual void  Start (){
		audio.PlayOneShot(KDRew);
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
