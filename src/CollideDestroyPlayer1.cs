/*
 * Destroys its own object when a 2D trigger is entered by an object whose name, not its tag, is
 * exactly "Player".
 */
using System;
using UnityEngine;

[Serializable]
public class CollideDestroyPlayer1 : MonoBehaviour
{
    public CollideDestroyPlayer1()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter2D(Collider2D obj)
    {
        string objectName = obj.gameObject.name;
        if (objectName == "Player") Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
