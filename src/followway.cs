/*
 * Holds a trigger Transform reference; its Start, Update and Main bodies are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class followway : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform trigger;

    public virtual void Start() {}

    public virtual void Update() {}

    public virtual void Main() {}
}
