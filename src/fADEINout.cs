/*
 * Start runs as a coroutine that waits nine seconds and then loads the scene named "fb".
 */
using System.Collections;
using System;

[Serializable]
public class fADEINout : UnityEngine.MonoBehaviour
{ 
	public virtual System.Collections.IEnumerator Start (){
		yield return new UnityEngine.WaitForSeconds(9);
		UnityEngine.Application.LoadLevel("fb");
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
