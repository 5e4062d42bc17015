// Stand-in for the Unity engine's UnityEngine.Object (Unity itself is not rebuilt here): a name,
// Instantiate, which copies a whole hierarchy, and Destroy, which Host carries out at the end of
// the frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, null, copies);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (KeyValuePair<Object, Object> pair in copies)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, copies);
                }
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Host.Destroy((GameObject)obj);
        }

        // Copies the objects, their transforms and empty components first, so that the fields copied
        // afterwards can be pointed at the copies of whatever they referred to inside the hierarchy.
        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.parent = parent;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    copies[component] = copy.AddComponent(component.GetType());
                }
            }
            foreach (Transform child in original.transform)
            {
                CopyTree(child.gameObject, copy.transform, copies);
            }
            return copy;
        }

        static void CopyFields(Object original, Object copy, Dictionary<Object, Object> copies)
        {
            for (Type type = original.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(original);
                    if (value is Object reference && copies.ContainsKey(reference))
                    {
                        value = copies[reference];
                    }
                    field.SetValue(copy, value);
                }
            }
        }
    }
}
