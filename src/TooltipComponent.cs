/*
 * A tooltip box that stays drawn above its sibling UI and, whenever inspector values change,
 * stretches its text to fill the box with fixed margins.
 */
using UnityEngine;
using UnityEngine.UI;

public class TooltipComponent : MonoBehaviour
{
    public Text content;

    public Text Content
    {
        get
        {
            return this.content;
        }
    }
    public void Update()
    {
        // Moved to last sibling every frame, so UI added later under the same parent does not
        // cover it.
        transform.SetAsLastSibling();
    }
    public void OnValidate()
    {
        if (this.content != null)
        {
            // Insets are 10 left, 11 bottom, 11 right and 6 top.
            this.content.rectTransform.anchorMin = Vector2.zero;
            this.content.rectTransform.anchorMax = Vector2.one;
            this.content.rectTransform.offsetMax = -new Vector2(11, 6);
            this.content.rectTransform.offsetMin = new Vector2(10, 11);
        }
    }
}
