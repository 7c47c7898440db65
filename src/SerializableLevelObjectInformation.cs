/*
 * Serializable pair of a property name and a MonoBehaviour reference.
 */
using System;

using UnityEngine;

[Serializable]
public class SerializableLevelObjectInformation
{
    public string propertyName;
    public MonoBehaviour monoBehaviour;
}
