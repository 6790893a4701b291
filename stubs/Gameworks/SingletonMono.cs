// Stand-in for com.norriria.gameworks SingletonMono<T>: finds the scene's T or creates a kept object holding one.
using UnityEngine;

namespace com.norriria.gameworks
{
    public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = (T)FindObjectOfType(typeof(T));
                    if (instance == null)
                    {
                        GameObject obj = new GameObject(typeof(T).Name);
                        DontDestroyOnLoad(obj);
                        instance = obj.AddComponent<T>();
                    }
                }
                return instance;
            }
        }
    }
}
