// Plain stand-in for the Unity engine and its post-processing stack: only what the plug-in calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // Unlike Unity, a public Awake is never called here.
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }
}

namespace UnityEngine.PostProcessing
{
    public class PostProcessingBehaviour : MonoBehaviour
    {
        public PostProcessingProfile profile;
    }

    public class PostProcessingProfile : Object
    {
        public BloomModel bloom = new BloomModel();
    }

    public class BloomModel
    {
        /// <summary>
        /// Starts zeroed, unlike Unity's default bloom settings.
        /// </summary>
        public Settings settings { get; set; }

        public struct Settings
        {
            public LensDirtSettings lensDirt;
        }

        public struct LensDirtSettings
        {
            public float intensity;
        }
    }
}
