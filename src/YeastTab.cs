/*
 * Drives the yeast tab: it fills localized labels, per-unit prices and the player's stock counts
 * for three yeast slots, and wires a buy and a discard button for each slot. Slot indices 0, 1 and
 * 2 link Game.Instance.yeasttypes (prices, sprites), Game.Instance.player.yeast (counts) and the
 * three sets of UI fields. A click plays the click sound, then ShowBuyWindow or ShowThrowWindow
 * changes the stock by one unit and calls ShowYeastTab again to redraw the whole tab, which is why
 * every listener is cleared before it is re-added.
 */
using UnityEngine;
using UnityEngine.UI;

public class YeastTab : InfoTab
{
    /// <summary>
    /// Fields come in groups of three, one per slot in the order cheap, sel, elite, matching index
    /// 0, 1 and 2 of yeasttypes and player.yeast.
    /// </summary>
    public Text headyeastText;
    public Text cheapyeastnameText;
    public Text selyeastnameText;
    public Text eliteyeastnameText;
    public Button buycheapyeastButton;
    public Button buyselyeastButton;
    public Button buyeliteyeastButton;
    public RectTransform cheapyeastpricePanel;
    public RectTransform selyeastpricePanel;
    public RectTransform eliteyeastpricePanel;
    public Text cheapyeastpriceText;
    public Text selyeastpriceText;
    public Text eliteyeastpriceText;
    public Button throwcheapyeastButton;
    public Button throwselyeastButton;
    public Button throweliteyeastButton;
    public Text cheapyeastnumText;
    public Text selyeastnumText;
    public Text eliteyeastnumText;

    /// <summary>
    /// Rebuilds the whole tab from current game state and is safe to call repeatedly; the buy and
    /// discard handlers call it after every change. Language flags are checked in the order
    /// Russian, English, German, French, Spanish and the first one set wins; if none is set, the
    /// heading, names and prices keep their previous text.
    /// </summary>
    public void ShowYeastTab()
    {
        if (Game.Instance._russian)
        {
            headyeastText.text = "Дрожжи";
        }
        else if (Game.Instance._english)
        {
            headyeastText.text = "Yeast";
        }
        else if (Game.Instance._german)
        {
            headyeastText.text = "Bierhefe";
        }
        else if (Game.Instance._french)
        {
            headyeastText.text = "Levure";
        }
        else if (Game.Instance._spanish)
        {
            headyeastText.text = "Levadura";
        }

        if (Game.Instance._russian)
        {
            cheapyeastnameText.text = "Обычные\r\nдрожжи";
            selyeastnameText.text = "Отборные\r\nдрожжи";
            eliteyeastnameText.text = "Элитные\r\nдрожжи";
            // The shown price is yeast_price divided by 4 in floating point and rounded to two
            // decimals, so a yeast_price of 10 gives 2.5 and 1 gives 0.25.
            cheapyeastpriceText.text = "Цена $ " + System.Math.Round(Game.Instance.yeasttypes[0].yeast_price / 4, 2);
            selyeastpriceText.text = "Цена $ " + System.Math.Round(Game.Instance.yeasttypes[1].yeast_price / 4, 2);
            eliteyeastpriceText.text = "Цена $ " + System.Math.Round(Game.Instance.yeasttypes[2].yeast_price / 4, 2);
        }
        else if (Game.Instance._english)
        {
            cheapyeastnameText.text = "Cheap\r\nyeast";
            selyeastnameText.text = "Premium\r\nyeast";
            eliteyeastnameText.text = "Special\r\nyeast";
            cheapyeastpriceText.text = "Price $ " + System.Math.Round(Game.Instance.yeasttypes[0].yeast_price / 4, 2);
            selyeastpriceText.text = "Price $ " + System.Math.Round(Game.Instance.yeasttypes[1].yeast_price / 4, 2);
            eliteyeastpriceText.text = "Price $ " + System.Math.Round(Game.Instance.yeasttypes[2].yeast_price / 4, 2);
        }
        else if (Game.Instance._german)
        {
            cheapyeastnameText.text = "Billige\r\nBierhefe";
            selyeastnameText.text = "Premium\r\nBierhefe";
            eliteyeastnameText.text = "Besondere\r\nBierhefe";
            cheapyeastpriceText.text = "Preis $ " + System.Math.Round(Game.Instance.yeasttypes[0].yeast_price / 4, 2);
            selyeastpriceText.text = "Preis $ " + System.Math.Round(Game.Instance.yeasttypes[1].yeast_price / 4, 2);
            eliteyeastpriceText.text = "Preis $ " + System.Math.Round(Game.Instance.yeasttypes[2].yeast_price / 4, 2);
        }
        else if (Game.Instance._french)
        {
            cheapyeastnameText.text = "Levure\r\nbon marché";
            selyeastnameText.text = "Levure\r\npremium";
            eliteyeastnameText.text = "Levure\r\nspéciale";
            cheapyeastpriceText.text = "Prix $ " + System.Math.Round(Game.Instance.yeasttypes[0].yeast_price / 4, 2);
            selyeastpriceText.text = "Prix $ " + System.Math.Round(Game.Instance.yeasttypes[1].yeast_price / 4, 2);
            eliteyeastpriceText.text = "Prix $ " + System.Math.Round(Game.Instance.yeasttypes[2].yeast_price / 4, 2);
        }
        else if (Game.Instance._spanish)
        {
            cheapyeastnameText.text = "Levadura\r\nbarata";
            selyeastnameText.text = "Levadura\r\npremium";
            eliteyeastnameText.text = "Levadura\r\nespecial";
            cheapyeastpriceText.text = "Precio $ " + System.Math.Round(Game.Instance.yeasttypes[0].yeast_price / 4, 2);
            selyeastpriceText.text = "Precio $ " + System.Math.Round(Game.Instance.yeasttypes[1].yeast_price / 4, 2);
            eliteyeastpriceText.text = "Precio $ " + System.Math.Round(Game.Instance.yeasttypes[2].yeast_price / 4, 2);
        }

        // Counts come from the player's own yeast list, not from yeasttypes; both lists use the
        // same slot numbers.
        cheapyeastnumText.text = Game.Instance.player.yeast[0].num.ToString();
        selyeastnumText.text = Game.Instance.player.yeast[1].num.ToString();
        eliteyeastnumText.text = Game.Instance.player.yeast[2].num.ToString();

        // Everything is switched on first, so a tutorial restriction applied on an earlier call is
        // undone once the tutorial condition below no longer holds.
        buycheapyeastButton.gameObject.SetActive(true);
        buyselyeastButton.gameObject.SetActive(true);
        buyeliteyeastButton.gameObject.SetActive(true);
        throwcheapyeastButton.gameObject.SetActive(true);
        throwselyeastButton.gameObject.SetActive(true);
        throweliteyeastButton.gameObject.SetActive(true);
        cheapyeastpricePanel.gameObject.SetActive(true);
        selyeastpricePanel.gameObject.SetActive(true);
        eliteyeastpricePanel.gameObject.SetActive(true);

        // This method runs again after each purchase or discard, so without RemoveAllListeners
        // each refresh would stack another pair of handlers and one click would act several times.
        // The sound listener is added first and therefore fires before the action.
        buycheapyeastButton.onClick.RemoveAllListeners();
        buycheapyeastButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        buycheapyeastButton.onClick.AddListener(() => { ShowBuyWindow(Game.Instance.player.yeast[0]); });

        buyselyeastButton.onClick.RemoveAllListeners();
        buyselyeastButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        buyselyeastButton.onClick.AddListener(() => { ShowBuyWindow(Game.Instance.player.yeast[1]); });

        buyeliteyeastButton.onClick.RemoveAllListeners();
        buyeliteyeastButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        buyeliteyeastButton.onClick.AddListener(() => { ShowBuyWindow(Game.Instance.player.yeast[2]); });

        throwcheapyeastButton.onClick.RemoveAllListeners();
        throwcheapyeastButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        throwcheapyeastButton.onClick.AddListener(() => { ShowThrowWindow(Game.Instance.player.yeast[0]); });

        throwselyeastButton.onClick.RemoveAllListeners();
        throwselyeastButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        throwselyeastButton.onClick.AddListener(() => { ShowThrowWindow(Game.Instance.player.yeast[1]); });

        throweliteyeastButton.onClick.RemoveAllListeners();
        throweliteyeastButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        throweliteyeastButton.onClick.AddListener(() => { ShowThrowWindow(Game.Instance.player.yeast[2]); });

        // On the first tutorial day (day, week and month all 1) only the cheap slot stays usable:
        // the premium and special buy and discard buttons are hidden, while their price panels
        // stay visible.
        if (Game.Instance.tutorialSystem._tutorial && Game.Instance.cur_day == 1 && Game.Instance.cur_month == 1 && Game.Instance.cur_week == 1)
        {
            buyeliteyeastButton.gameObject.SetActive(false);
            buyselyeastButton.gameObject.SetActive(false);
            throweliteyeastButton.gameObject.SetActive(false);
            throwselyeastButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Adds one unit of yt to stock at once, with no confirmation dialog, unless a guard stops it.
    /// The two tutorial guards let the call through only when flag 13 is off and the player has no
    /// cheap yeast, or when flags 13 and 69 are both on.
    /// </summary>
    public void ShowBuyWindow(YeastType yt)
    {
        if (!Game.Instance.tutorialSystem._info[13] && Game.Instance.player.yeast[0].num > 0)
            return;

        if (Game.Instance.tutorialSystem._info[13] && !Game.Instance.tutorialSystem._info[69])
            return;

        // A DialogWindow under the topmost active canvas is destroyed first; only the dialog's
        // GameObject goes, and the canvas stays in active_canvas.
        if (Game.Instance.active_canvas.Count > 0 && Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>() != null)
        {
            Destroy(Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>().gameObject);
        }
        // Capacity is 75 plus 25 per 4000 of brewery_size, e.g. brewery_size 8000 gives 75 +
        // 200000 / 4000 = 125. At or above that, a localized message is shown and nothing is
        // bought.
        if (Game.Instance.player.RawStock() >= 75 + 25 * Game.Instance.player.brewery_size/4000)
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Склад ингредиентов заполнен");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("The storage is full");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Das Lager ist voll");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Le stockage est rempli");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("El almacenamiento está lleno");
            }
            return;
        }
        // The tab is redrawn so the count reflects the new stock.
        Game.Instance.player.BuyYeast(yt, 1);
        ShowYeastTab();
    }


    /// <summary>
    /// Removes one unit of yt from stock, behind the same tutorial guards and dialog cleanup as
    /// ShowBuyWindow.
    /// </summary>
    public void ShowThrowWindow(YeastType yt)
    {
        if (!Game.Instance.tutorialSystem._info[13] && Game.Instance.player.yeast[0].num > 0)
            return;

        if (Game.Instance.tutorialSystem._info[13] && !Game.Instance.tutorialSystem._info[69])
            return;

        if (Game.Instance.active_canvas.Count > 0 && Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>() != null)
        {
            Destroy(Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>().gameObject);
        }

        // yt is matched to its slot by comparing sprites with yeasttypes 0 to 2; if that slot's
        // count is already 0 the call returns before ThrowYeast. A yt whose sprite matches none of
        // the three goes straight on to ThrowYeast.
        if (yt.yeastSprite == Game.Instance.yeasttypes[0].yeastSprite && Game.Instance.player.yeast[0].num == 0 ||
            yt.yeastSprite == Game.Instance.yeasttypes[1].yeastSprite && Game.Instance.player.yeast[1].num == 0 ||
            yt.yeastSprite == Game.Instance.yeasttypes[2].yeastSprite && Game.Instance.player.yeast[2].num == 0)
            return;

        Game.Instance.player.ThrowYeast(yt, 1);
        ShowYeastTab();
    }

}
