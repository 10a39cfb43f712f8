/*
 * Loads the scene named in Level on every frame the left mouse button is held. Level is set in the
 * Inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadLvels1 : MonoBehaviour
{
    public string Level = String.Empty;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetMouseButton(0)) Application.LoadLevel(Level);
    }

    public virtual void Main()
    {
    }
}
