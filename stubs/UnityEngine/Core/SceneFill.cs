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
        /// an array/list an empty one, a string "", a serializable class a new instance.</summary>
        public static void Fill(Component c)
        {
            foreach (FieldInfo f in SerializationRules.SerializedFields(c.GetType()))
            {
                object current = f.GetValue(c);
                if (current is Object o ? (object)o != null : current != null) continue;
                object value = BlankFor(c, f.FieldType, f.Name);
                if (value != null) f.SetValue(c, value);
            }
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
