/*
 * Each Update starts a coroutine that waits Seconds seconds, 10 unless changed, and then destroys
 * this game object, so removal comes that long after the first frame.
 */
using System.Collections;
using System;

[Serializable]
public class DestroyObjectSceonds : UnityEngine.MonoBehaviour
{ 
	public int Seconds;
	public DestroyObjectSceonds (){
		Seconds = 10;
	}
	
	public virtual void  Update (){
		StartCoroutine(Destroy());
	}
	
	public virtual System.Collections.IEnumerator Destroy (){
		yield return new UnityEngine.WaitForSeconds(Seconds);
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void  Main (){
	}
}
