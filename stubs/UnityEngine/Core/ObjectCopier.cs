// Stand-in for Unity's Object.Instantiate: copies a GameObject with its children, components and their serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class ObjectCopier
    {
        private static readonly object Skip = new object();

        public static Object Copy(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if ((object)source == null)
            {
                Object copy = (Object)CreateInstance(original.GetType());
                map[original] = copy;
                CopyFields(original, copy, map, 0);
                SceneFill.FillFields(copy, 1);
                copy.name = original.name + "(Clone)";
                if (copy is ScriptableObject so) so.Loaded();
                return copy;
            }

            GameObject root = CloneTree(source, map);
            root.name = source.name + "(Clone)";
            root.m_ActiveSelf = false;
            Transform rt = root.transform;
            if (position.HasValue || worldPositionStays || (object)parent == null)
            {
                rt.SetParent(parent, false);
                rt.position = position ?? source.transform.position;
                rt.rotation = rotation ?? source.transform.rotation;
            }
            else rt.SetParent(parent, false);

            foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
                if (pair.Key is Component from && !(from is Transform)) { CopyFields(from, pair.Value, map, 0); SceneFill.FillFields(pair.Value, 1); }

            root.SetActive(source.m_ActiveSelf);
            return map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name, false);
            go.m_ActiveSelf = source.m_ActiveSelf;
            go.layer = source.layer;
            go.tag = source.tag;
            go.hideFlags = source.hideFlags;
            map[source] = go;
            Transform from = source.transform, to = go.transform;
            map[from] = to;
            to.m_LocalPosition = from.m_LocalPosition;
            to.m_LocalRotation = from.m_LocalRotation;
            to.m_LocalScale = from.m_LocalScale;
            if (from is RectTransform rf && to is RectTransform rto) rto.CopyRectFrom(rf);
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component copy = PlayerLoopRunner.AttachNew(go, c.GetType());
                if (c is Behaviour b) ((Behaviour)copy).m_Enabled = b.m_Enabled;
                map[c] = copy;
            }
            foreach (Transform child in from.m_Children)
            {
                if (child.gameObject.m_Destroyed) continue;
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.m_Parent = to;
                to.m_Children.Add(childCopy.transform);
            }
            return go;
        }

        /// <summary>Copies the serialized fields of from into to (all fields for stand-in types), with references
        /// to copied objects pointing at the copies.</summary>
        private static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = from.GetType(); t != null && !SerializationRules.IsEngineBase(t); t = t.BaseType)
            {
                bool standIn = SerializationRules.IsStandIn(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (standIn ? f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType) : !SerializationRules.IsSerialized(f)) continue;
                    object value = CopyValue(f.GetValue(from), map, depth, standIn);
                    if (!ReferenceEquals(value, Skip)) f.SetValue(to, value);
                }
            }
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map, int depth, bool standIn)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out Object copy) ? copy : o;
            Type t = value.GetType();
            if (t.IsValueType || value is string) return value;
            if (depth > 10) return Skip;
            if (t.IsArray || SerializationRules.IsList(t))
            {
                IList src = (IList)value;
                IList dst = t.IsArray ? Array.CreateInstance(t.GetElementType(), src.Count) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < src.Count; i++)
                {
                    object item = CopyValue(src[i], map, depth + 1, standIn);
                    if (ReferenceEquals(item, Skip)) item = src[i];
                    if (t.IsArray) dst[i] = item; else dst.Add(item);
                }
                return dst;
            }
            if (standIn && value is ICollection && t.Namespace == "System.Collections.Generic")
            {
                try { return Activator.CreateInstance(t, value); }
                catch (MissingMethodException) { return value; }
            }
            if (standIn && !SerializationRules.IsStandIn(t) && !SerializationRules.IsSerializableType(t)) return value;
            if (!standIn && !SerializationRules.IsSerializableType(t)) return Skip;
            if (value is Delegate || t.Namespace != null && t.Namespace.StartsWith("System")) return value;
            object result = CreateInstance(t);
            CopyFields(value, result, map, depth + 1);
            return result;
        }

        private static object CreateInstance(Type t)
        {
            return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : RuntimeHelpers.GetUninitializedObject(t);
        }
    }
}
