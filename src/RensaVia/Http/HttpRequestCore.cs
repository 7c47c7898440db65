/*
 * Runs GET and POST requests as coroutines on one scene component and passes each finished
 * UnityWebRequest to a callback. Instance finds the component in the scene and returns null when
 * none exists. The public methods start a request only when a callback is given. Each coroutine
 * waits until the request completes, errors included, and then hands it to the callback, which
 * reads the result and any error itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

namespace RensaVia.Http
{
    public class HttpRequestCore : MonoBehaviour
    {
        private static HttpRequestCore instance = null;
        public static HttpRequestCore Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = (HttpRequestCore)FindObjectOfType(typeof(HttpRequestCore));
                }

                return instance;
            }
        }

        /// <summary>
        /// A null action means the request is never sent, not just that its result is dropped.
        /// </summary>
        public void HTTPGET(string URL, System.Action<UnityWebRequest> action)
        {
            if (action != null)
            {
                // The coroutine belongs to this component, so deactivating or destroying its
                // GameObject stops it and the callback never runs.
                StartCoroutine(GET_CALL(URL, action));
            }
        }

        public void HTTPPOST(string URL, List<IMultipartFormSection> formData, System.Action<UnityWebRequest> action)
        {
            if (action != null)
            {
                StartCoroutine(POST_CALL(URL, formData, action));
            }
        }

        /// <summary>
        /// Overload for a WWWForm body; the one above sends a list of multipart form sections.
        /// </summary>
        public void HTTPPOST(string URL, WWWForm formData, System.Action<UnityWebRequest> action)
        {
            if (action != null)
            {
                StartCoroutine(POST_CALL(URL, formData, action));
            }
        }

        /// <summary>
        /// The callback runs after completion whether or not the request failed; callers check
        /// error themselves, as OnGetResponse does.
        /// </summary>
        IEnumerator GET_CALL(string URL, System.Action<UnityWebRequest> action)
        {
            UnityWebRequest w = UnityWebRequest.Get(URL);
            yield return w.SendWebRequest();
            action(w);
        }

        IEnumerator POST_CALL(string URL, List<IMultipartFormSection> formData, System.Action<UnityWebRequest> action)
        {
            UnityWebRequest www = UnityWebRequest.Post(URL, formData);
            yield return www.SendWebRequest();
            action(www);
        }

        IEnumerator POST_CALL(string URL, WWWForm formData, System.Action<UnityWebRequest> action)
        {
            UnityWebRequest www = UnityWebRequest.Post(URL, formData);
            yield return www.SendWebRequest();
            action(www);
        }
    }

    /// <summary>
    /// Serializable so a UnityEvent carrying a RewardResponse can be set up in the Inspector.
    /// </summary>
    [System.Serializable]
    public class OnRewardResponse : UnityEvent<RewardResponse> { }
}
