/*
 * When a Player-tagged object enters the 2D trigger, this moves it to dest's position and
 * rotation. If a sound clip is assigned, it plays at dest.
 */
using System;
using UnityEngine;

[Serializable]
public class Spawn1 : MonoBehaviour
{
    public Transform dest;
    public AudioClip sound;

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            other.transform.position = dest.position;
            other.transform.rotation = dest.rotation;
            if (sound) AudioSource.PlayClipAtPoint(sound, dest.position);
        }
    }

    public virtual void Main()
    {
    }
}
