/*
 * Counts each time a Player-tagged object enters this 2D trigger and shows the count, as
 * "ATTEMPTS: " plus the number, on a UI Text every frame.
 */
using System;
using UnityEngine;using UnityEngine.UI;

[Serializable]
public class attempts1 : MonoBehaviour
{
    public int attempts;
    public Text attemptsCounter;
    
        public virtual void OnTriggerEnter2D(Collider2D hit) {
        if(hit.gameObject.tag == "Player"){
            attempts++;
        }
    }
    
    public virtual void Update(){
        attemptsCounter.text = "ATTEMPTS: " + attempts;
    }
	
	public virtual void Main()
                    {}
}
