// Stand-in for Unity's UI, EventSystems and Analytics packages: plain own code with the members that
// src/ calls. Nothing is drawn; the host reads the values.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class RawImage : Behaviour { }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>No pointer is over the UI and nothing is selected: touches reach the game.</summary>
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();
        public GameObject currentSelectedGameObject => null;
        public bool IsPointerOverGameObject(int pointerId) => false;
    }
}

namespace UnityEngine.Analytics
{
    /// <summary>Writes each event and its parameters to the log.</summary>
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Debug.Log($"Analytics {customEventName}: " + string.Join(", ", eventData.Select(p => $"{p.Key.Trim()}={p.Value}")));
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>The Unity ad service is not rebuilt: showing an ad only logs it.</summary>
    public static class Advertisement
    {
        public static void Show() => Debug.Log("Unity ad: nothing shown");
    }
}
