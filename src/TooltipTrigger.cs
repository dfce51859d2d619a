using UnityEngine;
using UnityEngine.EventSystems;

public partial class TooltipTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler 
{
    /// <summary>
    /// Hint text this element supplies when the pointer enters it.
    /// </summary>
    public string txt; // текст, который будет в подсказке

}
