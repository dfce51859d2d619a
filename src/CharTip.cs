/*
 * Shows a detail tooltip while the pointer is over a tab or line and hides it when the pointer
 * leaves. The tooltip is the specialpanel of the nearest parent InfoScreen, or of the parent
 * Window when there is no InfoScreen. The component passed to ShowCharTip depends on which tab
 * types are on this object and which screen or window holds it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CharTip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public void OnPointerEnter(PointerEventData eventData)
    {
        // An EmployeeLine whose hire button is visible gets no tooltip.
        if(GetComponent<EmployeeLine>() != null && GetComponent<EmployeeLine>().hireButton.gameObject.activeInHierarchy)
        {
            return;
        }
        if (GetComponentInParent<InfoScreen>() != null)
        {
            GetComponentInParent<InfoScreen>().specialpanel.gameObject.SetActive(true);
            // On BreweryScreen the tab is tried as BeerTab, SusloTab, then RecipeTab, with SortTab
            // as the fallback; any other InfoScreen passes the EmployeeLine.
            if (GetComponentInParent<InfoScreen>().gameObject.name == "BreweryScreen")
            {
                if (GetComponent<BeerTab>() != null)
                {
                    GetComponentInParent<InfoScreen>().specialpanel.ShowCharTip(GetComponent<BeerTab>());
                }
                else if (GetComponent<SusloTab>() != null)
                {
                    GetComponentInParent<InfoScreen>().specialpanel.ShowCharTip(GetComponent<SusloTab>());
                }
                else if (GetComponent<RecipeTab>() != null)
                {
                    GetComponentInParent<InfoScreen>().specialpanel.ShowCharTip(GetComponent<RecipeTab>());
                }
                else
                {
                    GetComponentInParent<InfoScreen>().specialpanel.ShowCharTip(GetComponent<SortTab>());
                }
            }
            else
            {
                GetComponentInParent<InfoScreen>().specialpanel.ShowCharTip(GetComponent<EmployeeLine>());
            }
        }
        else
        {
            // Inside a Window, an EmployeeMicroTab comes first. A RecipeTab is used inside
            // ChoiseRecipeWindow, ChoiseSortWindow or AutoWorkWindow, and a BeerTab otherwise.
            if(GetComponent<EmployeeMicroTab>() != null)
            {
                GetComponentInParent<Window>().specialpanel.gameObject.SetActive(true);
                GetComponentInParent<Window>().specialpanel.ShowCharTip(GetComponent<EmployeeMicroTab>());
            }
            else if (GetComponentInParent<ChoiseRecipeWindow>() != null || GetComponentInParent<ChoiseSortWindow>() != null
                || GetComponentInParent<AutoWorkWindow>() != null)
            { 
                GetComponentInParent<Window>().specialpanel.gameObject.SetActive(true);
                GetComponentInParent<Window>().specialpanel.ShowCharTip(GetComponent<RecipeTab>());
            }
            else
            {
                GetComponentInParent<Window>().specialpanel.gameObject.SetActive(true);
                GetComponentInParent<Window>().specialpanel.ShowCharTip(GetComponent<BeerTab>());
            }
        }
    }

    /// <summary>
    /// Hides the panel found by the same parent lookup, even for a row that returned early on
    /// enter.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        if(GetComponentInParent<InfoScreen>() != null)
        {
            GetComponentInParent<InfoScreen>().specialpanel.gameObject.SetActive(false);
        }
        else
        {
            GetComponentInParent<Window>().specialpanel.gameObject.SetActive(false);
        }
    }
}
