/*
 * When any collider enters this trigger, destroys that collider's object and spawns a new Player
 * instance at spawnPoint with no rotation. It then points the main camera's SmoothFollow2 at the
 * new instance so the camera keeps following it.
 */
using System;

[Serializable]
public class PlayerRespawn : UnityEngine.MonoBehaviour
{ 
	public UnityEngine.GameObject Player;
	
	public UnityEngine.Transform spawnPoint;
	
	public virtual void  OnTriggerEnter2D ( UnityEngine.Collider2D other  ){
		UnityEngine.Object.Destroy(other.gameObject);
		UnityEngine.GameObject newPlayer = (UnityEngine.GameObject)(UnityEngine.Object.Instantiate(Player, spawnPoint.position, UnityEngine.Quaternion.identity));
		var cameraFollow = (SmoothFollow2)(UnityEngine.Camera.main.GetComponent(typeof(SmoothFollow2) ));
		cameraFollow.target = newPlayer.transform;
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
