/*
 * Concrete, serializable UnityEvents with one or two arguments.
 */
using System;
using UnityEngine.Events;

[Serializable]
public class UnityEventT<T> : UnityEvent<T> { }

[Serializable]
public class UnityEventT<T1, T2> : UnityEvent<T1, T2> { }
