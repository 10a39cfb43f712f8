/*
 * When a Player-tagged collider enters, stores 9 under SavedLevel9 and logs it. The handler then
 * runs as a coroutine, waits five seconds and loads the MainMenu1 scene.
 */
using System.Collections;
using System;

[Serializable]
public class Level9_Unlocker3 : UnityEngine.MonoBehaviour
{ 
	public virtual System.Collections.IEnumerator OnTriggerEnter2D ( UnityEngine.Collider2D other  ){
		if (other.gameObject.tag == "Player") 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel9",9) ;
			UnityEngine.Debug.Log("SavedLevel = 9") ;
			yield return new UnityEngine.WaitForSeconds(5);
			UnityEngine.Application.LoadLevel("MainMenu1") ;
		}
	}
	
	public virtual void  Main (){
	}
}
