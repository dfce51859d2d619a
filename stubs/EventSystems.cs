// Stand-in for Unity's event system (UnityEngine.EventSystems): selection, input modules and pointer handler interfaces; the host delivers pointer events.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour { }

    public class EventSystem : UIBehaviour
    {
        static EventSystem s_Current;
        /// <summary>The one set, else the first active EventSystem of the scene.</summary>
        public static EventSystem current { get { return s_Current ? s_Current : (s_Current = FindObjectOfType<EventSystem>()); } set { s_Current = value; } }
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
    }

    public abstract class BaseInputModule : UIBehaviour { }

    public abstract class PointerInputModule : BaseInputModule
    {
        /// <summary>The pointers' last events by id (the host may fill it).</summary>
        public readonly Dictionary<int, PointerEventData> pointerData = new Dictionary<int, PointerEventData>();
        protected PointerEventData GetLastPointerEventData(int id) { PointerEventData d; pointerData.TryGetValue(id, out d); return d; }
    }

    public class StandaloneInputModule : PointerInputModule { }

    public class BaseEventData { public BaseEventData(EventSystem eventSystem) { } }
    public class PointerEventData : BaseEventData
    {
        public GameObject pointerEnter;
        public Vector2 position;
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
}
