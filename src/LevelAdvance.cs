/*
 * Loads the scene named in Level as soon as a Player-tagged collider enters this trigger; Level
 * stays empty until it is assigned.
 */
using System;

[Serializable]
public class LevelAdvance : UnityEngine.MonoBehaviour
{ 
	public string Level;
	public LevelAdvance (){
		Level = "";
	}
	
	public virtual void  OnTriggerEnter2D ( UnityEngine.Collider2D other  ){
		if (other.tag == "Player") 
			UnityEngine.Application.LoadLevel(Level);
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
