/*
 * Shows one in-game message at a time from the shared list Game.Instance.active_messages, and lets
 * the player page through the list, erase all of it or close the window. The text is localised
 * into Russian, German, English, French or Spanish according to the Game language flags.
 * ShowMessageWindow is the single method that fills every text field and rewires every button;
 * Next, Previous and DeleteMessages each end by calling it again, so the message field also serves
 * as the paging cursor. Closing, whether by the close button or by Escape while this window's
 * canvas is the topmost active one, goes through CloseWindow, which updates the Game canvas lists,
 * releases the cursor block and destroys the window. For a non-null message the text is chosen
 * first by message_number, then by event_number, and a catch-all profitability text covers
 * everything else.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Component placed on a window inside its own Canvas. GetComponentInParent&lt;Canvas&gt;() is used
/// throughout to find that canvas, so the window must sit under one. Every UI reference below must
/// point at a live component before ShowMessageWindow runs, because each call writes to the texts
/// and buttons without null checks.
/// </summary>
public class MessageWindow : MonoBehaviour
{
    /// <summary>
    /// Message currently on screen, or null when the list is empty or has just been erased. Next
    /// and Previous find it in active_messages by reference with IndexOf, so paging moves from it
    /// only if it is the same object the list holds.
    /// </summary>
    public Message message;
    /// <summary>
    /// Its listeners are replaced on every ShowMessageWindow call, so listeners added elsewhere at
    /// runtime are dropped. Listeners set up in the Inspector are persistent and are not affected
    /// by RemoveAllListeners.
    /// </summary>
    public Button closeButton;

    /// <summary>
    /// Window title. It is set only from the language flags, so it keeps its previous text if none
    /// of them is set.
    /// </summary>
    public Text headText;
    /// <summary>
    /// Body of the message. It receives the localised description, with the beer, pub, car or
    /// company name and any koef-derived number built into the string.
    /// </summary>
    public Text messageText;
    /// <summary>
    /// Shows the one-based position of the current message and the list length, for example "3 /
    /// 5", or a fixed "0 / 0" in the empty state.
    /// </summary>
    public Text numText;

    /// <summary>
    /// Back and next buttons call Previous and Next. Those methods already stop at the ends of the
    /// list, so the buttons are never disabled here.
    /// </summary>
    public Button backButton;
    public Button nextButton;

    /// <summary>
    /// The erase button removes every active message at once, not only the one on screen.
    /// </summary>
    public Button eraseButton;

    /// <summary>
    /// The date and title rows are hidden in the empty state and shown again as soon as a real
    /// message is displayed.
    /// </summary>
    public Text dateText;
    /// <summary>
    /// Receives the short localised title of the current message, picked by the same branch that
    /// writes messageText.
    /// </summary>
    public Text nameText;

    /// <summary>
    /// Runs every frame. Only the window whose canvas is the last entry of active_canvas reacts to
    /// Escape, so a stack of open windows closes one at a time from the top.
    /// </summary>
    public void Update()
    {
        // IndexOf gives -1 for a canvas that is not in the list. That equals Count - 1 only when
        // the list is empty, so a window whose canvas is not registered still closes on Escape
        // when no canvas is listed at all.
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            // The sound plays before closing, in the same order as the close button listeners
            // wired in ShowMessageWindow.
            Game.Instance.SpecialClickAudio();
            // The parent canvas is passed along so that CloseWindow can unregister it and, unless
            // it is BrewingCanvas, destroy it together with this window.
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }
    }

    /// <summary>
    /// Tears down a window and its canvas. Both are passed in, but the InfoTip check below looks at
    /// this component's own parent canvas rather than the canvas argument. Every caller in this
    /// class passes this window's gameObject and its parent canvas, so the two agree here.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // The shared info tip may be parented under this canvas. Moving it back under mapCanvas
        // before the canvas is destroyed keeps Destroy from taking the tip object down with its
        // old parent.
        if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
        {
            // SetParent with a single argument keeps the tip's world position, so it stays where
            // it was on screen until something else moves it.
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        }

        // Only an active canvas is unregistered and destroyed. An inactive one keeps its entries
        // in active_canvas and block_canvas, although the cursor is still unblocked and the window
        // still destroyed below.
        if (canvas.gameObject.activeInHierarchy)
        {
            // Removing the canvas from active_canvas makes the window beneath it the last entry,
            // so that window's own Update starts answering Escape.
            Game.Instance.active_canvas.Remove(canvas);
            // Removing from block_canvas as well keeps the blocking list in step with the active
            // list for this canvas.
            Game.Instance.block_canvas.Remove(canvas);
            // A canvas named BrewingCanvas is kept alive after being unregistered, so only the
            // window object below is removed from it. Any other canvas is destroyed together with
            // all of its children, this window included.
            if (canvas.name != "BrewingCanvas") { Destroy(canvas.gameObject); }
        }
        // The cursor block is released unconditionally, even if other canvases are still listed in
        // block_canvas.
        Game.Instance.kursor._blocked = false;

        // The window is destroyed separately because a BrewingCanvas survives and the window must
        // still go. The null check lets a caller close a canvas without naming a window.
        if (window != null)
        {
            Destroy(window);
        }
    }

    /// <summary>
    /// Fills the whole window for one message, or shows the empty state when mes is null. It stores
    /// mes first, rewires all four buttons, sets the localised title, and then either writes
    /// placeholder text or formats the date, title and body from the message fields. Next, Previous
    /// and DeleteMessages call it again to redraw, so it can run many times on the same window.
    /// </summary>
    public void ShowMessageWindow(Message mes)
    {
        // The message is stored before anything else so that Next, Previous and the counter below
        // all work from the new message.
        message = mes;

        // Calling RemoveAllListeners before AddListener keeps repeated calls from stacking
        // handlers. Without it, one click would play the sound and close the window once for every
        // earlier redraw.
        closeButton.onClick.RemoveAllListeners();
        // Listeners run in the order they were added, so the sound is requested before the window
        // is destroyed.
        closeButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
        // The canvas is looked up when the button is clicked, not when the listener is added.
        closeButton.onClick.AddListener(delegate { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

        // The language flags are tested in a fixed order: Russian, then English or French, German,
        // Spanish. If several flags were set, the earliest match wins.
        if (Game.Instance._russian)
        {
            headText.text = "Сообщения";
        }
        else if (Game.Instance._english || Game.Instance._french)
        {
            // English and French share this title.
            headText.text = "Messages";
        }
        else if (Game.Instance._german)
        {
            headText.text = "Nachrichten";
        }
        else if(Game.Instance._spanish)
        {
            headText.text = "Mensajes";
        }

        // Erase plays the normal click sound through this listener because DeleteMessages plays
        // none, whereas Next and Previous play it inside their own bodies.
        eraseButton.onClick.RemoveAllListeners();
        eraseButton.onClick.AddListener(delegate { Game.Instance.NormalClickAudio(); });
        // The delete runs after the sound. It then redraws this same window in its empty state
        // through ShowMessageWindow(null).
        eraseButton.onClick.AddListener(delegate { DeleteMessages(); });

        backButton.onClick.RemoveAllListeners();
        // No sound listener is added for back and next, since Previous and Next play the click
        // themselves.
        backButton.onClick.AddListener(delegate { Previous(); });

        nextButton.onClick.RemoveAllListeners();
        nextButton.onClick.AddListener(delegate { Next(); });

        // Empty state. It is shown when the window is opened with nothing to read and after
        // DeleteMessages clears the list.
        if (mes == null)
        {
            // The counter is hard-coded here rather than derived from active_messages, so it reads
            // "0 / 0" whatever the list holds.
            numText.text = "0 / 0";
            // Date and title rows are hidden instead of cleared, and are re-enabled in the
            // non-null branch.
            dateText.gameObject.SetActive(false);
            nameText.gameObject.SetActive(false);

            // Here, unlike the title, English and French each have their own text. With no flag
            // set, the body keeps its previous text.
            if (Game.Instance._russian)
            {
                messageText.text = "Нет сообщений";
            }
            else if (Game.Instance._english)
            {
                messageText.text = "No messages";
            }
            else if (Game.Instance._german)
            {
                messageText.text = "Keine Nachrichten";
            }
            else if(Game.Instance._french)
            {
                messageText.text = "Pas de messages";
            }
            else if(Game.Instance._spanish)
            {
                messageText.text = "No hay mensajes";
            }
        }
        else
        {
            // Re-enables the rows hidden by the empty state, so moving from empty to a real
            // message brings them back.
            dateText.gameObject.SetActive(true);
            nameText.gameObject.SetActive(true);

            // The position is found by reference. For the third of five messages IndexOf returns
            // 2, which gives "3 / 5". A message missing from the list gives IndexOf -1 and shows
            // "0 / 5".
            numText.text = (Game.Instance.active_messages.IndexOf(message) + 1).ToString() + " / " + Game.Instance.active_messages.Count.ToString();
            
            // Each language block repeats the same dispatch: message_number 1 to 6, 8 and 9 first,
            // then event_number 1 to 7 and 9. Any other combination lands in the final
            // profitability branch, which reads event_district. The flags are tested here in a
            // different order from the title: Russian, German, English, French, Spanish. With no
            // flag set, the date, title and body keep their previous text.
            if (Game.Instance._russian)
            {
                // Day, week and month are printed, each followed by a one-letter unit suffix, and
                // then the time as a whole hour followed by " : 00". The hour is printed as
                // stored, with no 12-hour conversion in this language.
                dateText.text = message.day.ToString() + "д " + message.week.ToString() + "н " + message.month.ToString() + "м  " + message.time.ToString() + " : 00";

                // message_number 1 needs no other data. The text is fixed and reads no message
                // fields.
                if(message.message_number == 1)
                {
                    nameText.text = "Новый заказ";
                    messageText.text = "Появился новый заказ на поставку пива";
                }
                else if(message.message_number == 2)
                {
                    nameText.text = "В пабе закончилось пиво";
                    // Reads event_district.playerPub, so a message_number 2 message must carry a
                    // district whose pub is set.
                    messageText.text = "В вашем пабе \"" + message.event_district.playerPub.pub_name + "\" закончилось пиво!" + "\r\n\r\nПосетителям это не понравится!";

                }
                else if(message.message_number == 3)
                {
                    nameText.text = "Истек срок годности пива";
                    // Spoilage has three possible sources, checked in this order: a pub when
                    // event_district is set, a car when car_spoil is set, and otherwise the
                    // brewery store. A message that has both a district and a car is reported as
                    // pub spoilage.
                    if(message.event_district != null)
                    {
                        messageText.text = "В вашем пабе \"" + message.event_district.playerPub.pub_name + "\"" +
                            "\r\nиспортилось пиво" +
                            "\r\n" + message.beer_name;
                    }
                    else if(message.car_spoil != null)
                    {
                        // The car number is the position that IndexOf reports for car_spoil in the
                        // player's cars collection, printed as is without adding one.
                        messageText.text = "Испортилось пиво" + "\r\n" + message.beer_name + "," + "\r\n" + "погруженное в машину #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString();
                    }
                    else
                    {
                        // Fallback for spoilage with neither a district nor a car. Only beer_name
                        // is read.
                        messageText.text = "На складе пивоварни испортилось пиво" + "\r\n" + message.beer_name;
                    }
                }
                else if(message.message_number == 4)
                {
                    nameText.text = "Изменение налоговой политики";
                    // Here koef is a multiplier: below 1 is a cut, 1 or above is a rise. The sign
                    // is written as a literal and the size as a whole percent. For koef 0.75 the
                    // text ends "- 25 %", for 1.25 it ends "+ 25 %", and exactly 1 goes to the
                    // rise branch and shows "+ 0 %".
                    if(message.koef < 1f)
                    {
                        // The (int) cast truncates toward zero, so a fractional percentage loses
                        // its decimals instead of being rounded.
                        messageText.text = "Правительство города решило снизить налоги" + "\r\n\r\nВозможно, что это просто опечатка" + "\r\n\r\n\r\n" + "Налоги:  - " + ((int)(100 - message.koef * 100)).ToString() + " %";
                    }
                    else
                    {
                        // In the rise branch the order of subtraction is reversed, koef * 100 -
                        // 100, so the printed number is positive after the literal plus sign.
                        messageText.text = "Правительство города решило повысить налоги" + "\r\n\r\nГраждане замерли в ожидании улучшения качества дорог и социального обеспечения" + "\r\n\r\n\r\n" + "Налоги:  + " + ((int)(message.koef * 100 - 100)).ToString() + " %";
                    }
                }
                else if(message.message_number == 5)
                {
                    nameText.text = "Изменение цен на ингредиенты";
                    // Same multiplier meaning as the tax case, but the percentage is not cast to
                    // int, so any fractional part is shown. For example, koef 0.875 gives 12.5.
                    // Mathf.Abs keeps the number positive because the sign is the literal before
                    // it.
                    if(message.koef < 1f)
                    {
                        // raw_num picks the ingredient: 0 is malt, 1 is hops, 2 is yeast, and any
                        // other value gives the additives text.
                        if(message.raw_num == 0)
                        {
                            // The text opens with a fixed cause sentence, followed by blank lines
                            // and the price change line.
                            messageText.text = "Большой урожай зерновых культур вызвал снижение цен на солод" + "\r\n\r\n" + 
                                "\r\nЦены на солод:  - " + Mathf.Abs(100 - message.koef * 100).ToString() + " %";
                        }
                        else if(message.raw_num == 1)
                        {
                            messageText.text = "Изобретение новых удобрений и средств по борьбе с паразитами вызвало снижение цен на хмель" + "\r\n\r\n" +
                                "\r\nЦены на хмель:  - " + Mathf.Abs(100 - message.koef * 100).ToString() + " %";
                        }
                        else if(message.raw_num == 2)
                        {
                            messageText.text = "Производители пивных дрожжей снизили цены на свою продукцию" + "\r\n\r\n" +
                                "\r\nЦены на дрожжи:  - " + Mathf.Abs(100 - message.koef * 100).ToString() + " %";
                        }
                        else
                        {
                            messageText.text = "Владельцы плантаций в далеких жарких странах увеличили экспорт своей продукции" + "\r\n\r\n" +
                                "\r\nЦены на добавки:  - " + Mathf.Abs(100 - message.koef * 100).ToString() + " %";
                        }
                    }
                    else
                    {
                        // The rise branch mirrors the cut branch with the same raw_num mapping. A
                        // koef of exactly 1 lands here and reads "+ 0 %".
                        if (message.raw_num == 0)
                        {
                            messageText.text = "Низкий урожай зерновых культур вызвал рост цен на солод" + "\r\n\r\n" +
                                "\r\nЦены на солод:  + " + Mathf.Abs(100 - message.koef * 100).ToString() + " %";
                        }
                        else if (message.raw_num == 1)
                        {
                            messageText.text = "Неизвестная болезнь поразила плантации хмеля" + "\r\n\r\n" +
                                "\r\nЦены на хмель:  + " + Mathf.Abs(100 - message.koef * 100).ToString() + " %";
                        }
                        else if (message.raw_num == 2)
                        {
                            messageText.text = "Производители пивных дрожжей повысили цены на свою продукцию" + "\r\n\r\n" +
                                "\r\nЦены на дрожжи:  + " + Mathf.Abs(100 - message.koef * 100).ToString() + " %";
                        }
                        else
                        {
                            messageText.text = "Владельцы плантаций в далеких жарких странах уменьшили экспорт своей продукции" + "\r\n\r\n" +
                                "\r\nЦены на добавки:  + " + Mathf.Abs(100 - message.koef * 100).ToString() + " %";
                        }
                    }
                }
                else if(message.message_number == 6)
                {
                    // message_number 6 builds its body in three parts: a fixed heading, one line
                    // for color1 and one for color2.
                    nameText.text = "Новые тренды на пивном рынке";
                    messageText.text = "Опубликованы результаты исследования пивного рынка" + "\r\n" +
                        "Эксперты сделали следующий прогноз на ближайший месяц" + "\r\n\r\n";
                    // Forecast colours are matched by comparing sprites with the first two entries
                    // of Game.Instance.colors, so that list needs at least two entries. Index 0
                    // selects the pale text, index 1 the dark text, and any other sprite the
                    // mixed-colour text.
                    if (message.color1.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "Самым популярным среди потребителей будет светлое пиво" + "\r\n";
                    }
                    else if (message.color1.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "Самым популярным среди потребителей будет темное пиво" + "\r\n";
                    }
                    else
                    {
                        messageText.text += "Самым популярным среди потребителей будет пиво смешанного цвета" + "\r\n";
                    }

                    // color2 is resolved the same way for the least-popular line. It is appended
                    // without a trailing line break because it ends the text.
                    if (message.color2.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "Наименее популярным среди потребителей будет светлое пиво";
                    }
                    else if (message.color2.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "Наименее популярным среди потребителей будет темное пиво";
                    }
                    else
                    {
                        messageText.text += "Наименее популярным среди потребителей будет пиво смешанного цвета";
                    }
                }
                else if(message.message_number == 8)
                {
                    // message_number 8 reports a whole cargo lost in transit rather than one
                    // spoiled beer.
                    nameText.text = "Перевозка прервана";
                    // Uses car_spoil's position in the player's cars collection, like the car
                    // spoilage text, so car_spoil should be set for this message number.
                    messageText.text = "Весь груз в машине #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString() + " испорчен" + "\r\n" +
                        "Перевозка прервана" + "\r\n" + "Машина вернулась в гараж";
                }
                else if(message.message_number == 9)
                {
                    nameText.text = "Задание вашего агента отменено";
                    // Takes the company name from rival_company, which must be set for
                    // message_number 9.
                    messageText.text = "Агент в пабе \"" + message.rival_company.company_name + "\":" + "\r\n" + "Выполнение текущего задания невозможно" + "\r\n\r\n" + "Израсходованные на шпионаж деньги возвращены";
                }
                else if(message.event_number == 1)
                {
                    // The event_number branches are reached only when message_number matched none
                    // of the cases above. Most of them read event_district.playerPub.pub_name.
                    nameText.text = "Визит популярного блогера";
                    messageText.text = "Ваш паб \"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "посетил популярный блогер";
                }
                else if(message.event_number == 2)
                {
                    nameText.text = "Дебош";
                    messageText.text = "В вашем пабе \"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "произошел дебош";
                }
                else if(message.event_number == 3)
                {
                    nameText.text = "Проверка";
                    messageText.text = "В ваш паб \"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "пришла проверка из надзорных органов";
                }
                else if(message.event_number == 4)
                {
                    nameText.text = "Большие чаевые";
                    // For the money events, koef is the amount itself, printed with its default
                    // float text after a literal "+ $" or "- $". The sign is fixed by the event
                    // type, not by koef.
                    messageText.text = "Большая компания посетителей отметила какой-то праздник в вашем пабе" + "\r\n" + "\"" + message.event_district.playerPub.pub_name + "\" " + "и оставила большие чаевые" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if(message.event_number == 5)
                {
                    nameText.text = "Рекламное партнерство";
                    // The advertising event names no pub, so it reads only koef and needs no
                    // district.
                    messageText.text = "Небольшая компания заключила с вами договор о размещении своей рекламы в ваших пабах" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if(message.event_number == 6)
                {
                    nameText.text = "Расходы на срочный ремонт";
                    messageText.text = "В вашем пабе \"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "требуется небольшой ремонт" + "\r\n" + "оборудования и помещений" + "\r\n\r\n\r\n- $ " + message.koef.ToString();
                }
                else if(message.event_number == 7)
                {
                    nameText.text = "Штрафы";
                    // The fine event also reads only koef.
                    messageText.text = "Вы были оштрафованы" + "\r\n" + "за административные правонарушения" + "\r\n\r\n\r\n- $ " + message.koef.ToString();
                }
                else if (message.event_number == 9)
                {
                    nameText.text = "Пить - здоровью вредить!";
                    // event_number 9 reads both the district name and its pub. The drop in
                    // popularity is koef, shown after a literal minus sign.
                    messageText.text = "Администрация района " + message.event_district.district_name + " начала кампанию по пропаганде здорового образа жизни" + "\r\n" + "\r\n" + "Паб \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "популярность  - " + message.koef.ToString();
                }
                else
                {
                    // Catch-all for every message that matched no numbered case, including
                    // event_number 8 and any other value. It still dereferences
                    // event_district.playerPub, so such messages need a district with a pub.
                    nameText.text = "Изменение рентабельности";
                    messageText.text = "Колебания цен и волатильность рынка повлияли на рентабельность одного из ваших пабов" + "\r\n" + "Так сказали эксперты по экономике" + "\r\n" + "Вы не совсем поняли, что они имели в виду, но говорили они очень уверенно" + "\r\n\r\n" + "Паб \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "рентабельность  ";
                    // Here the sign comes from koef itself: -3 shows "- 3", 2.5 shows "+ 2.5", and
                    // 0 shows "+ 0".
                    if (message.koef < 0f)
                    {
                        messageText.text += "- " + Mathf.Abs(message.koef).ToString();
                    }
                    else
                    {
                        messageText.text += "+ " + message.koef.ToString();
                    }
                }
            }
            else if (Game.Instance._german)
            {
                // German block, with the same dispatch and data requirements as the Russian one,
                // its own unit letters in the date, and the hour printed as stored.
                dateText.text = message.day.ToString() + "T " + message.week.ToString() + "W " + message.month.ToString() + "M  " + message.time.ToString() + " : 00";
                if (message.message_number == 1)
                {
                    nameText.text = "Neuer Lieferauftrag";
                    messageText.text = "Es gibt einen neuen bierlieferauftrag";
                }
                else if (message.message_number == 2)
                {
                    nameText.text = "Das Bier ist vorbei";
                    messageText.text = "In der Kneipe \"" + message.event_district.playerPub.pub_name + "\" ist das Bier vorbei";

                }
                else if (message.message_number == 3)
                {
                    nameText.text = "Bier verdorben";
                    // Same three-way choice of spoilage source as in the Russian block.
                    if (message.event_district != null)
                    {
                        messageText.text = message.beer_name + "In der Kneipe \"" + message.event_district.playerPub.pub_name + "\"" +
                            "\r\nwurde Bier verdorben";
                    }
                    else if (message.car_spoil != null)
                    {
                        messageText.text = "Bier " + message.beer_name + "\r\n" + "im Auto #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString() + " verdorben";
                    }
                    else
                    {
                        messageText.text = "In der Lager der Brauerei wurde" + "\r\n" + "Bier " + message.beer_name + " verdorben";
                    }
                }
                else if (message.message_number == 4)
                {
                    nameText.text = "Änderungen in der Steuerpolitik";
                    if (message.koef < 1f)
                    {
                        // Same truncated whole-percent arithmetic as the Russian tax text.
                        messageText.text = "Stadtverwaltung beschloss, Steuern zu senken" + "\r\n\r\nEs ist möglich, dass es nur ein Tippfehler ist" + "\r\n\r\n\r\n" + "Steuern:  - " + ((int)(100 - message.koef * 100)).ToString() + " %";
                    }
                    else
                    {
                        messageText.text = "Stadtverwaltung beschließt Steuererhöhung" + "\r\n\r\nBürger freuen sich auf Verbesserung der Qualität von Straßen und sozialen Diensten" + "\r\n\r\n\r\n" + "Steuern:  + " + ((int)(message.koef * 100 - 100)).ToString() + " %";
                    }
                }
                else if (message.message_number == 5)
                {
                    nameText.text = "Änderungen der Preise der Zutaten";
                    if (message.koef < 1f)
                    {
                        // The German cut branch skips Mathf.Abs. Since koef is below 1 here, 100 -
                        // koef * 100 is already positive, so the printed value is the same.
                        if (message.raw_num == 0)
                        {
                            messageText.text = "Hohe Getreideernte sorgte für sinkende Malzpreise" + "\r\n\r\n" +
                                "\r\nPreis von Malz:  - " + ((100f - message.koef * 100f).ToString()) + " %";
                        }
                        else if (message.raw_num == 1)
                        {
                            messageText.text = "Die Entwicklung neuer Düngemittel und Insektenschutzmittel führte zu einem Rückgang der Hopfenpreise" + "\r\n\r\n" +
                                "\r\nPreis von Hopfen:  - " + ((100f - message.koef * 100f).ToString()) + " %";
                        }
                        else if (message.raw_num == 2)
                        {
                            messageText.text = "Bierhefe-Lieferanten haben Preise für Ihre Produkte gesenkt" + "\r\n\r\n" +
                                "\r\nPreis von Bierhefe:  - " + ((100f - message.koef * 100f).ToString()) + " %";
                        }
                        else
                        {
                            messageText.text = "Ausländische Landwirte haben Exporte Ihrer Produkte erhöht" + "\r\n\r\n" +
                                "\r\nPreis von Zusatzstoffe:  - " + ((100f - message.koef * 100f).ToString()) + " %";
                        }
                    }
                    else
                    {
                        if (message.raw_num == 0)
                        {
                            messageText.text = "Schlechte Getreideernte sorgte für Anstieg der Malzpreiser" + "\n\r\n" +
                                "\r\nPreis von Malz:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 1)
                        {
                            messageText.text = "Unbekannte Krankheit traf Hopfen auf Plantagen" + "\r\n\r\n" +
                                "\r\nPreis von Hopfen:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 2)
                        {
                            messageText.text = "Bierhefe-Lieferanten haben Preise für Ihre Produkte erhöht" + "\r\n\r\n" +
                                "\r\nPreis von Bierhefe:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else
                        {
                            messageText.text = "Ausländische Plantagenbesitzer haben die Exporte Ihrer Produkte verringert" + "\r\n\r\n" +
                                "\r\nPreis von Zusatzstoffe:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                    }
                }
                else if (message.message_number == 6)
                {
                    nameText.text = "Neue trends auf dem Biermarkt";
                    messageText.text = "Veröffentlicht die Ergebnisse einer Studie des Biermarktes" + "\r\n" +
                        "Experten haben folgende Prognose für den nächsten Monat" + "\r\n\r\n";
                    // Same two-entry sprite match against Game.Instance.colors as in the Russian
                    // forecast.
                    if (message.color1.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "Helles Bier wird am beliebtesten sein" + "\r\n";
                    }
                    else if (message.color1.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "Dunkles Bier wird am beliebtesten sein" + "\r\n";
                    }
                    else
                    {
                        messageText.text += "Mischfarbe Bier wird die beliebteste sein" + "\r\n";
                    }

                    if (message.color2.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "Helles Bier wird am wenigsten beliebt sein";
                    }
                    else if (message.color2.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "Dunkles Bier wird am wenigsten beliebt sein";
                    }
                    else
                    {
                        messageText.text += "Mischfarbe Bier wird die wenigsten beliebt sein";
                    }
                }
                else if (message.message_number == 8)
                {
                    nameText.text = "Der Transport wird abgesagt";
                    messageText.text = "Alle Fracht im Auto #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString() + " ist verwöhnt" + "\r\n" +
                        "Der Transport wird abgesagt";
                }
                else if (message.message_number == 9)
                {
                    nameText.text = "Die Mission des Agenten wurde abgesagt";
                    // Unlike the Russian, French and Spanish texts, this one ends after the
                    // mission line, with no note about returned money.
                    messageText.text = "Agent in \"" + message.rival_company.company_name + "\":" + "\r\n" + "Die aktuelle mission kann nicht abgeschlossen werden.";
                }
                else if (message.event_number == 1)
                {
                    nameText.text = "Besuch eines beliebten Bloggers";
                    messageText.text = "Beliebte blogger hat die Kneipe \"" + message.event_district.playerPub.pub_name + "\"" + " besucht";
                }
                else if (message.event_number == 2)
                {
                    nameText.text = "Schlägerei";
                    messageText.text = "Es gab eine Schlägerei in der Kneipe \"" + message.event_district.playerPub.pub_name + "\"";
                }
                else if (message.event_number == 3)
                {
                    nameText.text = "Inspektion";
                    messageText.text = "Inspektionsteam ist in der Kneipe \"" + message.event_district.playerPub.pub_name + "\"" + " gekommen";
                }
                else if (message.event_number == 4)
                {
                    nameText.text = "Großes Trinkgeld";
                    messageText.text = "Eine große Gesellschaft von Besuchern feierte einen Urlaub in der Kneipe" + "\r\n" + "\"" + message.event_district.playerPub.pub_name + "\" " + "und hinterließ ein großes Trinkgeld" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if (message.event_number == 5)
                {
                    nameText.text = "Werbepartnerschaft";
                    messageText.text = "Eine kleine Firma hat einen Vertrag über die Platzierung von Werbung in Kneipen" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if (message.event_number == 6)
                {
                    nameText.text = "Kosten für dringende Reparaturen";
                    messageText.text = "Einige Ausrüstung brach" + "\r\n" + "in der Kneipe \"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "Notfall-Reparatur erforderlich" + "\r\n\r\n\r\n- $ " + message.koef.ToString();
                }
                else if (message.event_number == 7)
                {
                    nameText.text = "Geldstrafen";
                    // The fine event reads only koef, as in the other languages.
                    messageText.text = "Sie wurden für Ordnungswidrigkeiten bestraft" + "\r\n" + "\r\n\r\n- $ " + message.koef.ToString();
                }
                else if (message.event_number == 9)
                {
                    nameText.text = "Gesunder lebensstil";
                    messageText.text = "Stadtverwaltung von " + message.event_district.district_name + " hat eine Kampagne zur Förderung eines gesunden Lebensstils begonnen" + "\r\n" + "\r\n" + "Kneipe \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "Popularität  - " + message.koef.ToString();
                }
                else
                {
                    nameText.text = "Veränderungen in der Rentabilität";
                    // Same signed-koef formatting as the Russian catch-all, and it also needs
                    // event_district.playerPub.
                    messageText.text = "Schwankungen der Preise und Marktvolatilität haben die Rentabilität von pub beeinflusst" + "\r\n" + "Das haben zumindest einige ökonomen gesagt" + "\r\n" + "Du bist nicht genau sicher, was Sie damit meinten, aber Sie Schienen ziemlich zuversichtlich zu sein, was Sie sagten" + "\r\n\r\n" + "Kneipe \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "Rentabilität  ";
                    if (message.koef < 0f)
                    {
                        messageText.text += "- " + Mathf.Abs(message.koef).ToString();
                    }
                    else
                    {
                        messageText.text += "+ " + message.koef.ToString();
                    }
                }
            }
            else if (Game.Instance._english)
            {
                // Only the English date adds a suffix. Hours 8 through 12 inclusive get "am" and
                // every other hour gets "pm", with the hour number printed unchanged: 9 shows "9 :
                // 00 am" and 20 shows "20 : 00 pm".
                if (message.time <= 12 && message.time >= 8)
                {
                    dateText.text = message.day.ToString() + "d " + message.week.ToString() + "w " + message.month.ToString() + "m  " + message.time.ToString() + " : 00 am";
                }
                else
                {
                    dateText.text = message.day.ToString() + "d " + message.week.ToString() + "w " + message.month.ToString() + "m  " + message.time.ToString() + " : 00 pm";
                }
                // From here on, the English dispatch matches the other languages case for case.
                if (message.message_number == 1)
                {
                    nameText.text = "New delivery order";
                    messageText.text = "There is a new beer delivery order";
                }
                else if (message.message_number == 2)
                {
                    nameText.text = "Out of beer";
                    messageText.text = "There is no more beer in your pub \"" + message.event_district.playerPub.pub_name + "\"";

                }
                else if (message.message_number == 3)
                {
                    nameText.text = "This beer is past its best-by date";
                    // Same pub, then car, then brewery order for spoilage as in the other blocks.
                    if (message.event_district != null)
                    {
                        messageText.text = message.beer_name + " in your pub" + "\r\n" +
                            "\"" + message.event_district.playerPub.pub_name + "\"" + " is spoiled";
                    }
                    else if (message.car_spoil != null)
                    {
                        // The car number comes from IndexOf on the player's cars collection,
                        // printed without adding one.
                        messageText.text = message.beer_name + " in your car #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString() + "\r\n" + "is spoiled";
                    }
                    else
                    {
                        messageText.text = message.beer_name + " in your brewery storage is spoiled";
                    }
                }
                else if (message.message_number == 4)
                {
                    nameText.text = "Changes in tax policy";
                    if (message.koef < 1f)
                    {
                        // Taxes use the same truncated percentage as the other languages. koef 0.5
                        // gives "- 50 %".
                        messageText.text = "The city government has decided to reduce taxes" + "\r\n\r\nMaybe it's just a typo?" + "\r\n\r\n\r\n" + "Taxes:  - " + ((int)(100 - message.koef * 100)).ToString() + " %";
                    }
                    else
                    {
                        messageText.text = "The city government has decided to raise taxes" + "\r\n\r\nCitizens are looking forward to improving the quality of roads and social services" + "\r\n\r\n\r\n" + "Taxes:  + " + ((int)(message.koef * 100 - 100)).ToString() + " %";
                    }
                }
                else if (message.message_number == 5)
                {
                    nameText.text = "Changes in the prices of ingredients";
                    // Like the German block, the English cut branch omits Mathf.Abs, which changes
                    // nothing while koef is below 1.
                    if (message.koef < 1f)
                    {
                        if (message.raw_num == 0)
                        {
                            messageText.text = "High grain crop caused a decrease in malt prices" + "\r\n\r\n" +
                                "\r\nMalt price:  - " + ((100f - message.koef * 100f).ToString()) + " %";
                        }
                        else if (message.raw_num == 1)
                        {
                            messageText.text = "The development of new fertilizers and insect repellents caused a decrease in hop prices" + "\r\n\r\n" +
                                "\r\nHop price:  - " + ((100f - message.koef * 100f).ToString()) + " %";
                        }
                        else if (message.raw_num == 2)
                        {
                            messageText.text = "Brewer’s yeast suppliers have reduced prices for their products" + "\r\n\r\n" +
                                "\r\nPrice of yeast:  - " + ((100f - message.koef * 100f).ToString()) + " %";
                        }
                        else
                        {
                            messageText.text = "Foreign farmers have increased exports of their products" + "\r\n\r\n" +
                                "\r\nPrice of additives:  - " + ((100f - message.koef * 100f).ToString()) + " %";
                        }
                    }
                    else
                    {
                        if (message.raw_num == 0)
                        {
                            messageText.text = "Poor grain crop caused an increase in malt prices" + "\r\n\r\n" +
                                "\r\nMalt price:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 1)
                        {
                            messageText.text = "Unknown disease hit hop on plantations" + "\r\n\r\n" +
                                "\r\nHop price:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 2)
                        {
                            messageText.text = "Brewer’s yeast suppliers have increased prices for their products" + "\r\n\r\n" +
                                "\r\nPrice of yeast:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else
                        {
                            messageText.text = "Foreign plantation owners have decreased the exports of their products" + "\r\n\r\n" +
                                "\r\nPrices of additives:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                    }
                }
                else if (message.message_number == 6)
                {
                    nameText.text = "New trends in the beer market";
                    messageText.text = "The results of a study of the beer market are published" + "\r\n" +
                        "Experts made the forecast for the next month" + "\r\n\r\n";
                    // Same sprite comparison against the first two Game.Instance.colors entries,
                    // with mixed colour as the fallback.
                    if (message.color1.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "Pale beer will be the most popular" + "\r\n";
                    }
                    else if (message.color1.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "Dark beer will be the most popular" + "\r\n";
                    }
                    else
                    {
                        messageText.text += "Mixed color beer will be the most popular" + "\r\n";
                    }

                    if (message.color2.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "Pale beer will be the least popular";
                    }
                    else if (message.color2.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "Dark beer will be the least popular";
                    }
                    else
                    {
                        messageText.text += "Mixed color beer will be the least popular";
                    }
                }
                else if (message.message_number == 8)
                {
                    nameText.text = "The transporting is cancelled";
                    messageText.text = "All cargo in the car #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString() + " is spoiled" + "\r\n" +
                        "The transporting is cancelled";
                }
                else if (message.message_number == 9)
                {
                    nameText.text = "Agent's mission has been canceled";
                    // As in German, there is no line about returned spending here.
                    messageText.text = "Agent in \"" + message.rival_company.company_name + "\":" + "\r\n" + "The current mission cannot be completed.";
                }
                else if (message.event_number == 1)
                {
                    nameText.text = "Visit of a popular blogger";
                    messageText.text = "Popular blogger has visited" + "\r\n" + "your pub \"" + message.event_district.playerPub.pub_name + "\"";
                }
                else if (message.event_number == 2)
                {
                    nameText.text = "Brawl";
                    messageText.text = "There was a brawl in your pub \"" + message.event_district.playerPub.pub_name + "\"";
                }
                else if (message.event_number == 3)
                {
                    nameText.text = "Inspection";
                    messageText.text = "Inspection team has come in your pub \"" + message.event_district.playerPub.pub_name + "\"";
                }
                else if (message.event_number == 4)
                {
                    nameText.text = "Big tip";
                    messageText.text = "A large company of visitors celebrated some holiday" + "\r\n" + "in your pub \"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "and paid a big tip" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if (message.event_number == 5)
                {
                    nameText.text = "Advertising partnership";
                    messageText.text = "A small company has signed an agreement with you to place their advertising in your pubs" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if (message.event_number == 6)
                {
                    nameText.text = "Emergency repair costs";
                    // The English repair text names the pub, so this branch needs
                    // event_district.playerPub.
                    messageText.text = "Some equipment broke down" + "\r\n" + "in your pub \"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "Emergency repair required" + "\r\n\r\n\r\n- $ " + message.koef.ToString();
                }
                else if (message.event_number == 7)
                {
                    nameText.text = "Fines";
                    messageText.text = "You have been fined" + "\r\n" + "for administrative offences" + "\r\n" + "\r\n\r\n- $ " + message.koef.ToString();
                }
                else if (message.event_number == 9)
                {
                    nameText.text = "Healthy lifestyle";
                    messageText.text = "Administration of " + message.event_district.district_name + " has started a campaign of promoting a healthy lifestyle" + "\r\n" + "\r\n" + "Pub \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "popularity  - " + message.koef.ToString();
                }
                else
                {
                    nameText.text = "Changes in the profitability";
                    messageText.text = "Fluctuations in prices and market volatility have affected one of your pub’s profitability" + "\r\n" + "At least that’s what some economists told you" + "\r\n" + "You’re not exactly sure what they meant by it, but they seemed pretty confident in what they said" + "\r\n\r\n" + "Pub \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "profitability  ";
                    // The signed-koef rule again: a negative koef is shown through Mathf.Abs after
                    // a literal minus, anything else after a plus.
                    if (message.koef < 0f)
                    {
                        messageText.text += "- " + Mathf.Abs(message.koef).ToString();
                    }
                    else
                    {
                        messageText.text += "+ " + message.koef.ToString();
                    }
                }
            }
            else if (Game.Instance._french)
            {
                // French date, with its own unit letters and the plain hour, as in Russian and
                // German.
                dateText.text = message.day.ToString() + "j " + message.week.ToString() + "s " + message.month.ToString() + "m  " + message.time.ToString() + " : 00";
                if (message.message_number == 1)
                {
                    nameText.text = "Nouvel ordre d'expédition";
                    messageText.text = "Un nouvel ordre de Livraison de bière est apparu";
                }
                else if (message.message_number == 2)
                {
                    nameText.text = "Le pub a fini la bière";
                    messageText.text = "Votre pub \"" + message.event_district.playerPub.pub_name + "\" a manqué de bière!";
                }
                else if (message.message_number == 3)
                {
                    nameText.text = "La durée de conservation de la bière a expiré";
                    // Same three-source spoilage choice. The beer name comes first in each French
                    // variant.
                    if (message.event_district != null)
                    {
                        messageText.text = "Bière " + message.beer_name + " dans votre pub" + "\r\n" +
                            "\"" + message.event_district.playerPub.pub_name + "\"" + " est gâtée";
                    }
                    else if (message.car_spoil != null)
                    {
                        messageText.text = "Bière " + message.beer_name + ",\r\ndans la voiture #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString() + " gâté";
                    }
                    else
                    {
                        messageText.text = "Bière " + message.beer_name + "\r\ndans la stockage de la brasserie est gâtée";
                    }
                }
                else if (message.message_number == 4)
                {
                    nameText.text = "Modification de la politique fiscale";
                    if (message.koef < 1f)
                    {
                        messageText.text = "Le gouvernement de la ville a décidé de réduire les impôts" + "\r\n\r\nPeut-être que c'est juste une faute de frappe" + "\r\n\r\n\r\n" + "Impôts:  - " + ((int)(100 - message.koef * 100)).ToString() + " %";
                    }
                    else
                    {
                        messageText.text = "Le gouvernement de la ville a décidé d'augmenter les impôts" + "\r\n\r\nLes citoyens sont impatients d'améliorer la qualité des routes et des services sociaux" + "\r\n\r\n\r\n" + "Impôts:  + " + ((int)(message.koef * 100 - 100)).ToString() + " %";
                    }
                }
                else if (message.message_number == 5)
                {
                    nameText.text = "Variation des prix des ingrédients";
                    if (message.koef < 1f)
                    {
                        if (message.raw_num == 0)
                        {
                            // The French ingredient texts use Mathf.Abs in both branches, like the
                            // Russian and Spanish blocks.
                            messageText.text = "La grande récolte de céréales a provoqué une baisse des prix du malt" + "\r\n\r\n" +
                                "\r\nPrix du malt:  - " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 1)
                        {
                            messageText.text = "L'invention de nouveaux engrais et moyens de lutte contre les parasites a provoqué une baisse des prix du houblon" + "\r\n\r\n" +
                                "\r\nPrix du houblon:  - " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 2)
                        {
                            messageText.text = "Les fabricants de levure de bière ont réduit les prix de leurs produits" + "\r\n\r\n" +
                                "\r\nPrix de la levure:  - " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else
                        {
                            messageText.text = "Les propriétaires de plantations dans les pays chauds lointains ont augmenté leurs exportations de produits" + "\r\n\r\n" +
                                "\r\nPrix des additifs:  - " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                    }
                    else
                    {
                        if (message.raw_num == 0)
                        {
                            messageText.text = "La faible récolte des céréales a provoqué une hausse des prix du malt" + "\r\n\r\n" +
                                "\r\nPrix du malt:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 1)
                        {
                            messageText.text = "Une maladie inconnue a frappé les plantations de houblon" + "\r\n\r\n" +
                                "\r\nPrix du houblon:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 2)
                        {
                            messageText.text = "Les fabricants de levure de bière augmentent les prix de leurs produits" + "\r\n\r\n" +
                                "\r\nPrix de la levure:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else
                        {
                            messageText.text = "Les propriétaires de plantations dans les pays chauds lointains ont réduit leurs exportations de produits" + "\r\n\r\n" +
                                "\r\nPrix des additifs:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                    }
                }
                else if (message.message_number == 6)
                {
                    nameText.text = "Nouvelles tendances sur le marché de la bière";
                    messageText.text = "Les résultats de l'étude du marché de la bière publiés" + "\r\n" +
                        "Les experts ont fait la prochaine prévision pour le mois prochain" + "\r\n\r\n";
                    if (message.color1.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "Le plus populaire parmi les consommateurs sera la bière blonde" + "\r\n";
                    }
                    else if (message.color1.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "Le plus populaire parmi les consommateurs sera la bière brune" + "\r\n";
                    }
                    else
                    {
                        messageText.text += "Le plus populaire parmi les consommateurs sera la bière de couleur mélangée" + "\r\n";
                    }

                    if (message.color2.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "Le moins populaire parmi les consommateurs sera la bière blonde";
                    }
                    else if (message.color2.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "Le moins populaire parmi les consommateurs sera la bière brune";
                    }
                    else
                    {
                        messageText.text += "Le moins populaire parmi les consommateurs sera la bière de couleur mélangée";
                    }
                }
                else if (message.message_number == 8)
                {
                    nameText.text = "Transport arrêté";
                    // For message_number 8 the French text gives the car's position and its return
                    // to the garage.
                    messageText.text = "Toute la cargaison dans la voiture #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString() + " est gâtée" + "\r\n" +
                        "La voiture est de retour dans le garage";
                }
                else if (message.message_number == 9)
                {
                    nameText.text = "Le travail de votre agent a été annulé";
                    // The French agent text includes the line about money being returned, like the
                    // Russian and Spanish ones.
                    messageText.text = "Agent au pub \"" + message.rival_company.company_name + "\":" + "\r\n" + "Impossible d'exécuter la tâche en cours" + "\r\n\r\n" + "L'argent dépensé est retourné";
                }
                else if (message.event_number == 1)
                {
                    nameText.text = "Visite d'un blogueur populaire";
                    messageText.text = "Votre pub \"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "a été visité par un blogueur populaire";
                }
                else if (message.event_number == 2)
                {
                    nameText.text = "Bagarre";
                    messageText.text = "Dans votre pub \"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "il y a eu une bagarre";
                }
                else if (message.event_number == 3)
                {
                    nameText.text = "Inspection";
                    messageText.text = "L'équipe d'Inspection est venue dans votre pub \"" + message.event_district.playerPub.pub_name + "\"";
                }
                else if (message.event_number == 4)
                {
                    nameText.text = "Grands pourboires";
                    messageText.text = "Une grande compagnie de visiteurs a célébré des vacances dans votre pub" + "\r\n" + "\"" + message.event_district.playerPub.pub_name + "\" " + "et a laissé de grands pourboires" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if (message.event_number == 5)
                {
                    nameText.text = "Partenariat publicitaire";
                    messageText.text = "Une petite entreprise a conclu un contrat avec vous pour placer sa publicité dans vos pubs" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if (message.event_number == 6)
                {
                    nameText.text = "Réparation urgente";
                    // The French repair text does not name the pub, so unlike the other languages
                    // this branch does not read event_district.
                    messageText.text = "Certains équipements sont tombés en panne" + "\r\n" + "Réparation d'urgence requise" + "\r\n\r\n\r\n- $ " + message.koef.ToString();
                }
                else if (message.event_number == 7)
                {
                    nameText.text = "Amendes";
                    messageText.text = "Vous avez été condamné à une amende pour des infractions administratives" + "\r\n" + "\r\n\r\n- $ " + message.koef.ToString();
                }
                else if (message.event_number == 9)
                {
                    nameText.text = "Mode de vie sain";
                    messageText.text = "Administration de " + message.event_district.district_name + " a commencé une campagne de promotion d'un mode de vie sain" + "\r\n" + "\r\n" + "Pub \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "popularité  - " + message.koef.ToString();
                }
                else
                {
                    nameText.text = "Changement de rentabilité";
                    messageText.text = "Les fluctuations des prix et la volatilité du marché ont affecté la rentabilité de l'un de vos pubs" + "\r\n" + "C'est ce que disent les experts en économie" + "\r\n" + "Vous n'avez pas tout à fait compris ce qu'ils voulaient dire, mais ils ont dit très confiant" + "\r\n\r\n" + "Pub \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "rentabilité  ";
                    // Same sign handling as the other catch-all branches, so koef 0 prints "+ 0".
                    if (message.koef < 0f)
                    {
                        messageText.text += "- " + Mathf.Abs(message.koef).ToString();
                    }
                    else
                    {
                        messageText.text += "+ " + message.koef.ToString();
                    }
                }
            }
            else if (Game.Instance._spanish)
            {
                // Spanish date, with its own unit letters and the plain hour.
                dateText.text = message.day.ToString() + "d " + message.week.ToString() + "s " + message.month.ToString() + "m  " + message.time.ToString() + " : 00";
                if (message.message_number == 1)
                {
                    nameText.text = "Nuevo pedido de suministro";
                    messageText.text = "Hay un nuevo pedido de suministro de cerveza";
                }
                else if (message.message_number == 2)
                {
                    nameText.text = "Se acabó la cerveza en el pub";
                    messageText.text = "En su pub \"" + message.event_district.playerPub.pub_name + "\" terminó la cerveza!";

                }
                else if (message.message_number == 3)
                {
                    nameText.text = "La vida útil de la cerveza ha expirado";
                    // Same spoilage priority: a pub first, then a car, then the brewery store.
                    if (message.event_district != null)
                    {
                        messageText.text = "La fecha de caducidad de la cerveza " + message.beer_name + "\r\n" +
                            "en el pub" + " \"" + message.event_district.playerPub.pub_name + "\" " + "ha expirado";
                    }
                    else if (message.car_spoil != null)
                    {
                        messageText.text = "La vida útil de la cerveza " + message.beer_name + "\r\n" + "en el coche #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString() + " ha expirado";
                    }
                    else
                    {
                        messageText.text = "La vida útil de la cerveza " + message.beer_name + " en el almacén de la cervecería ha expirado";
                    }
                }
                else if (message.message_number == 4)
                {
                    nameText.text = "Cambio de la política fiscal";
                    if (message.koef < 1f)
                    {
                        // Same truncated whole-percent tax arithmetic. koef 1.25 in the rise
                        // branch gives "+ 25 %".
                        messageText.text = "El gobierno de la ciudad decidió reducir los impuestos" + "\r\n\r\nEs posible que solo sea un error tipográfico" + "\r\n\r\n\r\n" + "Impuestos:  - " + ((int)(100 - message.koef * 100)).ToString() + " %";
                    }
                    else
                    {
                        messageText.text = "El gobierno de la ciudad decidió aumentar los impuestos" + "\r\n\r\nLos ciudadanos esperan mejorar la calidad de las carreteras y los servicios sociales" + "\r\n\r\n\r\n" + "Impuestos:  + " + ((int)(message.koef * 100 - 100)).ToString() + " %";
                    }
                }
                else if (message.message_number == 5)
                {
                    nameText.text = "Cambiar los precios de los ingredientes";
                    if (message.koef < 1f)
                    {
                        if (message.raw_num == 0)
                        {
                            // Spanish ingredient texts apply Mathf.Abs in both directions, and
                            // raw_num keeps the malt, hops, yeast, additives mapping.
                            messageText.text = "Una gran cosecha de cereales provocó una disminución en los precios de la malta" + "\r\n\r\n" +
                                "\r\nPrecios de la malta:  - " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 1)
                        {
                            messageText.text = "El desarrollo de nuevos fertilizantes y repelentes de insectos causó una disminución en los precios de la lúpulo" + "\r\n\r\n" +
                                "\r\nPrecios de la lúpulo:  - " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 2)
                        {
                            messageText.text = "Los fabricantes de levadura de cerveza han reducido los precios de sus productos" + "\r\n\r\n" +
                                "\r\nPrecios de la levadura:  - " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else
                        {
                            messageText.text = "Los propietarios de plantaciones en países calurosos lejanos han aumentado las exportaciones de sus productos" + "\r\n\r\n" +
                                "\r\nPrecios de la aditivos:  - " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                    }
                    else
                    {
                        if (message.raw_num == 0)
                        {
                            messageText.text = "La baja cosecha de cereales provocó un aumento en los precios de la malta" + "\r\n\r\n" +
                                "\r\nPrecios de la malta:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 1)
                        {
                            messageText.text = "Una enfermedad desconocida golpeó la plantación de lúpulo" + "\r\n\r\n" +
                                "\r\nPrecios de la lúpulo:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else if (message.raw_num == 2)
                        {
                            messageText.text = "Los fabricantes de levadura de cerveza han aumentado los precios de sus productos" + "\r\n\r\n" +
                                "\r\nPrecios de la levadura:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                        else
                        {
                            messageText.text = "Los propietarios de plantaciones en países calurosos lejanos han reducido las exportaciones de sus productos" + "\r\n\r\n" +
                                "\r\nPrecios de la aditivos:  + " + Mathf.Abs(100f - message.koef * 100f).ToString() + " %";
                        }
                    }
                }
                else if (message.message_number == 6)
                {
                    nameText.text = "Nuevas tendencias en el mercado de la cerveza";
                    messageText.text = "Publicado los resultados del estudio de mercado de cerveza" + "\r\n" +
                        "Los expertos hicieron el siguiente pronóstico para el mes más cercano" + "\r\n\r\n";
                    // Same colour matching against Game.Instance.colors entries 0 and 1.
                    if (message.color1.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "El más popular entre los consumidores será la cerveza pálida" + "\r\n";
                    }
                    else if (message.color1.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "El más popular entre los consumidores será la cerveza oscura" + "\r\n";
                    }
                    else
                    {
                        messageText.text += "El más popular entre los consumidores será la cerveza de color mezclado" + "\r\n";
                    }

                    if (message.color2.colorSprite == Game.Instance.colors[0].colorSprite)
                    {
                        messageText.text += "El menos popular entre los consumidores será la cerveza pálida";
                    }
                    else if (message.color2.colorSprite == Game.Instance.colors[1].colorSprite)
                    {
                        messageText.text += "El menos popular entre los consumidores será la cerveza oscura";
                    }
                    else
                    {
                        messageText.text += "El menos popular entre los consumidores será la cerveza de color mezclado";
                    }
                }
                else if (message.message_number == 8)
                {
                    nameText.text = "Transporte cancelado";
                    // message_number 8 in Spanish reads car_spoil's position in the cars
                    // collection.
                    messageText.text = "Toda la carga en el coche #" + Game.Instance.player.cars.IndexOf(message.car_spoil).ToString() + " estropeado" + "\r\n" + "El coche regresó al garaje";
                }
                else if (message.message_number == 9)
                {
                    nameText.text = "Se ha cancelado el trabajo de su agente";
                    // message_number 9 in Spanish reads rival_company and mentions the returned
                    // spending.
                    messageText.text = "Agente en el pub \"" + message.rival_company.company_name + "\":" + "\r\n" + "No se puede ejecutar el trabajo actual" + "\r\n\r\n" + "El dinero gastado en espionaje ha vuelto";
                }
                else if (message.event_number == 1)
                {
                    nameText.text = "Visita de un blogger popular";
                    messageText.text = "El pub " + "\"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "fue visitado por un blogger popular";
                }
                else if (message.event_number == 2)
                {
                    nameText.text = "Pelea";
                    messageText.text = "Hubo una pelea" + "\r\n" + "en el pub " + "\"" + message.event_district.playerPub.pub_name + "\"";
                }
                else if (message.event_number == 3)
                {
                    nameText.text = "Inspección";
                    messageText.text = "Equipo de inspección ha llegado" + "\r\n" + "a el pub " + "\"" + message.event_district.playerPub.pub_name + "\"";
                }
                else if (message.event_number == 4)
                {
                    nameText.text = "Gran propina";
                    messageText.text = "Una gran compañía de visitantes celebró algunas vacaciones" + "\r\n" + "en el pub " + "\"" + message.event_district.playerPub.pub_name + "\"" + " y dejó grandes propinas" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if (message.event_number == 5)
                {
                    nameText.text = "Asociación publicitaria";
                    messageText.text = "Una pequeña empresa ha firmado con usted un contrato para colocar el publicidad en los pubs" + "\r\n\r\n\r\n+ $ " + message.koef.ToString();
                }
                else if (message.event_number == 6)
                {
                    nameText.text = "Gastos de reparaciones urgentes";
                    // The Spanish repair text names the pub, so it needs event_district.playerPub.
                    messageText.text = "En el pub " + "\"" + message.event_district.playerPub.pub_name + "\"" + "\r\n" + "se requiere una pequeña reparación de equipos" + "\r\n" + "\r\n\r\n- $ " + message.koef.ToString();
                }
                else if (message.event_number == 7)
                {
                    nameText.text = "Multas";
                    messageText.text = "Usted ha sido multado" + "\r\n" + "por delitos administrativos" + "\r\n" + "\r\n\r\n- $ " + message.koef.ToString();
                }
                else if (message.event_number == 9)
                {
                    nameText.text = "Estilo de vida saludable";
                    messageText.text = "La administración de " + message.event_district.district_name + " inició una campaña para promover un estilo de vida saludable" + "\r\n" + "\r\n" + "Pub \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "popularidad  - " + message.koef.ToString();
                }
                else
                {
                    nameText.text = "Cambio de rentabilidad";
                    // Spanish catch-all. It needs event_district.playerPub and formats the sign
                    // from koef.
                    messageText.text = "Las fluctuaciones de los precios y la volatilidad del mercado han afectado la rentabilidad de uno de los pubs" + "\r\n" + "Así lo dijeron los expertos en economía" + "\r\n" + "No entendiste exactamente lo que querían decir, pero dijeron con mucha confianza" + "\r\n\r\n" + "Pub \"" + message.event_district.playerPub.pub_name + "\":" + "\r\n" + "rentabilidad  ";
                    if (message.koef < 0f)
                    {
                        messageText.text += "- " + Mathf.Abs(message.koef).ToString();
                    }
                    else
                    {
                        messageText.text += "+ " + message.koef.ToString();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves to the following message in active_messages. The click plays first, so it is heard
    /// even when nothing changes: with no current message, or when the current one is already last.
    /// If the current message is missing from a non-empty list, IndexOf gives -1, which is not
    /// Count - 1, so Next then shows the first message.
    /// </summary>
    public void Next()
    {
        Game.Instance.NormalClickAudio();
        if (message != null)
        {
            // When the current message is last, the method returns without redrawing, so the
            // counter stays on "N / N".
            if (Game.Instance.active_messages.IndexOf(message) == Game.Instance.active_messages.Count - 1)
            {
                return;
            }

            // Redrawing through ShowMessageWindow also updates the message field, so the next
            // click continues from the new position. For the second of four messages this shows
            // index 2, and the counter changes from "2 / 4" to "3 / 4".
            ShowMessageWindow(Game.Instance.active_messages[Game.Instance.active_messages.IndexOf(message) + 1]);
        }
    }

    /// <summary>
    /// Mirror of Next toward the start of the list. It stops at index 0; otherwise it shows the
    /// message one place earlier, so the counter goes from "3 / 5" to "2 / 5". With no current
    /// message, only the click sound plays.
    /// </summary>
    public void Previous()
    {
        Game.Instance.NormalClickAudio();
        if (message != null)
        {
            // At the first message the method returns without redrawing, so the counter stays at
            // "1 / N".
            if (Game.Instance.active_messages.IndexOf(message) == 0)
            {
                return;
            }

            ShowMessageWindow(Game.Instance.active_messages[Game.Instance.active_messages.IndexOf(message) - 1]);
        }
    }

    /// <summary>
    /// Erases every active message: it destroys each Message's GameObject, empties the shared list,
    /// then redraws the empty state. The loop only calls Destroy, which does not change the list,
    /// so iterating it with foreach is allowed, and the list is cleared after the loop. With an
    /// empty list nothing happens, not even a redraw.
    /// </summary>
    public void DeleteMessages()
    {
        if (Game.Instance.active_messages.Count > 0)
        {
            foreach (Message m in Game.Instance.active_messages)
            {
                // Unity defers the actual destruction to the end of the frame, so the references
                // in the list can still be used until Clear below.
                Destroy(m.gameObject);
            }

            // Clearing after destroying leaves no references to destroyed objects in the shared
            // list that Next, Previous and the counter read.
            Game.Instance.active_messages.Clear();
            // Passing null resets the message field, so later Next and Previous clicks only play
            // their sound, and the counter shows "0 / 0".
            ShowMessageWindow(null);
        }
    }
}
