/*
 * Shows the additives tab, where the player buys or discards sugar, fruits and spices one unit at
 * a time. ShowAddiTab fills in localized labels, prices and owned counts, shows the controls and
 * rebinds every button. Each button leads to ShowBuyWindow or ShowThrowWindow. Those close any
 * dialog on the top canvas, change the player's stock through Game.Instance.player, and then call
 * ShowAddiTab again so the counts are current. Sugar, fruits and spices are read from
 * Game.Instance.additypes at indices 1, 2 and 3, but from player.addis at indices 0, 1 and 2.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every field is a scene reference and must be assigned in the inspector, because ShowAddiTab uses
/// them without null checks.
/// </summary>
public class AddiTab : InfoTab
{
	public Text headaddiText;
	public Text sugarnameText;
	public Text fruitsnameText;
	public Text spicesnameText;
	public Button buysugarButton;
	public Button buyfruitsButton;
	public Button buyspicesButton;
	/// <summary>
	/// The attribute applies to sugarpricePanel on the following line; the blank line between them
	/// does not detach it.
	/// </summary>
	[SerializeField]

	public RectTransform sugarpricePanel;
	public RectTransform fruitspricePanel;
	public RectTransform spicespricePanel;
	public Text sugarpriceText;
	public Text fruitspriceText;
	public Text spicespriceText;

	/// <summary>
	/// Discard buttons: each removes one unit of the matching additive through ShowThrowWindow.
	/// </summary>
	public Button throwsugarButton;
	public Button throwfruitsButton;
	public Button throwspicesButton;

	/// <summary>
	/// Owned quantities, read from player.addis[0..2].num on every refresh.
	/// </summary>
	public Text sugarnumText;
	public Text fruitsnumText;
	public Text spicesnumText;
	
	/// <summary>
	/// The five language flags are tested in order and only the first true one is used. If none is
	/// set, the name and price labels keep their old text, while the counts and buttons below are
	/// still refreshed.
	/// </summary>
	public void ShowAddiTab()
	{
		if (Game.Instance._russian)
		{
			this.headaddiText.text = "Добавки";
			this.sugarnameText.text = "Сахар";
			this.fruitsnameText.text = "Фрукты";
			this.spicesnameText.text = "Пряности";
			// The price is addi_price divided by 4, rounded to two decimals. For example, an
			// addi_price of 3 is shown as "Цена $ 0.75".
			this.sugarpriceText.text = "Цена $ " + Math.Round((double)(Game.Instance.additypes[1].addi_price/4), 2).ToString();
			this.fruitspriceText.text = "Цена $ " + Math.Round((double)(Game.Instance.additypes[2].addi_price/4), 2).ToString();
			this.spicespriceText.text = "Цена $ " + Math.Round((double)(Game.Instance.additypes[3].addi_price/4), 2).ToString();
		}
        else if (Game.Instance._english)
        {
            this.headaddiText.text = "Additives";
            this.sugarnameText.text = "Sugar";
            this.fruitsnameText.text = "Fruits";
            this.spicesnameText.text = "Spices";
			this.sugarpriceText.text = "Price $ " + Math.Round((double)(Game.Instance.additypes[1].addi_price/4), 2).ToString();
			this.fruitspriceText.text = "Price $ " + Math.Round((double)(Game.Instance.additypes[2].addi_price/4), 2).ToString();
			this.spicespriceText.text = "Price $ " + Math.Round((double)(Game.Instance.additypes[3].addi_price/4), 2).ToString();
        }
        else if (Game.Instance._german)
        {
            this.headaddiText.text = "Zusatzstoffe";
            this.sugarnameText.text = "Zucker";
            this.fruitsnameText.text = "Früchte";
            this.spicesnameText.text = "Gewürz";
	        this.sugarpriceText.text = "Preis $ " + Math.Round((double)(Game.Instance.additypes[1].addi_price/4), 2).ToString();
			this.fruitspriceText.text = "Preis $ " + Math.Round((double)(Game.Instance.additypes[2].addi_price/4), 2).ToString();
			this.spicespriceText.text = "Preis $ " + Math.Round((double)(Game.Instance.additypes[3].addi_price/4), 2).ToString();
        }
        else if (Game.Instance._french)
        {
            this.headaddiText.text = "Additifs";
            this.sugarnameText.text = "Sucre";
            this.fruitsnameText.text = "Fruits";
            this.spicesnameText.text = "Épices";
	        this.sugarpriceText.text = "Prix $ " + Math.Round((double)(Game.Instance.additypes[1].addi_price/4), 2).ToString();
			this.fruitspriceText.text = "Prix $ " + Math.Round((double)(Game.Instance.additypes[2].addi_price/4), 2).ToString();
			this.spicespriceText.text = "Prix $ " + Math.Round((double)(Game.Instance.additypes[3].addi_price/4), 2).ToString();
        }
        else if (Game.Instance._spanish)
        {
            this.headaddiText.text = "Aditivos";
            this.sugarnameText.text = "Azúcar";
            this.fruitsnameText.text = "Frutos";
            this.spicesnameText.text = "Especias";
	        this.sugarpriceText.text = "Precio $ " + Math.Round((double)(Game.Instance.additypes[1].addi_price/4), 2).ToString();
			this.fruitspriceText.text = "Precio $ " + Math.Round((double)(Game.Instance.additypes[2].addi_price/4), 2).ToString();
			this.spicespriceText.text = "Precio $ " + Math.Round((double)(Game.Instance.additypes[3].addi_price/4), 2).ToString();
        }
		
        // Counts are read from player.addis at indices 0 to 2, while prices above come from
        // additypes at indices 1 to 3, so each additive sits one index lower here.
        this.sugarnumText.text = Game.Instance.player.addis[0].num.ToString();
        this.fruitsnumText.text = Game.Instance.player.addis[1].num.ToString();
        this.spicesnumText.text = Game.Instance.player.addis[2].num.ToString();
		
		// All buttons and price panels are switched on first, so the tutorial check at the end can
		// hide some of them again.
		this.buysugarButton.gameObject.SetActive(true);
		this.buyfruitsButton.gameObject.SetActive(true);
		this.buyspicesButton.gameObject.SetActive(true);
		
		this.throwsugarButton.gameObject.SetActive(true);
		this.throwfruitsButton.gameObject.SetActive(true);
		this.throwspicesButton.gameObject.SetActive(true);
		
		this.sugarpricePanel.gameObject.SetActive(true);
		this.fruitspricePanel.gameObject.SetActive(true);
		this.spicespricePanel.gameObject.SetActive(true);
		
		// Existing listeners are cleared because this method runs again after every purchase or
		// discard. Without this, each refresh would stack another copy of the click sound and
		// another buy action. Each button plays the click sound first and then runs its action.
		this.buysugarButton.onClick.RemoveAllListeners();
        this.buysugarButton.onClick.AddListener(delegate
		{
			Game.Instance.SpecialClickAudio();
		});
		this.buysugarButton.onClick.AddListener(delegate
		{
			this.ShowBuyWindow(Game.Instance.player.addis[0]);
		});
		
		this.buyfruitsButton.onClick.RemoveAllListeners();
        this.buyfruitsButton.onClick.AddListener(delegate
		{
			Game.Instance.SpecialClickAudio();
		});
		this.buyfruitsButton.onClick.AddListener(delegate
		{
			this.ShowBuyWindow(Game.Instance.player.addis[1]);
		});
		
		this.buyspicesButton.onClick.RemoveAllListeners();
        this.buyspicesButton.onClick.AddListener(delegate
		{
			Game.Instance.SpecialClickAudio();
		});
		this.buyspicesButton.onClick.AddListener(delegate
		{
			this.ShowBuyWindow(Game.Instance.player.addis[2]);
		});
		
		this.throwsugarButton.onClick.RemoveAllListeners();
        this.throwsugarButton.onClick.AddListener(delegate
		{
			Game.Instance.SpecialClickAudio();
		});
		this.throwsugarButton.onClick.AddListener(delegate
		{
			this.ShowThrowWindow(Game.Instance.player.addis[0]);
		});
		
		this.throwfruitsButton.onClick.RemoveAllListeners();
        this.throwfruitsButton.onClick.AddListener(delegate
		{
			Game.Instance.SpecialClickAudio();
		});
		this.throwfruitsButton.onClick.AddListener(delegate
		{
			this.ShowThrowWindow(Game.Instance.player.addis[1]);
		});
		
		this.throwspicesButton.onClick.RemoveAllListeners();
        this.throwspicesButton.onClick.AddListener(delegate
		{
			Game.Instance.SpecialClickAudio();
		});
		this.throwspicesButton.onClick.AddListener(delegate
		{
			this.ShowThrowWindow(Game.Instance.player.addis[2]);
		});
		
		// During the tutorial, on day 1 of week 1 of month 1, the buy and discard buttons are
		// hidden again. The price panels and counts stay visible.
		if (Game.Instance.tutorialSystem._tutorial && Game.Instance.cur_day == 1 && Game.Instance.cur_month == 1 && Game.Instance.cur_week == 1)
		{
			this.buysugarButton.gameObject.SetActive(false);
			this.buyfruitsButton.gameObject.SetActive(false);
			this.buyspicesButton.gameObject.SetActive(false);
			
			this.throwsugarButton.gameObject.SetActive(false);
			this.throwfruitsButton.gameObject.SetActive(false);
			this.throwspicesButton.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Despite its name, this buys exactly one unit at once, with no confirmation window.
	/// </summary>
	public void ShowBuyWindow(AddiType at)
	{
		// If the topmost active canvas holds a DialogWindow, that dialog is destroyed so an old
		// popup does not stay over the tab.
		if (Game.Instance.active_canvas.Count > 0 && Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>() != null)
        {
            UnityEngine.Object.Destroy(Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>().gameObject);
        }
		
		// Purchases are refused once raw stock reaches 75 + 25 * brewery_size / 4000. For example,
		// a brewery_size of 8000 gives a limit of 125. The storage-full message uses the same
		// language order as ShowAddiTab, and if no language flag is set nothing is shown, though
		// the purchase is still refused.
		if (Game.Instance.player.RawStock() >= 75 + 25 * Game.Instance.player.brewery_size / 4000)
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
				Game.Instance.ShowOneButtonWindow("Le stockage est plein");
	        }
	        else if (Game.Instance._spanish)
	        {
				Game.Instance.ShowOneButtonWindow("El almacenamiento está lleno");
	        }
			
			return;
		}
		
		// Payment and stock changes happen inside BuyAddi. Only the quantity of 1 is fixed here.
		Game.Instance.player.BuyAddi(at, 1);
		
		// Refreshing rebuilds the labels and rebinds the listeners so the new count appears.
		this.ShowAddiTab();
	}
	
	/// <summary>
	/// Removes one unit of the given additive, or does nothing if the player holds none of it.
	/// </summary>
	public void ShowThrowWindow(AddiType at)
	{
		if (Game.Instance.active_canvas.Count > 0 && Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>() != null)
        {
            UnityEngine.Object.Destroy(Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>().gameObject);
        }
		
		// The additive is identified by comparing its sprite with the sprites in additypes[1..3].
		// The matching player.addis slot, one index lower, is then checked for a zero count. The
		// method returns silently, with no message, when that slot is empty.
		if (at.addiSprite == Game.Instance.additypes[1].addiSprite && Game.Instance.player.addis[0].num == 0 ||
		    at.addiSprite == Game.Instance.additypes[2].addiSprite && Game.Instance.player.addis[1].num == 0 ||
			at.addiSprite == Game.Instance.additypes[3].addiSprite && Game.Instance.player.addis[2].num == 0)
		{
			return;
		}
		
		// ThrowAddi is called only when the owned count is above zero, and the tab is then
		// redrawn.
		Game.Instance.player.ThrowAddi(at, 1);
		
		this.ShowAddiTab();
	}
}
