/*
 * Works as a sprite button. Hovering shows Button_Down, leaving shows Button, and clicking loads
 * the scene named "stage". Unity sends these mouse events only to objects with a collider.
 */
using System;
using UnityEngine;

[Serializable]
public class play1 : MonoBehaviour
{
    public Sprite Button;
    public Sprite Button_Down;

    public virtual void OnMouseEnter()
    {
        ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = Button_Down;
    }

    public virtual void OnMouseExit()
    {
        ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = Button;
    }

    public virtual void OnMouseDown()
    {
        Application.LoadLevel("stage");
    }

    public virtual void Main()
    {
    }
}
