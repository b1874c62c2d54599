// Stand-in for the scene data Unity would give a new component: its null serialized fields get blank objects.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    internal static class SceneFill
    {
        /// <summary>Each null serialized field of c: a Component/GameObject gets a blank child named after the field
        /// (a game MonoBehaviour: the one alive in the scene if any), another engine Object a blank instance,
        /// an array/list an empty one, a string "", a serializable class a new instance; inside serializable classes
        /// (new or already there) the same for their own strings, arrays, lists and classes (FillFields).</summary>
        public static void Fill(Component c)
        {
            foreach (FieldInfo f in SerializationRules.SerializedFields(c.GetType()))
            {
                object current = f.GetValue(c);
                if (current is Object o ? (object)o != null : current != null) { FillNested(current, 1); continue; }
                object value = BlankFor(c, f.FieldType, f.Name);
                if (value != null) f.SetValue(c, value);
                FillNested(value, 1);
            }
        }

        /// <summary>As Unity's serializer leaves no serialized string, array, list or serializable class null: each null
        /// one among obj's serialized fields gets "", an empty array/list or a new instance, and serializable classes
        /// (also inside arrays and lists) are filled the same way, down to Unity's depth limit of 10 (so cycles end).
        /// Engine Object and value-type fields are left as they are.</summary>
        public static void FillFields(object obj, int depth)
        {
            if (depth > 10) return;
            foreach (FieldInfo f in SerializationRules.SerializedFields(obj.GetType()))
            {
                Type type = f.FieldType;
                if (type.IsValueType || typeof(Object).IsAssignableFrom(type)) continue;
                object value = f.GetValue(obj);
                if (value == null)
                {
                    if (type == typeof(string)) value = "";
                    else if (type.IsArray) value = Array.CreateInstance(type.GetElementType(), 0);
                    else if (SerializationRules.IsList(type) || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                        value = Activator.CreateInstance(type, true);
                    else continue;
                    f.SetValue(obj, value);
                }
                FillNested(value, depth + 1);
            }
        }

        /// <summary>Fills a serializable class value, or each serializable class item of an array/list.</summary>
        private static void FillNested(object value, int depth)
        {
            if (value == null || value is Object || value is string || depth > 10) return;
            Type t = value.GetType();
            if (t.IsArray || SerializationRules.IsList(t))
            {
                Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                if (e.IsValueType || e == typeof(string) || typeof(Object).IsAssignableFrom(e)) return;
                foreach (object item in (IList)value) FillNested(item, depth + 1);
                return;
            }
            if (!t.IsValueType && SerializationRules.IsSerializableType(t)) FillFields(value, depth);
        }

        private static object BlankFor(Component owner, Type type, string fieldName)
        {
            if (type == typeof(string)) return "";
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            if (SerializationRules.IsList(type)) return Activator.CreateInstance(type);
            if (type.IsValueType) return null;
            if (type == typeof(GameObject)) return NewChild(owner, fieldName);
            if (typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract) return null;
                if (typeof(MonoBehaviour).IsAssignableFrom(type) && !SerializationRules.IsStandIn(type))
                {
                    foreach (Object alive in PlayerLoopRunner.FindObjects(type, true))
                        if (!ReferenceEquals(alive, owner)) return alive;
                    if (type.IsAssignableFrom(owner.GetType())) return null;
                }
                GameObject child = NewChild(owner, fieldName);
                return typeof(Transform).IsAssignableFrom(type) ? child.transform : child.AddComponent(type);
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
                if (typeof(ScriptableObject).IsAssignableFrom(type)) return ScriptableObject.CreateInstance(type);
                Object blank = (Object)Activator.CreateInstance(type, true);
                blank.name = fieldName;
                return blank;
            }
            if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
            return Activator.CreateInstance(type, true);
        }

        private static GameObject NewChild(Component owner, string name)
        {
            GameObject go = new GameObject(name, owner.gameObject.m_IsAsset);
            go.transform.SetParent(owner.transform, false);
            return go;
        }
    }
}
