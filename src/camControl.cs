/*
 * Mouse movement adds 5 degrees per axis unit to yaw and pitch, and pitch is clamped to ±180. The
 * Vertical and Horizontal axes move the object along its own forward and right.
 */
using System;
using UnityEngine;

[Serializable]
public partial class camControl : MonoBehaviour
{
    private float yaw, pitch;

    public virtual void Update()
    {
        yaw += Input.GetAxis("Mouse X") * 5;
        pitch += Input.GetAxis("Mouse Y") * 5;
        pitch = Mathf.Clamp(pitch, -180, 180);
        transform.localRotation = Quaternion.AngleAxis(yaw, Vector3.up);
        // Pitch is applied after yaw, so it tilts about the already turned left axis.
        transform.localRotation = transform.localRotation * Quaternion.AngleAxis(pitch, Vector3.left);
        transform.position = transform.position + transform.forward * Input.GetAxis("Vertical");
        transform.position = transform.position + transform.right * Input.GetAxis("Horizontal");
    }

    public virtual void Main() { }
}
