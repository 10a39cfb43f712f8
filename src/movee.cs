/*
 * Moves the character right at a fixed 8 units per second and makes it jump from an on-screen
 * button that is held down. The jump flag is cleared when it takes off and set again only when it
 * touches an object tagged Ground.
 */
using System;
using UnityEngine;

[Serializable]
public class movee : MonoBehaviour
{
    public float Speed = 10;
    public int speed = 8;
    public bool jump = true;
    public int jumpspeed = 15;
    public float jumptimer;
    public Animator anim;
    public Texture btnTexture;

    public virtual void Start()
    {
        anim = (Animator) GetComponent(typeof(Animator));
    }

    public virtual void Update()
    {
        transform.Translate(new Vector3(8, 0, 0)*Time.deltaTime);
        anim.SetFloat("Speed", 0.1f);
    }

    public virtual void OnGUI()
    {
        // RepeatButton stays true on every GUI event while it is held, so only the jump flag
        // limits it to one jump per landing. The button is a 120 by 100 box in the bottom-right
        // corner.
        if (GUI.RepeatButton(new Rect(Screen.width - 120, Screen.height - 100, 120, 100), btnTexture))
        {
            anim.SetFloat("Speed", 0.001f);
            if (jump)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, jumpspeed);
                jump = false;
            }
        }
    }

    public virtual void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ground") jump = true;
    }

    public virtual void Main()
    {
    }
}
