/*
 * LoadLevel loads the scene whose name is stored in the Level field; nothing here runs it
 * automatically.
 */
using System;

[Serializable]
public class LoadLvels : UnityEngine.MonoBehaviour
{ 
	public string Level;
	public LoadLvels (){
		Level = "";
	}
	
	public virtual void  Start (){
	}
	
	public virtual void  LoadLevel (){
		UnityEngine.Application.LoadLevel(Level);
	}
	
	public virtual void  Main (){
	}
}
