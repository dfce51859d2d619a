/*
 * Rebuilds a car's cargo list inside a scroll panel. Old BeerTabs are destroyed, then one tab per
 * cargo beer is created in cargo order with its arrive, price and pour controls hidden.
 * InfoPanel's FormingPanel then lays out the new list. The header shows cargo pints out of 800,
 * and the optional scrollbar is reset to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarMiniLine : MonoBehaviour
{
    public Car car;
    public Text carNum;
    public Canvas cargoCanvas;
    public Text cargonameText;
    public RectTransform content;
    public ScrollRect scrollView;
    public Scrollbar scrollBar;

    public void ShowCargo()
    {
        foreach(BeerTab b in content.GetComponent<InfoPanel>().alltabs1)
        {
            Destroy(b.gameObject);
        }
        // Clearing after destroying keeps FormingPanel from receiving destroyed tabs.
        content.GetComponent<InfoPanel>().alltabs1.Clear();
        BeerTab[] allbeers = new BeerTab[car.cargo.Count];
        for (int i = 0; i < allbeers.Length; i++)
        {
            allbeers[i] = Instantiate(Game.Instance.beerTabPrefab, content.transform).GetComponent<BeerTab>();
            allbeers[i].ShowBeerTab(car.cargo[i]);
            allbeers[i].backImage._choise = true;
            // Every tab starts at (55, 60) before FormingPanel receives the full list.
            allbeers[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(55, 60);
            allbeers[i].arriveText.gameObject.SetActive(false);
            allbeers[i].priceButton.gameObject.SetActive(false);
            allbeers[i].pourButton.gameObject.SetActive(false);
            content.GetComponent<InfoPanel>().alltabs1.Add(allbeers[i]);
        }
        content.GetComponent<InfoPanel>().FormingPanel(content.GetComponent<InfoPanel>().alltabs1);
        
        if(Game.Instance._russian)
        {
            cargonameText.text = "Груз:  " + car.CargoPints() + "/800";
        }
        else if(Game.Instance._english)
        {
            cargonameText.text = "Cargo:  " + car.CargoPints() + "/800";
        }
        else if (Game.Instance._german)
        {
            cargonameText.text = "Fracht:  " + car.CargoPints() + "/800";
        }
        else if (Game.Instance._french)
        {
            cargonameText.text = "Cargaison:  " + car.CargoPints() + "/800";
        }
        else if (Game.Instance._spanish)
        {
            cargonameText.text = "Cargamento:  " + car.CargoPints() + "/800";
        }
        
        if(scrollBar != null)
        {
            scrollBar.value = 1;
        }
    }
}
