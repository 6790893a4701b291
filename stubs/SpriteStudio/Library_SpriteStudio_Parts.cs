// Stand-in for SpriteStudio (Library_SpriteStudio): the nested user-data, colour-blend and prefab helpers the game calls.
using UnityEngine;

public static partial class Library_SpriteStudio
{
    public static class Data
    {
        public class AttributeUserData
        {
            public int Number;
            public bool IsNumber { get { return true; } }
        }
    }

    public static class Control
    {
        public class ColorBlendOverwrite
        {
            /// <summary>
            /// SetOverall ignores its arguments here, where SpriteStudio applies the colour blend
            /// to all parts.
            /// </summary>
            public void SetOverall(KindColorOperation KindOperation, ref Color DataColor)
            {
            }
        }
    }

    public static class Miscellaneousness
    {
        public static class Asset
        {
            public static GameObject PrefabInstantiateChild(GameObject InstanceGameObjectParent, GameObject Prefab)
            {
                return Object.Instantiate(Prefab, InstanceGameObjectParent.transform);
            }
        }
    }
}
