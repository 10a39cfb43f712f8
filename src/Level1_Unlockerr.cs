/*
 * At start, reads TotalScore from PlayerPrefs and unlocks each level whose threshold the score
 * exceeds, by writing SavedLevelN = N and saving. The checks are independent and cumulative, so a
 * high score also sets every lower key. No key is ever cleared here, and a missing TotalScore
 * reads as 0, which unlocks nothing.
 */
using System;

[Serializable]
public class Level1_Unlockerr : UnityEngine.MonoBehaviour
{ 
	public int score;
	
	public virtual void  Start (){
		score = UnityEngine.PlayerPrefs.GetInt("TotalScore");
		// Thresholds are strict: a score of exactly 20 unlocks nothing, while 45 sets SavedLevel1
		// through SavedLevel3.
		if (score > 20) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel1",1) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		if (score > 30) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel2",2) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		if (score > 40) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel3",3) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		if (score > 50) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel4",4) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		if (score > 60) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel5",5) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		if (score > 70) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel6",6) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		if (score > 80) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel7",7) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		if (score > 90) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel8",8) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		// Above 90 the steps widen: 130, 160 and 200 gate the last three levels.
		if (score > 130) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel9",9) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		if (score > 160) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel10",10) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
		if (score > 200) 
			{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel11",11) ;
			UnityEngine.PlayerPrefs.Save() ;
		}
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
