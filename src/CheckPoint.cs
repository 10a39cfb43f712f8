/*
 * When a Player-tagged collider enters, moves the shared spawnPoint to this checkpoint's x, keeps
 * its y and z, and then destroys the checkpoint so it fires once.
 */
using System;

[Serializable]
public class CheckPoint : UnityEngine.MonoBehaviour
{ 
	public UnityEngine.Transform spawnPoint;
	
	public virtual void  OnTriggerEnter2D ( UnityEngine.Collider2D other  ){
		if (other.tag == "Player") 
			{
			spawnPoint.position = new UnityEngine.Vector3(transform.position.x, spawnPoint.position.y, spawnPoint.position.z) ;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
