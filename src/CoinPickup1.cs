/*
 * Adds 10 to the shared static score in ScoreSystem1 each time an object tagged Player enters this
 * trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinPickup1 : MonoBehaviour
{
    public CoinPickup1()
    {
    }

    public virtual void OnTriggerEnter2D(Collider2D info)
    {
        if (info.tag == "Player") ScoreSystem1.myScore += 10;
    }

    public virtual void Main()
    {
    }
}
