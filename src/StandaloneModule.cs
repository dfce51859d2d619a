/*
 * Exposes the input module's protected lookup of the last pointer event data for a pointer id.
 */
using UnityEngine.EventSystems;

public class StandaloneModule : StandaloneInputModule {
    public PointerEventData GetPointerEventData(int id) {
        return GetLastPointerEventData(id);
    }
}
