/*
 * Moves this object in LateUpdate to trail target. It eases its yaw and height toward the
 * target's, places itself distance units behind the target along the eased heading, and then looks
 * at it.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class SmoothFollow : MonoBehaviour
{
    public virtual void LateUpdate()
    {
        if (!target) return;
        var wantedRotationAngle = target.eulerAngles.y;
        var wantedHeight = target.position.y + height;
        var currentRotationAngle = transform.eulerAngles.y;
        var currentHeight = transform.position.y;
        var deltaTime = Time.deltaTime;
        // The factors scale with deltaTime, so with damping 1 at 60 fps about 1/60 of the
        // remaining gap closes each frame.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle,
            rotationDamping * deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * deltaTime);
        var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        var position = target.position;
        position -= currentRotation * Vector3.forward * distance;
        // Height is set apart from the offset, and the default of -5 settles the camera below the
        // target.
        position.y = currentHeight;
        transform.position = position;
        transform.LookAt(target);
    }

    public virtual void Main()
    {
    }

    public Transform target;
    public float distance = 20;
    public float height = -5;
    public float heightDamping = 1;
    public float rotationDamping = 1;
}
