/*
 * Spins the object at speed degrees per second, starting from a random fraction of one second's
 * rotation.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Rotate : MonoBehaviour
{
    public Vector3 speed;

    public Rotate() { }

    public virtual void Start() => transform.Rotate(speed * UnityEngine.Random.Range(0f, 1f));

    public virtual void Update() => transform.Rotate(speed * Time.deltaTime);

    public virtual void Main() { }
}
