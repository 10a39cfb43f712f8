/*
 * Adds one to bi each time a Player-tagged collider enters this trigger, and every frame writes
 * "ATTEMPTS: " plus that count to the linked UI text.
 */
using System;

[Serializable]
public class attempts : UnityEngine.MonoBehaviour
{ 
	public int bi;
	
	public UnityEngine.UI.Text attemptsCounter;
	
	public virtual void  OnTriggerEnter2D ( UnityEngine.Collider2D hit  ){
		if (hit.gameObject.tag == "Player") 
			bi++;
	}
	
	public virtual void  Update (){
		attemptsCounter.text = ("ATTEMPTS: " + bi);
	}
	
	public virtual void  Main (){
	}
}
