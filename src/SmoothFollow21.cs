/*
 * Each frame, eases this object toward a point behind and above target, measured in target's local
 * space. It then aims at target, either smoothly or at once, and lockRotation resets the local
 * rotation to zero afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow21 : MonoBehaviour
{
    public Transform target;
    public int distance = 10;
    public int height;
    public float damping = 5.0f;
    public bool smoothRotation;
    public float rotationDamping = 10.0f;
    public bool lockRotation = true;

    public virtual void Update()
    {
        var wantedPosition = target.TransformPoint(0, height, -distance);
        // Lerp covers a fraction of the remaining gap each frame. For example, at 60 fps with
        // damping 5 the factor is 5/60, about 0.083.
        transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime*damping);
        if (smoothRotation)
        {
            var wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime*rotationDamping);
        }
        else transform.LookAt(target, target.up);
        if (lockRotation) transform.localRotation = Quaternion.EulerAngles(0, 0, 0);
    }

    public virtual void Main()
    {
    }
}
