// Stand-in for UnbiasedTime: a self-creating singleton whose clock is the local clock.
using System;
using UnityEngine;

public class UnbiasedTime : MonoBehaviour
{
    private static UnbiasedTime instance;

    public static UnbiasedTime Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("UnbiasedTime");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<UnbiasedTime>();
            }
            return instance;
        }
    }

    public DateTime Now()
    {
        return DateTime.Now;
    }
}
