/*
 * Runs the second level-select page, for levels seven to eleven. Each frame, Update uses
 * levelReached6 to levelReached10 to show each level's unlocked or locked GUITexture and to
 * activate or deactivate its click object. On a left click it then casts a ray from the main
 * camera and loads a scene chosen by the hit object's name. Main copies SavedLevel6 to
 * SavedLevel11 from PlayerPrefs into the levelReached fields, and level N+1 opens when
 * levelReachedN equals N.
 */
using System;

[Serializable]
public class MenuLevelLock1 : UnityEngine.MonoBehaviour
{ 
	public UnityEngine.GUITexture level7Unlocked;
	
	public UnityEngine.GUITexture level7Locked;
	
	public UnityEngine.GUITexture level8Unlocked;
	
	public UnityEngine.GUITexture level8Locked;
	
	public UnityEngine.GUITexture level9Unlocked;
	
	public UnityEngine.GUITexture level9Locked;
	
	public UnityEngine.GUITexture level10Unlocked;
	
	public UnityEngine.GUITexture level10Locked;
	
	public UnityEngine.GUITexture level11Unlocked;
	
	public UnityEngine.GUITexture level11Locked;
	
	/// <summary>
	/// Objects whose 3D colliders are the click targets; an inactive one cannot be hit, which keeps
	/// locked levels unclickable.
	/// </summary>
	public UnityEngine.GameObject level7Collider;
	
	public UnityEngine.GameObject level8Collider;
	
	public UnityEngine.GameObject level9Collider;
	
	public UnityEngine.GameObject level10Collider;
	
	public UnityEngine.GameObject level11Collider;
	
	public int levelReached6;
	
	public int levelReached7;
	
	public int levelReached8;
	
	public int levelReached9;
	
	public int levelReached10;
	
	public int levelReached11;
	
	public virtual void  Update (){
		// SavedLevel6 = 6 opens level seven. A value of 0, which a missing key also reads as,
		// locks level seven and deactivates its collider; any other value leaves the previous
		// state.
		if (levelReached6 == 6) 
			{
			level7Unlocked.enabled = true;
			level7Locked.enabled = false;
			level7Collider.active = true;
		}
		else
		{
			if (levelReached6 == 0) 
				{
				level7Unlocked.enabled = false;
				level7Locked.enabled = true;
				level7Collider.active = false;
			}
		}
		// The same pattern repeats: for example, levelReached9 = 9 unlocks level ten, and 0 locks
		// it.
		if (levelReached7 == 7) 
			{
			level8Unlocked.enabled = true;
			level8Locked.enabled = false;
			level8Collider.active = true;
		}
		else
		{
			if (levelReached7 == 0) 
				{
				level8Unlocked.enabled = false;
				level8Locked.enabled = true;
				level8Collider.active = false;
			}
		}
		if (levelReached8 == 8) 
			{
			level9Unlocked.enabled = true;
			level9Locked.enabled = false;
			level9Collider.active = true;
		}
		else
		{
			if (levelReached8 == 0) 
				{
				level9Unlocked.enabled = false;
				level9Locked.enabled = true;
				level9Collider.active = false;
			}
		}
		if (levelReached9 == 9) 
			{
			level10Unlocked.enabled = true;
			level10Locked.enabled = false;
			level10Collider.active = true;
		}
		else
		{
			if (levelReached9 == 0) 
				{
				level10Unlocked.enabled = false;
				level10Locked.enabled = true;
				level10Collider.active = false;
			}
		}
		if (levelReached10 == 10) 
			{
			level11Unlocked.enabled = true;
			level11Locked.enabled = false;
			level11Collider.active = true;
		}
		else
		{
			if (levelReached10 == 0) 
				{
				level11Unlocked.enabled = false;
				level11Locked.enabled = true;
				level11Collider.active = false;
			}
		}
		// Only the frame on which the left button goes down casts a ray, limited to 20 units and
		// to 3D colliders.
		if (UnityEngine.Input.GetMouseButtonDown(0)) 
			{
			var ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition)  ;
			UnityEngine.RaycastHit hit;
			if (UnityEngine.Physics.Raycast(ray,out hit,20)) 
				{
				// The scene to load depends only on the hit object's name string, not on which
				// field references it.
				if (hit.collider.name == "Level7Collider") UnityEngine.Application.LoadLevel("level7") ;
				if (hit.collider.name == "Level8Collider") UnityEngine.Application.LoadLevel("level8") ;
				if (hit.collider.name == "Level9Collider") UnityEngine.Application.LoadLevel("level9") ;
				if (hit.collider.name == "Level4Collider") UnityEngine.Application.LoadLevel("level10") ;
				if (hit.collider.name == "Level5Collider") UnityEngine.Application.LoadLevel("level11") ;
			}
		}
	}
	
	public virtual void  Main (){
		// Each missing key reads as 0, which takes the locked branch for that level.
		levelReached6 = UnityEngine.PlayerPrefs.GetInt("SavedLevel6") ;
		levelReached7 = UnityEngine.PlayerPrefs.GetInt("SavedLevel7") ;
		levelReached8 = UnityEngine.PlayerPrefs.GetInt("SavedLevel8") ;
		levelReached9 = UnityEngine.PlayerPrefs.GetInt("SavedLevel9") ;
		levelReached10 = UnityEngine.PlayerPrefs.GetInt("SavedLevel10") ;
		levelReached11 = UnityEngine.PlayerPrefs.GetInt("SavedLevel11") ;
	}
}
