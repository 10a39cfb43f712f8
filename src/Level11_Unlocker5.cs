/*
 * When a Player-tagged collider enters, stores 11 under SavedLevel11 and logs it. The handler then
 * runs as a coroutine, waits five seconds and loads the CREDITS scene.
 */
using System.Collections;
using System;

[Serializable]
public class Level11_Unlocker5 : UnityEngine.MonoBehaviour
{ 
	public virtual System.Collections.IEnumerator OnTriggerEnter2D ( UnityEngine.Collider2D other  ){
		if (other.gameObject.tag == "Player") 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel11",11) ;
			UnityEngine.Debug.Log("SavedLevel = 11") ;
			yield return new UnityEngine.WaitForSeconds(5);
			UnityEngine.Application.LoadLevel("CREDITS") ;
		}
	}
	
	public virtual void  Main (){
	}
}
