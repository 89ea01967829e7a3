// Stand-in for the Unity engine's UI, events, pointer events and scene loading, written from what src/ calls.
using System;
using System.Linq;

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        event Action<T0> listeners;

        public void AddListener(Action<T0> call) => listeners += call;

        public void Invoke(T0 arg) => listeners?.Invoke(arg);
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public readonly Events.UnityEvent<float> onValueChanged = new Events.UnityEvent<float>();
        float current;

        public float value
        {
            get => current;
            set
            {
                value = Math.Clamp(value, 0f, 1f);
                if (value == current) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }

    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }

    public interface IDropHandler { void OnDrop(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Scene files are not written: the host builds the named scene's objects.
        public static Action<string> buildScene;

        /// <summary>
        /// Loading is synchronous here: old objects are removed and new ones wake before LoadScene
        /// returns, whereas Unity completes LoadScene in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (var gameObject in Engine.objects.Where(o => !o.kept).ToList()) Engine.Remove(gameObject);
            buildScene(sceneName);
            Engine.Awaken();
        }
    }
}
