/*
 * Base for level objects stored as JSON text; the base write returns an empty string and the base
 * read does nothing.
 */
using System;

using UnityEngine;

[Serializable]
public class SerializableLevelObject
{
    [HideInInspector] public string jsonData;

    public virtual string WriteJson() 
    {
        return string.Empty; 
    }

    public virtual void ReadJson(string jsonData)
    {

    }
}
