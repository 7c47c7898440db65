/*
 * Starts Firebase analytics through a serialized FirebaseAnalitycsManager during Init, and hands
 * that manager out only after it reports itself initialized.
 */
using UnityEngine;

namespace RensaVia.CentrilizedManager
{
    public class ToolAnalitycsManager : HyperToolManager
    {
        [SerializeField]
        private FirebaseAnalitycsManager firAnalytics;

        /// <summary>
        /// Returns null until Initialized is true, so callers must null-check before logging.
        /// </summary>
        public FirebaseAnalitycsManager FirAnalytics
        {
            get
            {
                if (firAnalytics != null && firAnalytics.Initialized)
                {
                    return firAnalytics;
                }
                return null;
            }
        }

        public override void Init()
        {
            if (firAnalytics != null)
            {
                firAnalytics.InitAnalytics();
            }
        }
    }
}
