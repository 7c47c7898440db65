// Stand-in for Unity's message dispatch: methods found by name along the class chain, private ones included.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Simulation;

namespace UnityEngine
{
    internal static class Messages
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        // The most-derived declaration with that name and parameter count (virtual calls reach overrides).
        internal static MethodInfo Find(Type type, string name, int argCount)
        {
            if (cache.TryGetValue((type, name, argCount), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition) { found = m; break; }
            return cache[(type, name, argCount)] = found;
        }

        // Calls the message if the object has it (falling back to a parameterless one); exceptions are logged.
        internal static bool Send(Component target, string name, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), name, args.Length);
            if (m == null && args.Length > 0) { m = Find(target.GetType(), name, 0); args = null; }
            if (m == null) return false;
            try
            {
                object result = m.Invoke(target, args);
                if (result is System.Collections.IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Engine.LogException(e.InnerException); }
            return true;
        }
    }
}
