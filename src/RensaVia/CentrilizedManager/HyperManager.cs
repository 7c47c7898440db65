/*
 * Collects every HyperToolManager in the loaded scenes when its Awake runs, initializes each one,
 * and serves them by type through GetManager. The manager object survives scene loads, but the
 * list is built only in Awake, so managers created later are not in it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RensaVia.CentrilizedManager
{
    public class HyperManager : MonoBehaviour
    {
        static private HyperManager Instance = null;
        private static HyperManager instance
        {
            get
            {
                if (Instance == null)
                {
                    Instance = (HyperManager) FindObjectOfType(typeof(HyperManager));
                }

                return Instance;
            }
        }

        private List<HyperToolManager> _managers;

        void Awake()
        {
            HyperToolManager[] managers = FindObjectsOfType<HyperToolManager>();
            _managers = new List<HyperToolManager>(managers);
            foreach (var manager in _managers)
            {
                manager.Init();
            }

            DontDestroyOnLoad(gameObject);

        }

        /// <summary>
        /// Returns the first registered manager whose type is T or derives from it, typed as the
        /// base class, or null when none matches; an instance must exist and have run Awake,
        /// because _managers is read directly.
        /// </summary>
        public static HyperToolManager GetManager<T>() where T : HyperToolManager
        {
            for (int i = 0; i < instance._managers.Count; i++)
            {
                if (instance._managers[i] is T)
                {
                    try
                    {
                        return instance._managers[i] as T;
                    }
                    catch
                    {
                        return null;
                    }

                }
            }
            return null;
        }
    }

    /// <summary>
    /// Base type found by HyperManager, which calls Init on each instance from its Awake.
    /// </summary>
    public abstract class HyperToolManager : MonoBehaviour
    {
        public abstract void Init();
    }



}
