/*
 * Accumulates a timer at speed units per second, reversed when flipDirection is set, and writes it
 * to the material's _EnvTimer every frame.
 */
using System;
using UnityEngine;

[Serializable]
public partial class SetScrollSpeed : MonoBehaviour
{
    public float speed;
    public bool flipDirection;
    private float timer;

    public virtual void Update()
    {
        timer += !flipDirection ? Time.deltaTime * speed : Time.deltaTime * -speed;
        GetComponent<Renderer>().material.SetFloat("_EnvTimer", timer);
    }

    public virtual void Main() { }
}
