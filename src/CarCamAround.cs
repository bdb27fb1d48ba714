/*
 * Orbits the camera around target after each frame's movement. The yaw angle sweeps steadily from
 * -45 degrees, and the height eases toward 1.25. The position eases toward a point distance units
 * behind target along that yaw.
 */
using System;
using UnityEngine;

[Serializable]
public partial class CarCamAround : MonoBehaviour
{
    public Transform target;
    public float distance, heightDamping, rotationDamping;
    private Vector3 lastPos, currentVelocity;
    private float rot, wantedRotationAngle;

    public CarCamAround() {
        distance = 5f;
        heightDamping = 2f;
        rotationDamping = 3f;
        lastPos = Vector3.zero;
        currentVelocity = Vector3.zero;
    }

    public virtual void LateUpdate()
    {
        if (target == null)
        {
            return;
        }

        Vector3 speed = (target.position - lastPos) / Time.deltaTime;
        speed.y = 0;
        lastPos = target.position;

        rot += Time.deltaTime;
        // Yaw falls 30 degrees per second of accumulated time, so after 3 seconds it is -45 - 90 =
        // -135.
        wantedRotationAngle = -45 - rot * 30;

        float wantedHeight = 1.25f;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        currentRotationAngle = wantedRotationAngle;
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        Vector3 pos = target.position;
        pos -= currentRotation * Vector3.forward * distance;
        pos.y = currentHeight;
        // The factor of 10 times deltaTime closes about a sixth of the gap per frame at 60 fps.
        transform.position = Vector3.Lerp(transform.position, pos, Time.deltaTime * 10);

        Vector3 lookPoint = target.position;
        // The camera aims at target's point on the y = 0 plane, so it looks down from its height.
        lookPoint.y = 0;
        transform.LookAt(lookPoint);
    }

    public virtual void Main() { }
}
