/*
 * Plays an animated loading cursor and tracks whether the pointer is over blocking UI.
 * AnimateCursor clears Game.Instance._defaultKursor and starts one coroutine, which cycles through
 * the 16 loadCursors frames until that flag becomes true again. KursorBlock components set the
 * shared kursor._blocked flag on pointer enter and exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Kursor : MonoBehaviour
{
    public bool _blocked;

    public Texture2D mainCursor;
    public Texture2D[] loadCursors = new Texture2D[16];

    public Coroutine corAC;

    public void Start()
    {
        corAC = null;
    }

    public void AnimateCursor()
    {
        Game.Instance._defaultKursor = false;
        // The null check keeps a second call during an animation from starting a parallel
        // coroutine.
        if (corAC == null)
            corAC = StartCoroutine(AnimateCursorCor());
    }

    public IEnumerator AnimateCursorCor()
    {
        int ind = 0;

        while (!Game.Instance._defaultKursor)
        {
            Cursor.SetCursor(loadCursors[ind], Vector2.zero, CursorMode.Auto);

            // Each frame lasts 0.05 s and ind wraps from 15 back to 0, so one full cycle of 16
            // frames takes 0.8 s.
            yield return new WaitForSeconds(0.05f);

            ind++;
            if (ind > 15)
                ind = 0;
            // The loop stops once _defaultKursor is set again; corAC is cleared afterwards, so
            // AnimateCursor can start a new animation after the first run ends.
            if (Game.Instance._defaultKursor)
                break;
        }
        corAC = null;
    }
}

public class KursorBlock : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public void OnPointerEnter(PointerEventData eventData)
    {
        Game.Instance.kursor._blocked = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Game.Instance.kursor._blocked = false;
    }
}
