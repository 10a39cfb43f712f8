/*
 * Destroys this object when a 2D collider named "30,9" enters its trigger, destroying that object
 * as well, or when one named "idel1" enters, destroying only this one.
 */
using System;

[Serializable]
public class AnimationOntrigger : UnityEngine.MonoBehaviour
{ 
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  OnTriggerEnter2D ( UnityEngine.Collider2D obj  ){
		var objectName = obj.gameObject.name;
		if (objectName == "30,9") 
			{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(obj.gameObject);
		}
		if (objectName == "idel1") UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void  Main (){
	}
}
