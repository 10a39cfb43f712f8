/*
 * Deletes every PlayerPrefs key, including the SavedLevel and TotalScore values, as soon as this
 * object starts.
 */
using System;

[Serializable]
public class DeleteAllPrefs : UnityEngine.MonoBehaviour
{ 
	public string Attention;
	public DeleteAllPrefs (){
		Attention = "";
	}
	
	public virtual void  Start (){
		UnityEngine.PlayerPrefs.DeleteAll() ;
	}
	
	public virtual void  Main (){
	}
}
