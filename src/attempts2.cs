/*
 * Counts Player-tagged entries into this trigger in attempts, and each frame shows the count after
 * "ATTEMPTS: " in the linked UI text.
 */
using System;

[Serializable]
public class attempts2 : UnityEngine.MonoBehaviour
{ 
	public int attempts;
	
	public UnityEngine.UI.Text attemptsCounter;
	
	public virtual void  OnTriggerEnter2D ( UnityEngine.Collider2D hit  ){
		if (hit.gameObject.tag == "Player") 
			attempts++;
	}
	
	public virtual void  Update (){
		attemptsCounter.text = ("ATTEMPTS: " + attempts);
	}
	
	public virtual void  Main (){
	}
}
