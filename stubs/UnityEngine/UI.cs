// Stand-in for UnityEngine: the UI components, the event system, and the web request namespace
// that the scripts name.
namespace UnityEngine.UI
{
    public class Toggle : Component
    {
        public bool interactable = true;
        public bool isOn;
    }

    public class Text : Component
    {
        public Color color = new Color(0, 0, 0);
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Component
    {
        // The last one added, as Unity's current is the last one enabled
        public static EventSystem current;

        // Set by the host: whether its pointer is over UI
        public bool pointerOverUI;

        public EventSystem() { current = this; }

        public bool IsPointerOverGameObject() => pointerOverUI;
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
    }
}
