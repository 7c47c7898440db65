/*
 * Lazy scene singleton: Instance caches the first T found in the scene, or null if none exists.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;
	public static T Instance
	{
		get
		{
			if (Singleton<T>.instance == null)
			{
				Singleton<T>.instance = FindObjectOfType<T>();
			}

			return Singleton<T>.instance;
		}
	}

	/// <summary>
	/// Overrides must call base.Awake so the instance is cached before others read it.
	/// </summary>
	public virtual void Awake()
	{
		Singleton<T>.instance = FindObjectOfType<T>();
	}
}
