/*
 * When a 2D trigger overlaps an object named exactly "30,9", both objects are destroyed; when it
 * overlaps an object named "idel1", only this object is.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationOntrigger1 : MonoBehaviour
{
    public AnimationOntrigger1()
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
        if (objectName == "30,9")
        {
            Destroy(gameObject);
            Destroy(obj.gameObject);
        }
        if (objectName == "idel1") Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
