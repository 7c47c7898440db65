// Stand-in for Unity's serializer: the field rules shared by Instantiate, Resources assets and JsonUtility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Serial
    {
        // Value: copied as is (primitives, enums, strings, structs); Shared: an engine class kept by reference.
        internal enum Kind { None, Value, Shared, Object, Event, List, Array, Class }

        static readonly Dictionary<Type, Kind> kinds = new Dictionary<Type, Kind>();
        static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();

        internal static Kind KindOf(Type t)
        {
            if (kinds.TryGetValue(t, out Kind k)) return k;
            bool system = t.Assembly == typeof(object).Assembly || t.Namespace != null && t.Namespace.StartsWith("System");
            bool engine = t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
            bool marked = t.IsDefined(typeof(SerializableAttribute), false) && !system;
            // Unlike Unity, which serializes no array or list whose element is itself an array or
            // list, this stub treats an array or List of arrays or Lists as serializable, because
            // the element check only rejects kinds that are None.
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) k = Kind.Value;
            else if (typeof(Object).IsAssignableFrom(t)) k = Kind.Object;
            else if (typeof(UnityEventBase).IsAssignableFrom(t)) k = t.IsAbstract ? Kind.None : Kind.Event;
            else if (t.IsArray) k = t.GetArrayRank() == 1 && KindOf(t.GetElementType()) != Kind.None ? Kind.Array : Kind.None;
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) k = KindOf(t.GetGenericArguments()[0]) != Kind.None ? Kind.List : Kind.None;
            else if (t.IsValueType) k = marked || engine ? Kind.Value : Kind.None;
            else if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface) k = Kind.None;
            else k = marked ? Kind.Class : engine && !system ? Kind.Shared : Kind.None;
            return kinds[t] = k;
        }

        // Unity's rule: public or [SerializeField]; not static, const, readonly or [NonSerialized]; a serializable type.
        internal static FieldInfo[] Fields(Type type)
        {
            if (fields.TryGetValue(type, out FieldInfo[] found)) return found;
            List<FieldInfo> list = type.BaseType == null ? new List<FieldInfo>() : new List<FieldInfo>(Fields(type.BaseType));
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && KindOf(f.FieldType) != Kind.None)
                    list.Add(f);
            return fields[type] = list.ToArray();
        }

        internal static FieldInfo Field(Type type, string name) => Array.Find(Fields(type), f => f.Name == name);

        internal static object New(Type t)
            => t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);

        // The empty value Unity's serializer gives a null field; null for kinds it leaves null.
        static object Empty(Type t, int depth)
        {
            switch (KindOf(t))
            {
                case Kind.Value: return t == typeof(string) ? "" : null;
                case Kind.Event: return New(t);
                case Kind.List: return Activator.CreateInstance(t);
                case Kind.Array: return Array.CreateInstance(t.GetElementType(), 0);
                // This stub stops building nested serializable classes at depth 7, while Unity's
                // serializer allows up to 10 levels before giving up.
                case Kind.Class: return depth < 7 ? FillNulls(New(t), depth + 1) : null;
                default: return null;
            }
        }

        internal static object FillNulls(object target, int depth = 0)
        {
            foreach (FieldInfo f in Fields(target.GetType()))
            {
                object v = f.GetValue(target);
                if (v == null) f.SetValue(target, Empty(f.FieldType, depth));
                else if (depth < 7 && KindOf(f.FieldType) == Kind.Class) FillNulls(v, depth + 1);
            }
            return target;
        }

        // Deep copy for Instantiate: Objects inside the copied tree are remapped through `map`.
        internal static object Copy(object value, Type type, Dictionary<Object, Object> map, int depth = 0)
        {
            if (value == null) return Empty(type, depth);
            switch (KindOf(type))
            {
                case Kind.Object: return map.TryGetValue((Object)value, out Object clone) ? clone : value;
                case Kind.Event:
                    UnityEventBase e = (UnityEventBase)New(value.GetType());
                    foreach (KeyValuePair<Object, string> p in ((UnityEventBase)value).persistent)
                        e.AddPersistentListener((Object)Copy(p.Key, typeof(Object), map), p.Value);
                    return e;
                case Kind.List:
                case Kind.Array:
                    Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                    IList source = (IList)value;
                    IList copy = type.IsArray ? Array.CreateInstance(element, source.Count) : (IList)Activator.CreateInstance(type);
                    for (int i = 0; i < source.Count; i++)
                    {
                        object item = Copy(source[i], element, map, depth);
                        if (type.IsArray) copy[i] = item; else copy.Add(item);
                    }
                    return copy;
                case Kind.Class:
                    // Copies are cut off at the same depth of 7, where Unity's limit is 10.
                    if (depth >= 7) return null;
                    object target = New(value.GetType());
                    CopyFields(value, target, map, depth + 1);
                    return target;
                default: return value;
            }
        }

        internal static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth = 0)
        {
            foreach (FieldInfo f in Fields(source.GetType())) f.SetValue(target, Copy(f.GetValue(source), f.FieldType, map, depth));
        }

        // JSON → serialized fields by name (a struct's settable properties too; an Object's name); `assets`
        // resolves Object fields (Resources paths or inline objects).
        internal static object Populate(object target, JsonElement json, bool assets)
        {
            Type type = target.GetType();
            foreach (JsonProperty p in json.EnumerateObject())
            {
                FieldInfo f = Field(type, p.Name);
                if (f != null) f.SetValue(target, Read(p.Value, f.FieldType, assets));
                else if (type.IsValueType && type.GetProperty(p.Name) is PropertyInfo prop && prop.CanWrite)
                    prop.SetValue(target, Read(p.Value, prop.PropertyType, assets));
                else if (p.Name == "name" && target is Object o) o.name = p.Value.GetString();
            }
            return target;
        }

        internal static object Read(JsonElement e, Type t, bool assets)
        {
            if (e.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (t == typeof(bool)) return e.ValueKind == JsonValueKind.Number ? e.GetDouble() != 0 : e.GetBoolean();
            if (t.IsEnum)
                return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString()) : Enum.ToObject(t, e.GetInt64());
            if (t.IsPrimitive)
                return System.Convert.ChangeType(e.ValueKind == JsonValueKind.String ? double.Parse(e.GetString(), CultureInfo.InvariantCulture) : e.GetDouble(), t, CultureInfo.InvariantCulture);
            switch (KindOf(t))
            {
                case Kind.Object:
                    if (!assets) return null;
                    if (e.ValueKind == JsonValueKind.String) return Resources.Reference(e.GetString(), t);
                    Object inline = Resources.NewAsset(e.TryGetProperty("$type", out JsonElement n) ? Resources.TypeNamed(n.GetString()) ?? t : t);
                    return inline == null ? null : FillNulls(Populate(inline, e, true));
                case Kind.List:
                case Kind.Array:
                    Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                    IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                    foreach (JsonElement item in e.EnumerateArray()) list.Add(Read(item, element, assets));
                    if (!t.IsArray) return list;
                    Array array = Array.CreateInstance(element, list.Count);
                    list.CopyTo(array, 0);
                    return array;
                case Kind.Event:
                    return New(t);
                default:
                    return e.ValueKind == JsonValueKind.Object ? FillNulls(Populate(New(t), e, assets)) : null;
            }
        }

        internal static void Write(Utf8JsonWriter w, object value, Type t)
        {
            // This stub writes JSON null for every null value. Unity's JsonUtility instead writes
            // an empty string, an empty array or a default object for such fields, and writes a
            // null Object reference as an instanceID of 0.
            if (value == null) { w.WriteNullValue(); return; }
            if (t == typeof(string)) w.WriteStringValue((string)value);
            else if (t == typeof(bool)) w.WriteBooleanValue((bool)value);
            else if (t.IsEnum) w.WriteNumberValue(System.Convert.ToInt64(value));
            else if (t == typeof(float)) w.WriteNumberValue((float)value);
            else if (t == typeof(double)) w.WriteNumberValue((double)value);
            else if (t.IsPrimitive) w.WriteNumberValue(System.Convert.ToInt64(value));
            else if (value is Object o)
            {
                w.WriteStartObject();
                w.WriteNumber("instanceID", o.GetInstanceID());
                w.WriteEndObject();
            }
            else if (value is IList list)
            {
                Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                w.WriteStartArray();
                foreach (object item in list) Write(w, item, element);
                w.WriteEndArray();
            }
            else
            {
                w.WriteStartObject();
                foreach (FieldInfo f in Fields(value.GetType()))
                {
                    w.WritePropertyName(f.Name);
                    Write(w, f.GetValue(value), f.FieldType);
                }
                w.WriteEndObject();
            }
        }

        // Loose conversion for Inspector.Set: numbers, enums, Component <-> GameObject, sequences into lists/arrays.
        internal static object Convert(object value, Type t)
        {
            if (value == null || t.IsInstanceOfType(value)) return value;
            if (t.IsEnum) return value is string s ? Enum.Parse(t, s) : Enum.ToObject(t, value);
            if (t.IsPrimitive && value is IConvertible) return System.Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
            if (t == typeof(GameObject) && value is Component c) return c.gameObject;
            if (typeof(Component).IsAssignableFrom(t) && value is GameObject go) return go.GetComponent(t);
            if ((t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) && value is IEnumerable items && !(value is string))
            {
                Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (object item in items) list.Add(Convert(item, element));
                if (!t.IsArray) return list;
                Array array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            return value;
        }
    }
}
