/*
 * On any 2D trigger entry, sets the Animator trigger "Trigger", then sets "Trigger1" 0.3 seconds
 * later. Unity runs this IEnumerator handler as a coroutine, and Start must fill anim first.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlayAnimationn1 : MonoBehaviour
{
    public Animator anim;

    public virtual void Start()
    {
        anim = (Animator) GetComponent("Animator");
    }

    public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        anim.SetTrigger("Trigger");
        yield return new WaitForSeconds(0.3f);
        anim.SetTrigger("Trigger1");
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
