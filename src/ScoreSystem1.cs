/*
 * Keeps the score in one static int shared by every instance. Each frame it saves the score to
 * PlayerPrefs under TotalScore and draws it as a label near the top centre of the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreSystem1 : MonoBehaviour
{
    public Font f;
    [NonSerialized] public static int myScore;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        PlayerPrefs.SetInt("TotalScore", myScore);
    }

    public virtual void OnGUI()
    {
        GUI.skin.font = f;
        GUI.Label(new Rect(Screen.width/2 - 30, 100, 300, 60), ("Score: " + myScore));
    }

    public virtual void Main()
    {
    }
}
