/*
 * Runs a level-select menu for levels one to six. Each frame, Update uses the levelReachedN values
 * to show each level's unlocked or locked GUITexture and to switch its click object on or off. On
 * a left click it then casts a ray from the main camera and loads the scene that matches the hit
 * object's name. Main fills levelReached1 to levelReached6 from the SavedLevelN PlayerPrefs keys.
 * Level N+1 opens when levelReachedN equals N, and level one is open in both handled states.
 */
using System;

[Serializable]
public class MenuLevelLock : UnityEngine.MonoBehaviour
{ 
	public UnityEngine.GUITexture level1Unlocked;
	
	public UnityEngine.GUITexture level1Locked;
	
	public UnityEngine.GUITexture level2Unlocked;
	
	public UnityEngine.GUITexture level2Locked;
	
	public UnityEngine.GUITexture level3Unlocked;
	
	public UnityEngine.GUITexture level3Locked;
	
	public UnityEngine.GUITexture level4Unlocked;
	
	public UnityEngine.GUITexture level4Locked;
	
	public UnityEngine.GUITexture level5Unlocked;
	
	public UnityEngine.GUITexture level5Locked;
	
	public UnityEngine.GUITexture level6Unlocked;
	
	public UnityEngine.GUITexture level6Locked;
	
	/// <summary>
	/// Objects whose 3D colliders are the click targets; their names must match the strings tested
	/// in the raycast block.
	/// </summary>
	public UnityEngine.GameObject level1Collider;
	
	public UnityEngine.GameObject level2Collider;
	
	public UnityEngine.GameObject level3Collider;
	
	public UnityEngine.GameObject level4Collider;
	
	public UnityEngine.GameObject level5Collider;
	
	public UnityEngine.GameObject level6Collider;
	
	/// <summary>
	/// Each field holds a stored SavedLevelN value. Only 0 and N itself are handled; any other
	/// value leaves the last display unchanged.
	/// </summary>
	public int levelReached1;
	
	public int levelReached2;
	
	public int levelReached3;
	
	public int levelReached4;
	
	public int levelReached5;
	
	public int levelReached6;
	
	public virtual void  Update (){
		// SavedLevel1 = 1 opens level two alongside level one. A value of 0, which is also what
		// GetInt returns for a missing key, keeps level one open and level two locked.
		if (levelReached1 == 1) 
			{
			level1Unlocked.enabled = true;
			level1Locked.enabled = false;
			// Turning the whole object off also takes its collider out of raycasts, so a locked
			// level cannot be clicked.
			level1Collider.active = true;
			level2Unlocked.enabled = true;
			level2Locked.enabled = false;
			level2Collider.active = true;
		}
		else
		{
			if (levelReached1 == 0) 
				{
				level1Unlocked.enabled = true;
				level1Locked.enabled = false;
				level1Collider.active = true;
				level2Unlocked.enabled = false;
				level2Locked.enabled = true;
				level2Collider.active = false;
			}
		}
		// Each later block follows the same rule: for example, levelReached3 = 3 shows
		// level4Unlocked and enables level4Collider, while 0 locks level four.
		if (levelReached2 == 2) 
			{
			level3Unlocked.enabled = true;
			level3Locked.enabled = false;
			level3Collider.active = true;
		}
		else
		{
			if (levelReached2 == 0) 
				{
				level3Unlocked.enabled = false;
				level3Locked.enabled = true;
				level3Collider.active = false;
			}
		}
		if (levelReached3 == 3) 
			{
			level4Unlocked.enabled = true;
			level4Locked.enabled = false;
			level4Collider.active = true;
		}
		else
		{
			if (levelReached3 == 0) 
				{
				level4Unlocked.enabled = false;
				level4Locked.enabled = true;
				level4Collider.active = false;
			}
		}
		if (levelReached4 == 4) 
			{
			level5Unlocked.enabled = true;
			level5Locked.enabled = false;
			level5Collider.active = true;
		}
		else
		{
			if (levelReached4 == 0) 
				{
				level5Unlocked.enabled = false;
				level5Locked.enabled = true;
				level5Collider.active = false;
			}
		}
		if (levelReached5 == 5) 
			{
			level6Unlocked.enabled = true;
			level6Locked.enabled = false;
			level6Collider.active = true;
		}
		else
		{
			if (levelReached5 == 0) 
				{
				level6Unlocked.enabled = false;
				level6Locked.enabled = true;
				level6Collider.active = false;
			}
		}
		// GetMouseButtonDown is true only on the frame the left button goes down, so each click
		// casts one ray.
		if (UnityEngine.Input.GetMouseButtonDown(0)) 
			{
			var ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition)  ;
			UnityEngine.RaycastHit hit;
			// The 3D physics ray reaches at most 20 units and can hit only 3D colliders.
			if (UnityEngine.Physics.Raycast(ray,out hit,20)) 
				{
				// The scene is chosen by the hit object's name, so a renamed collider object loads
				// nothing.
				if (hit.collider.name == "Level1Collider") UnityEngine.Application.LoadLevel("level1") ;
				if (hit.collider.name == "Level2Collider") UnityEngine.Application.LoadLevel("level2") ;
				if (hit.collider.name == "Level3Collider") UnityEngine.Application.LoadLevel("level3") ;
				if (hit.collider.name == "Level4Collider") UnityEngine.Application.LoadLevel("level4") ;
				if (hit.collider.name == "Level5Collider") UnityEngine.Application.LoadLevel("level5") ;
				if (hit.collider.name == "Level6Collider") UnityEngine.Application.LoadLevel("level6") ;
			}
		}
	}
	
	public virtual void  Main (){
		// A key that was never written reads as 0 here, so a fresh save shows only level one open.
		levelReached1 = UnityEngine.PlayerPrefs.GetInt("SavedLevel1") ;
		levelReached2 = UnityEngine.PlayerPrefs.GetInt("SavedLevel2") ;
		levelReached3 = UnityEngine.PlayerPrefs.GetInt("SavedLevel3") ;
		levelReached4 = UnityEngine.PlayerPrefs.GetInt("SavedLevel4") ;
		levelReached5 = UnityEngine.PlayerPrefs.GetInt("SavedLevel5") ;
		levelReached6 = UnityEngine.PlayerPrefs.GetInt("SavedLevel6") ;
	}
}
