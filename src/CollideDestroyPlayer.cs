/*
 * When an object named "plaier" enters this trigger, both that object and this one are destroyed;
 * any other name is ignored.
 */
using System;

[Serializable]
public class CollideDestroyPlayer : UnityEngine.MonoBehaviour
{ 
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  OnTriggerEnter2D ( UnityEngine.Collider2D obj  ){
		var objectName = obj.gameObject.name;
		if (objectName == "plaier") 
			{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(obj.gameObject);
		}
	}
	
	public virtual void  Main (){
	}
}
