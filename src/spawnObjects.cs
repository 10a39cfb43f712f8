/*
 * On start, sets the Rigidbody2D's vertical velocity to speed (5 downward by default), keeps the
 * horizontal velocity, and destroys the object after 3 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class spawnObjects : MonoBehaviour
{
    public int speed = -5;

    public virtual void Start()
    {
        this.rigidbody2D.velocity = new Vector2(this.rigidbody2D.velocity.x, speed);
        Destroy(gameObject, 3);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
