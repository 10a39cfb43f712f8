/*
 * When a Player-tagged collider enters, stores 2 under SavedLevel2 and logs it. The handler then
 * runs as a coroutine, waits five seconds and loads the MainMenu scene.
 */
using System.Collections;
using System;

[Serializable]
public class Level2_Unlocker : UnityEngine.MonoBehaviour
{ 
	public virtual System.Collections.IEnumerator OnTriggerEnter2D ( UnityEngine.Collider2D other  ){
		if (other.gameObject.tag == "Player") 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel2",2) ;
			UnityEngine.Debug.Log("SavedLevel = 2") ;
			yield return new UnityEngine.WaitForSeconds(5);
			UnityEngine.Application.LoadLevel("MainMenu") ;
		}
	}
	
	public virtual void  Main (){
	}
}
