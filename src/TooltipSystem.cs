/*
 * Shows a single tooltip for the current trigger, a public field set from elsewhere; null hides
 * it. Update decides visibility and calls Pointer, which copies the trigger text, sizes the box
 * and toggles it. TooltipPosition then places the box near the mouse while keeping it on screen.
 */
using UnityEngine;

public class TooltipSystem : MonoBehaviour
{
    public TooltipComponent tooltip;
    public TooltipTrigger trigger;

    public bool _showTooltip;

    public void Awake()
    {
        this.tooltip.gameObject.SetActive(false);
    }

    public void Update()
    {
        // Nothing changes while the cursor is hidden, or while the brewing camera is active before
        // brewing has ended.
        if (!Cursor.visible) return;

        if (Game.Instance.brewingCamera.gameObject.activeInHierarchy && !Game.Instance.brewing_screen._brewingEnd) return;

        // Pointer runs before _showTooltip is recomputed, so showing and hiding trail the trigger
        // by one frame.
        Pointer();
        if (trigger != null)
        {
            _showTooltip = true;
            if (this.trigger.gameObject.activeInHierarchy == false)
            {
                _showTooltip = false;
            }
        } else
        {
            _showTooltip = false;
        }

    }

    public void Pointer()
    {
        if (trigger != null)
        {
            this.tooltip.Content.text = trigger.txt;
            // The box is the text's preferred size plus 30 of width and 20 of height.
            this.tooltip.GetComponent<RectTransform>().sizeDelta = new Vector2(tooltip.Content.preferredWidth + 30, tooltip.Content.preferredHeight + 20);
        }

        if (this.tooltip.gameObject.activeInHierarchy && !_showTooltip)
        {
            this.tooltip.gameObject.SetActive(false);
        }
        else if (!this.tooltip.gameObject.activeInHierarchy && _showTooltip)
        {
            this.tooltip.gameObject.SetActive(true);
        }
        TooltipPosition();
    }

    public void TooltipPosition()
    {
        if (!_showTooltip)
        {
            return;
        }
        Vector2 _pos = Input.mousePosition;
        float _x;
        // Shifts the box left so its right edge stays 2 pixels inside the screen.
        if (_pos.x + this.tooltip.GetComponent<RectTransform>().sizeDelta.x > Screen.width - 2)
        {
            _x = Screen.width - 2 - this.tooltip.GetComponent<RectTransform>().sizeDelta.x;
        }
        else
        {
            _x = _pos.x;
        }

        float _y;

        // The box sits 25 below the cursor unless that leaves under 15 at the bottom, in which
        // case it goes 15 above. Example: cursor y 100 and height 80 gives 100 - 80 - 40 = -20, so
        // y is 115, placed at 105 after the final -10.
        if (_pos.y - this.tooltip.GetComponent<RectTransform>().sizeDelta.y - 25f - 15f < 0)
        {
            _y = _pos.y + 15f;
        } else
        {
            _y = _pos.y - this.tooltip.GetComponent<RectTransform>().sizeDelta.y - 25f;
        }
        this.tooltip.GetComponent<RectTransform>().anchoredPosition = new Vector2(_x, _y - 10);
    }
}
