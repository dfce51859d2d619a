/*
 * Drives the hop shop tab for three grades, indexed 0, 1 and 2 in both Game.Instance.hoptypes
 * (prices) and Game.Instance.player.hop (stock counts). ShowHopTab redraws the labels, prices and
 * counts, shows every button, and rebinds each one to ShowBuyWindow or ShowThrowWindow with the
 * matching player.hop entry. Those two handlers change stock by one unit and then call ShowHopTab
 * again to refresh the tab. Tutorial flags in tutorialSystem._info can refuse either action, and
 * on the first tutorial day only the grade 0 buttons stay visible.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class HopTab : InfoTab
{

    /**** Магазин хмеля ****/
    public Text headhopText;
    public Text cheaphopnameText;
    public Text selhopnameText;
    public Text elitehopnameText;
    // Кнопки покупки
    public Button buycheaphopButton;
    public Button buyselhopButton;
    public Button buyelitehopButton;
    // Паннели с информацией о стоимости
    public RectTransform cheaphoppricePanel;
    public RectTransform selhoppricePanel;
    public RectTransform elitehoppricePanel;
    
    public Text cheaphoppriceText;
    public Text selhoppriceText;
    public Text elitehoppriceText;
    // Кнопки сбрасывать хмель
    public Button throwcheaphopButton;
    public Button throwselhopButton;
    public Button throwelitehopButton;
    // Количество каждого сорта хмеля, кг
    public Text cheaphopnumText;
    public Text selhopnumText;
    public Text elitehopnumText;

    /// <summary>
    /// Safe to call repeatedly: listeners are cleared before they are re-added, and visibility is
    /// reset before the tutorial check hides anything.
    /// </summary>
    public void ShowHopTab()
    {
        /*** Показываем сорта хмеля на вкладке магазина ***/
        if (Game.Instance._russian)
		{
            headhopText.text = "Хмель";
			cheaphopnameText.text = "Обычный\r\nхмель";
			selhopnameText.text = "Отборный\r\nхмель";
			elitehopnameText.text = "Элитный\r\nхмель";
            // The shown price is hop_price divided by 4 and rounded to two decimals. For example,
            // a hop_price of 10 displays as "2.5" and a hop_price of 3 displays as "0.75".
            cheaphoppriceText.text = "Цена $ " + Math.Round(Game.Instance.hoptypes[0].hop_price / 4, 2);
            selhoppriceText.text = "Цена $ " + Math.Round(Game.Instance.hoptypes[1].hop_price / 4, 2);
            elitehoppriceText.text = "Цена $ " + Math.Round(Game.Instance.hoptypes[2].hop_price / 4, 2);
		}
        else if (Game.Instance._english)
		{
            headhopText.text = "Hop";
			cheaphopnameText.text = "Cheap\r\nhop";
			selhopnameText.text = "Premium\r\nhop";
            elitehopnameText.text = "Special\r\nhop";
            cheaphoppriceText.text = "Price $ " + Math.Round(Game.Instance.hoptypes[0].hop_price / 4, 2);
            selhoppriceText.text = "Price $ " + Math.Round(Game.Instance.hoptypes[1].hop_price / 4, 2);
            elitehoppriceText.text = "Price $ " + Math.Round(Game.Instance.hoptypes[2].hop_price / 4, 2);
		}
        else if (Game.Instance._german)
		{
            headhopText.text = "Hopfen";
			cheaphopnameText.text = "Billiger\r\nHopfen";
			selhopnameText.text = "Premium\r\nHopfen";
            elitehopnameText.text = "Besonderer\r\nHopfen";
            cheaphoppriceText.text = "Preis $ " + Math.Round(Game.Instance.hoptypes[0].hop_price / 4, 2);
            selhoppriceText.text = "Preis $ " + Math.Round(Game.Instance.hoptypes[1].hop_price / 4, 2);
            elitehoppriceText.text = "Preis $ " + Math.Round(Game.Instance.hoptypes[2].hop_price / 4, 2);
		}
        else if (Game.Instance._french)
        {
            headhopText.text = "Houblon";
            cheaphopnameText.text = "Houblon\r\nbon marché";
            selhopnameText.text = "Houblon\r\npremium";
            elitehopnameText.text = "Houblon\r\nspécial";
            cheaphoppriceText.text = "Prix $ " + Math.Round(Game.Instance.hoptypes[0].hop_price / 4, 2);
            selhoppriceText.text = "Prix $ " + Math.Round(Game.Instance.hoptypes[1].hop_price / 4, 2);
            elitehoppriceText.text = "Prix $ " + Math.Round(Game.Instance.hoptypes[2].hop_price / 4, 2);
        }
        else if (Game.Instance._spanish)
        {
            headhopText.text = "Lúpulo";
            cheaphopnameText.text = "Lúpulo\r\nbarato";
            selhopnameText.text = "Lúpulo\r\npremium";
            elitehopnameText.text = "Lúpulo\r\nespecial";
            cheaphoppriceText.text = "Precio $ " + Math.Round(Game.Instance.hoptypes[0].hop_price / 4, 2);
            selhoppriceText.text = "Precio $ " + Math.Round(Game.Instance.hoptypes[1].hop_price / 4, 2);
            elitehoppriceText.text = "Precio $ " + Math.Round(Game.Instance.hoptypes[2].hop_price / 4, 2);
        }

        // Выводим количество каждого сорта хмеля
        cheaphopnumText.text = Game.Instance.player.hop[0].num.ToString();
        selhopnumText.text = Game.Instance.player.hop[1].num.ToString();
        elitehopnumText.text = Game.Instance.player.hop[2].num.ToString();

		// показываем кнопки и панели с ценами
        buycheaphopButton.gameObject.SetActive(true);
        // All six buttons and three price panels are switched on each call. Without this, buttons
        // hidden on the first tutorial day would stay hidden on later days.
        buyselhopButton.gameObject.SetActive(true);
        buyelitehopButton.gameObject.SetActive(true);
        throwcheaphopButton.gameObject.SetActive(true);
        throwselhopButton.gameObject.SetActive(true);
        throwelitehopButton.gameObject.SetActive(true);
        cheaphoppricePanel.gameObject.SetActive(true);
        selhoppricePanel.gameObject.SetActive(true);
        elitehoppricePanel.gameObject.SetActive(true);

		// очищаем функции и назначаем покупку хмеля
        buycheaphopButton.onClick.RemoveAllListeners();
        buycheaphopButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); }); //Звук
        // Each delegate reads Game.Instance.player.hop[i] when clicked, not when bound, so it
        // always acts on the current player's entry for that grade.
        buycheaphopButton.onClick.AddListener(delegate { ShowBuyWindow(Game.Instance.player.hop[0]); });
        buyselhopButton.onClick.RemoveAllListeners();
        buyselhopButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); }); //Звук
        buyselhopButton.onClick.AddListener(delegate { ShowBuyWindow(Game.Instance.player.hop[1]); });
        buyelitehopButton.onClick.RemoveAllListeners();
        buyelitehopButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); }); //Звук
        buyelitehopButton.onClick.AddListener(delegate { ShowBuyWindow(Game.Instance.player.hop[2]); });

		// сброс хмеля
        throwcheaphopButton.onClick.RemoveAllListeners();
        throwcheaphopButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); }); //Звук
        throwcheaphopButton.onClick.AddListener(delegate { ShowThrowWindow(Game.Instance.player.hop[0]); });
        throwselhopButton.onClick.RemoveAllListeners();
        throwselhopButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); }); //Звук
        throwselhopButton.onClick.AddListener(delegate { ShowThrowWindow(Game.Instance.player.hop[1]); });
        throwelitehopButton.onClick.RemoveAllListeners();
        throwelitehopButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); }); //Звук
        throwelitehopButton.onClick.AddListener(delegate { ShowThrowWindow(Game.Instance.player.hop[2]); });

        // В туториале в первый день скрываем кнопки отборного и элитного хмеля
        if(Game.Instance.tutorialSystem._tutorial && 
            Game.Instance.cur_day == 1 && Game.Instance.cur_month == 1 && Game.Instance.cur_week == 1)
        {
            // Reached only when the tutorial is on and day, week and month are all 1. It runs
            // after the buttons were shown above, so it hides the grade 1 and grade 2 buttons and
            // leaves grade 0 usable.
            buyelitehopButton.gameObject.SetActive(false);
            buyselhopButton.gameObject.SetActive(false);
            throwelitehopButton.gameObject.SetActive(false);
            throwselhopButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Steps in order: tutorial gates, closing a dialog left on the top canvas, a storage capacity
    /// check, then BuyHop for one unit of ht and a redraw of the tab.
    /// </summary>
    public void ShowBuyWindow(HopType ht)
	{
        /*** Покупка 1кг хмеля сорта ht ***/

        // ограничения туториала
		if (!Game.Instance.tutorialSystem._info[13] && Game.Instance.player.hop[0].num > 0)
        {
            // While _info[13] is false, any purchase is refused once the player holds at least one
            // unit of grade 0. With a grade 0 count of 0, one buy goes through; after that,
            // further clicks return here.
            return; 
        }
        if (Game.Instance.tutorialSystem._info[13] && !Game.Instance.tutorialSystem._info[69])
        {
            // Once _info[13] is true, buying stays refused until _info[69] is also true. After
            // that, neither gate applies.
            return; 
        }

        // Если предыдущее окно - окно диалога, сначала закрываем его
        if (Game.Instance.active_canvas.Count > 0 &&
            Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>() != null)
        {
            // Only the DialogWindow's own object is destroyed. Its canvas is not removed from
            // active_canvas here.
            Destroy(Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].
                    GetComponentInChildren<DialogWindow>().gameObject);
        }

		// проверяем, есть ли место на складе для покупки
        if (Game.Instance.player.RawStock() >=
            75 + 25 * Game.Instance.player.brewery_size / 4000)
        {

            // The limit is 75 + 25 * brewery_size / 4000, multiplied before dividing. A
            // brewery_size of 4000 gives 75 + 100000/4000 = 100, and 8000 gives 125. A stock of 99
            // under the first limit still allows one more purchase; at 100 the purchase is
            // refused.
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
				Game.Instance.ShowOneButtonWindow("L'entrepôt est rempli");
			}
            else if (Game.Instance._spanish)
            {
				Game.Instance.ShowOneButtonWindow("El almacenamiento está lleno");
			}

            // Returning here skips both BuyHop and the ShowHopTab redraw. The message uses the
            // first language flag that is set.
            return;
        }

        Game.Instance.player.BuyHop(ht, 1);

        // Redrawing rebinds all listeners and applies the first-day tutorial hiding again.
        ShowHopTab();
	}

	/// <summary>
	/// Uses the same tutorial gates and dialog closing as buying, but has no capacity check. A
	/// stock of zero is the only further reason to refuse.
	/// </summary>
	public void ShowThrowWindow(HopType ht)
	{
        /*** Сбросить в мусор 1кг хмеля ***/

        // ограничения туториала
		if (!Game.Instance.tutorialSystem._info[13] && Game.Instance.player.hop[0].num > 0)
        {
            return; 
        }
        if (Game.Instance.tutorialSystem._info[13] && !Game.Instance.tutorialSystem._info[69])
        {
            return; 
        }

        // Если предыдущее окно - окно диалога, сначала закрываем его
        if (Game.Instance.active_canvas.Count > 0 &&
            Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>() != null)
        {
            Destroy(Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].
                    GetComponentInChildren<DialogWindow>().gameObject);
        }

        // можем ли мы сбросить заданный сорт, например у нас может закончиться сорт
        if (ht.hopSprite == Game.Instance.hoptypes[0].hopSprite && Game.Instance.player.hop[0].num == 0 ||
                ht.hopSprite == Game.Instance.hoptypes[1].hopSprite && Game.Instance.player.hop[1].num == 0 ||
                ht.hopSprite == Game.Instance.hoptypes[2].hopSprite && Game.Instance.player.hop[2].num == 0)
        {
            // The grade is identified by comparing ht's sprite with the sprites in hoptypes, and
            // the stock at the same index in player.hop is checked. A count of zero ends the call,
            // so this path never throws away from an empty grade.
            return;
        }

		Game.Instance.player.ThrowHop(ht, 1);
		
		// Refreshes the shown counts after ThrowHop and rebinds the buttons.
		ShowHopTab();
	}
}
