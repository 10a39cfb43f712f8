/*
 * Its Start, Update and Main methods are all empty, so it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class showpanel : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
