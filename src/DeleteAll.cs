/*
 * Deletes every saved PlayerPrefs key once on start, including the TotalScore that ScoreSystem1
 * writes.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteAll : MonoBehaviour
{
    public virtual void Start()
    {
        PlayerPrefs.DeleteAll();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
