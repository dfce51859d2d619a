/*
 * Drives the malt panel of the info tab. ShowMaltTab writes localized names and prices for five
 * grains, shows the player's stock counts, makes the buy and throw controls visible and rebinds
 * their click handlers. Each handler plays a click sound, then calls ShowBuyWindow or
 * ShowThrowWindow for one entry of player.malt. Those methods apply tutorial gates and close a
 * dialog on the top canvas. They then change stock by one unit and call ShowMaltTab again to
 * refresh the view. Prices come from Game.Instance.malttypes at indices 1 to 5 and counts from
 * player.malt at indices 0 to 4, so barley is malttypes[1] but player.malt[0].
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MaltTab : InfoTab
{

    /// <summary>
    /// Panel heading, set to the localized word for malt.
    /// </summary>
    public Text headmaltText;

    /// <summary>
    /// Name labels for the five grains, in the order barley, corn, wheat, rye, rice that every
    /// group of fields below also follows.
    /// </summary>
    public Text barleynameText;
    public Text cornnameText;
    public Text wheatnameText;
    public Text ryenameText;
    public Text ricenameText;
	/// <summary>
	/// Buy buttons; their click listeners are replaced on every ShowMaltTab call.
	/// </summary>
	public Button buybarleyButton;
	public Button buycornButton;
	public Button buywheatButton;
	public Button buyryeButton;
	public Button buyriceButton;
    /// <summary>
    /// Containers for the price texts; ShowMaltTab only ever switches them on.
    /// </summary>
    public RectTransform barleypricePanel;
    public RectTransform cornpricePanel;
    public RectTransform wheatpricePanel;
    public RectTransform ryepricePanel;
    public RectTransform ricepricePanel;
	/// <summary>
	/// Price labels showing the catalogue price divided by 4.
	/// </summary>
	public Text barleypriceText;
	public Text cornpriceText;
	public Text wheatpriceText;
	public Text ryepriceText;
	public Text ricepriceText;

    /// <summary>
    /// Throw buttons, paired one to one with the buy buttons above.
    /// </summary>
    public Button throwbarleyButton;
    public Button throwcornButton;
    public Button throwwheatButton;
    public Button throwryeButton;
    public Button throwriceButton;

	/// <summary>
	/// Stock count labels, filled from player.malt[0] to player.malt[4].
	/// </summary>
	public Text barleynumText;
	public Text cornnumText;
	public Text wheatnumText;
	public Text ryenumText;
	public Text ricenumText;


	/// <summary>
	/// Rebuilds the whole panel from current game state. It runs again after each successful buy or
	/// throw, rewriting every label and replacing the handlers, so repeat calls still leave one set
	/// of listeners per button.
	/// </summary>
	public void ShowMaltTab()
	{

		// Only the first language flag that is set is used; if none is set, the heading, name and
		// price texts keep their previous contents. A price is malt_price divided by 4 and rounded
		// to two decimals, so a malt_price of 7 shows as "Price $ 1.75".
		if (Game.Instance._russian) {
			headmaltText.text = "Солод";
			barleynameText.text = "Ячмень";
			cornnameText.text = "Кукуруза";
			wheatnameText.text = "Пшеница";
			ryenameText.text = "Рожь";
			ricenameText.text = "Рис";
			barleypriceText.text = "Цена $ "+Math.Round(Game.Instance.malttypes[1].malt_price / 4f, 2);
			cornpriceText.text = "Цена $ "+Math.Round(Game.Instance.malttypes[2].malt_price / 4f, 2);
			wheatpriceText.text = "Цена $ "+Math.Round(Game.Instance.malttypes[3].malt_price / 4f, 2);
			ryepriceText.text = "Цена $ "+Math.Round(Game.Instance.malttypes[4].malt_price / 4f, 2);
			ricepriceText.text = "Цена $ "+Math.Round(Game.Instance.malttypes[5].malt_price / 4f, 2);
		} else if (Game.Instance._english) {
			headmaltText.text = "Malt";
			barleynameText.text = "Barley";
			cornnameText.text = "Corn";
			wheatnameText.text = "Wheat";
			ryenameText.text = "Rye";
			ricenameText.text = "Rice";
			barleypriceText.text = "Price $ "+Math.Round(Game.Instance.malttypes[1].malt_price / 4f, 2);
			cornpriceText.text = "Price $ "+Math.Round(Game.Instance.malttypes[2].malt_price / 4f, 2);
			wheatpriceText.text = "Price $ "+Math.Round(Game.Instance.malttypes[3].malt_price / 4f, 2);
			ryepriceText.text = "Price $ "+Math.Round(Game.Instance.malttypes[4].malt_price / 4f, 2);
			ricepriceText.text = "Price $ "+Math.Round(Game.Instance.malttypes[5].malt_price / 4f, 2);
		} else if (Game.Instance._german) {
			headmaltText.text = "Malz";
			barleynameText.text = "Gerste";
			cornnameText.text = "Mais";
			wheatnameText.text = "Weizen";
			ryenameText.text = "Roggen";
			ricenameText.text = "Reis";
			barleypriceText.text = "Preis $ "+Math.Round(Game.Instance.malttypes[1].malt_price / 4f, 2);
			cornpriceText.text = "Preis $ "+Math.Round(Game.Instance.malttypes[2].malt_price / 4f, 2);
			wheatpriceText.text = "Preis $ "+Math.Round(Game.Instance.malttypes[3].malt_price / 4f, 2);
			ryepriceText.text = "Preis $ "+Math.Round(Game.Instance.malttypes[4].malt_price / 4f, 2);
			ricepriceText.text = "Preis $ "+Math.Round(Game.Instance.malttypes[5].malt_price / 4f, 2);
		} else if (Game.Instance._french) {
			headmaltText.text = "Malt";
			barleynameText.text = "Orge";
			cornnameText.text = "Maïs";
			wheatnameText.text = "Blé";
			ryenameText.text = "Seigle";
			ricenameText.text = "Riz";
			barleypriceText.text = "Prix $ "+Math.Round(Game.Instance.malttypes[1].malt_price / 4f, 2);
			cornpriceText.text = "Prix $ "+Math.Round(Game.Instance.malttypes[2].malt_price / 4f, 2);
			wheatpriceText.text = "Prix $ "+Math.Round(Game.Instance.malttypes[3].malt_price / 4f, 2);
			ryepriceText.text = "Prix $ "+Math.Round(Game.Instance.malttypes[4].malt_price / 4f, 2);
			ricepriceText.text = "Prix $ "+Math.Round(Game.Instance.malttypes[5].malt_price / 4f, 2);
		} else if (Game.Instance._spanish) {
			headmaltText.text = "Malta";
			barleynameText.text = "Cebada";
			cornnameText.text = "Maíz";
			wheatnameText.text = "Trigo";
			ryenameText.text = "Centeno";
			ricenameText.text = "Arroz";
			barleypriceText.text = "Precio $ "+Math.Round(Game.Instance.malttypes[1].malt_price / 4f, 2);
			cornpriceText.text = "Precio $ "+Math.Round(Game.Instance.malttypes[2].malt_price / 4f, 2);
			wheatpriceText.text = "Precio $ "+Math.Round(Game.Instance.malttypes[3].malt_price / 4f, 2);
			ryepriceText.text = "Precio $ "+Math.Round(Game.Instance.malttypes[4].malt_price / 4f, 2);
			ricepriceText.text = "Precio $ "+Math.Round(Game.Instance.malttypes[5].malt_price / 4f, 2);
		}

		// Counts use player.malt indices one below the malttypes index used for the same grain's
		// price above.
		barleynumText.text = Game.Instance.player.malt[0].num.ToString();
		cornnumText.text = Game.Instance.player.malt[1].num.ToString();
		wheatnumText.text = Game.Instance.player.malt[2].num.ToString();
		ryenumText.text = Game.Instance.player.malt[3].num.ToString();
		ricenumText.text = Game.Instance.player.malt[4].num.ToString();

		// All controls are switched on first so that hiding from an earlier tutorial call is
		// undone; the tutorial check at the end hides some again.
		buybarleyButton.gameObject.SetActive(true);
		buycornButton.gameObject.SetActive(true);
		buywheatButton.gameObject.SetActive(true);
		buyryeButton.gameObject.SetActive(true);
		buyriceButton.gameObject.SetActive(true);

		throwbarleyButton.gameObject.SetActive (true);
		throwcornButton.gameObject.SetActive (true);
		throwwheatButton.gameObject.SetActive (true);
		throwryeButton.gameObject.SetActive (true);
		throwriceButton.gameObject.SetActive (true);

		barleypricePanel.gameObject.SetActive(true);
		cornpricePanel.gameObject.SetActive(true);
		wheatpricePanel.gameObject.SetActive(true);
		ryepricePanel.gameObject.SetActive(true);
		ricepricePanel.gameObject.SetActive(true);

        // Each button has its listeners cleared, then gets the click sound, then the action.
        // UnityEvent runs listeners in the order added, so the sound plays before the buy.
        // RemoveAllListeners leaves listeners set in the Inspector in place.
        UnityAction buyMalt0 = null;
        buyMalt0= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        buybarleyButton.onClick.RemoveAllListeners();
        buybarleyButton.onClick.AddListener(buyMalt0);
        // The lambda reads player.malt[0] when clicked, not when bound, so it follows whatever
        // entry the array holds at that moment.
        buybarleyButton.onClick.AddListener(() => ShowBuyWindow(Game.Instance.player.malt[0]));
        UnityAction buyMalt1 = null;
        buyMalt1= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        buycornButton.onClick.RemoveAllListeners();
        buycornButton.onClick.AddListener(buyMalt1);
        buycornButton.onClick.AddListener(() => ShowBuyWindow(Game.Instance.player.malt[1]));
        UnityAction buyMalt2 = null;
        buyMalt2= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        buywheatButton.onClick.RemoveAllListeners();
        buywheatButton.onClick.AddListener(buyMalt2);
        buywheatButton.onClick.AddListener(() => ShowBuyWindow(Game.Instance.player.malt[2]));
        UnityAction buyMalt3 = null;
        buyMalt3= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        buyryeButton.onClick.RemoveAllListeners();
        buyryeButton.onClick.AddListener(buyMalt3);
        buyryeButton.onClick.AddListener(() => ShowBuyWindow(Game.Instance.player.malt[3]));
        UnityAction buyMalt4 = null;
        buyMalt4= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        buyriceButton.onClick.RemoveAllListeners();
        buyriceButton.onClick.AddListener(buyMalt4);
        buyriceButton.onClick.AddListener(() => ShowBuyWindow(Game.Instance.player.malt[4]));




        // Throw buttons are wired the same way, passing the matching stock entry to
        // ShowThrowWindow.
        UnityAction throwMalt0 = null;
        throwMalt0= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        throwbarleyButton.onClick.RemoveAllListeners();
        throwbarleyButton.onClick.AddListener(throwMalt0);
        throwbarleyButton.onClick.AddListener(() => ShowThrowWindow(Game.Instance.player.malt[0]));

        UnityAction throwMalt1 = null;
        throwMalt1= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        throwcornButton.onClick.RemoveAllListeners();
        throwcornButton.onClick.AddListener(throwMalt1);
        throwcornButton.onClick.AddListener(() => ShowThrowWindow(Game.Instance.player.malt[1]));

        UnityAction throwMalt2 = null;
        throwMalt2= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        throwwheatButton.onClick.RemoveAllListeners();
        throwwheatButton.onClick.AddListener(throwMalt2);
        throwwheatButton.onClick.AddListener(() => ShowThrowWindow(Game.Instance.player.malt[2]));

        UnityAction throwMalt3 = null;
        throwMalt3= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        throwryeButton.onClick.RemoveAllListeners();
        throwryeButton.onClick.AddListener(throwMalt3);
        throwryeButton.onClick.AddListener(() => ShowThrowWindow(Game.Instance.player.malt[3]));

        UnityAction throwMalt4 = null;
        throwMalt4= delegate
        {
            Game.Instance.SpecialClickAudio();
        };
        throwriceButton.onClick.RemoveAllListeners();
        throwriceButton.onClick.AddListener(throwMalt4);
        throwriceButton.onClick.AddListener(() => ShowThrowWindow(Game.Instance.player.malt[4]));


			// On the tutorial's first day (day 1, week 1, month 1) only the barley buy and throw
			// buttons stay visible. This must come after the SetActive(true) block above or that
			// block would undo it.
			if (Game.Instance.tutorialSystem._tutorial && Game.Instance.cur_day ==1 && Game.Instance.cur_month == 1 && Game.Instance.cur_week ==1) {
			buycornButton.gameObject.SetActive(false);
			buyryeButton.gameObject.SetActive(false);
			buywheatButton.gameObject.SetActive(false);
			buyriceButton.gameObject.SetActive(false);
			throwryeButton.gameObject.SetActive(false);
			throwriceButton.gameObject.SetActive(false);
			throwwheatButton.gameObject.SetActive(false);
			throwcornButton.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Adds one unit of the given malt through player.BuyMalt and refreshes the panel, unless a
	/// tutorial gate or the storage limit stops it. The early returns leave the panel as it was.
	/// </summary>
	public void ShowBuyWindow(MaltType mt)
	{
        
		// Until _info[13] is set, buying is refused once barley stock (player.malt[0].num) is
		// above 3, whichever grain was clicked.
		if (!Game.Instance.tutorialSystem._info[13] && Game.Instance.player.malt[0].num > 3) {
			return;
		}
		// Once _info[13] is set, buying also needs _info[69].
		if (Game.Instance.tutorialSystem._info[13] && !Game.Instance.tutorialSystem._info[69]) {
			return;
		}

		// Closes any DialogWindow on the top canvas of active_canvas before acting; the Count
		// check keeps the index from becoming -1 on an empty list.
		if (Game.Instance.active_canvas.Count > 0 && Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>() != null) {
			UnityEngine.Object.Destroy(Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>().gameObject);
		}

		// Capacity is 75 plus 25 per 4000 of brewery_size. With brewery_size 8000 the limit is 75
		// + 25*8000/4000 = 125, so a RawStock() of 125 or more shows the storage-full message and
		// nothing is bought. With no language flag set it returns without any message.
		if (Game.Instance.player.RawStock() >= 75 + 25*Game.Instance.player.brewery_size/4000) {
			if (Game.Instance._russian) {
				Game.Instance.ShowOneButtonWindow ("Склад ингредиентов заполнен");
			} else if (Game.Instance._english) {
				Game.Instance.ShowOneButtonWindow ("The storage is full");
			} else if (Game.Instance._german) {
				Game.Instance.ShowOneButtonWindow ("Das Lager ist voll");
			} else if (Game.Instance._french) {
				Game.Instance.ShowOneButtonWindow ("L'entrepôt est rempli");
			} else if (Game.Instance._spanish) {
				Game.Instance.ShowOneButtonWindow ("El almacenamiento está lleno");
			}
			return;
		}

		// Quantity is fixed at one unit per click.
		Game.Instance.player.BuyMalt(mt, 1);

		// Redraws counts and rebinds buttons so the new stock is shown.
		this.ShowMaltTab();
	}



	/// <summary>
	/// Removes one unit of the given malt through player.ThrowMalt, with the same tutorial gate on
	/// _info[69] and the same dialog closing as ShowBuyWindow, then refreshes the panel.
	/// </summary>
	public void ShowThrowWindow(MaltType mt)
	{

		// Until _info[13] is set, throwing is refused while any barley is held, whichever grain
		// was clicked.
		if (!Game.Instance.tutorialSystem._info[13] && Game.Instance.player.malt[0].num > 0) {
			return;
		}
		if (Game.Instance.tutorialSystem._info[13] && !Game.Instance.tutorialSystem._info[69]) {
			return;
		}

		if (Game.Instance.active_canvas.Count > 0 && Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>() != null) {
			UnityEngine.Object.Destroy(Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>().gameObject);
		}

		// mt is matched to a catalogue entry by maltSprite, then the stock slot one index lower is
		// checked. A zero count returns, so stock is not thrown below zero. For example, a corn
		// entry matches malttypes[2] and checks player.malt[1].num. A type whose sprite matches
		// none of malttypes[1] to [5] passes this check.
		if ((mt.maltSprite == Game.Instance.malttypes [1].maltSprite && Game.Instance.player.malt [0].num == 0) ||
		    (mt.maltSprite == Game.Instance.malttypes [2].maltSprite && Game.Instance.player.malt [1].num == 0) ||
		    (mt.maltSprite == Game.Instance.malttypes [3].maltSprite && Game.Instance.player.malt [2].num == 0) ||
		    (mt.maltSprite == Game.Instance.malttypes [4].maltSprite && Game.Instance.player.malt [3].num == 0) ||
		    (mt.maltSprite == Game.Instance.malttypes [5].maltSprite && Game.Instance.player.malt [4].num == 0))
			return;
		

		// One unit per click, as with buying.
		Game.Instance.player.ThrowMalt(mt, 1);

		// Refreshes labels and handlers after the stock change.
		this.ShowMaltTab();
	}

}
