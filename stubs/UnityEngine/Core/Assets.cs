// Stand-in for UnityEngine.ScriptableObject and TextAsset: plain data assets.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            Serial.FillNulls(so);
            return so;
        }
    }

    public class TextAsset : Object
    {
        readonly string content;

        public TextAsset() : this("") { }
        public TextAsset(string text) { content = text; }

        public string text => content;
        public override string ToString() => content;
    }
}
