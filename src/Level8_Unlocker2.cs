/*
 * When a Player-tagged collider enters, stores 8 under SavedLevel8 and logs it. The handler then
 * runs as a coroutine, waits five seconds and loads the MainMenu1 scene.
 */
using System.Collections;
using System;

[Serializable]
public class Level8_Unlocker2 : UnityEngine.MonoBehaviour
{ 
	public virtual System.Collections.IEnumerator OnTriggerEnter2D ( UnityEngine.Collider2D other  ){
		if (other.gameObject.tag == "Player") 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel8",8) ;
			UnityEngine.Debug.Log("SavedLevel = 8") ;
			yield return new UnityEngine.WaitForSeconds(5);
			UnityEngine.Application.LoadLevel("MainMenu1") ;
		}
	}
	
	public virtual void  Main (){
	}
}
