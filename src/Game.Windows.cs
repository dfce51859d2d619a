/*
 * Opens window canvases and small UI feedback for the Game class. WindowCanvas is the shared entry
 * point: it instantiates a canvas, records it in active_canvas (and block_canvas when blocking)
 * and stacks its sorting order. ClearGame later destroys these canvases. CheckWindows is run after
 * every SkipHour to close or redraw open pub and district windows. The file also posts messages,
 * plays click sounds, places infotips and worktips and shows floating money changes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public partial class Game : MonoBehaviour {

	// Новый канвас окна поверх открытых, как у остальных окон; _block - окно блокирует карту и время
	public Canvas WindowCanvas(bool _block) {
		Canvas c = Instantiate(wCanvas);
		c.renderMode = RenderMode.ScreenSpaceCamera;
		// The canvas renders through whichever of the map, menu or brewing cameras is active. If
		// none is active, worldCamera stays unset.
		if (mapCamera.gameObject.activeInHierarchy) c.worldCamera = mapCamera;
		else if (mainmenuCamera.gameObject.activeInHierarchy) c.worldCamera = mainmenuCamera;
		else if (brewingCamera.gameObject.activeInHierarchy) c.worldCamera = brewingCamera;
		c.planeDistance = 1;
		active_canvas.Add(c);
		if (_block) block_canvas.Add(c);
		// The first canvas gets 210, and each later one sits 10 above the previous entry: 210,
		// 220, 230.
		if (active_canvas.Count > 1) c.sortingOrder = 10 + active_canvas[active_canvas.Count - 2].sortingOrder;
		else c.sortingOrder = 210;
		c.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		c.GetComponent<CanvasScaler>().referenceResolution = mapCanvas.GetComponent<CanvasScaler>().referenceResolution;
		// The resolution copied from the map canvas, with match 1, scales windows by screen
		// height.
		c.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
		c.gameObject.SetActive(true);
		return c;
	}

	// Сообщение с одной кнопкой
	public void ShowOneButtonWindow(string str) {
		Canvas c = WindowCanvas(true);
		DialogWindow dw = Instantiate(dialogWindowPrefab, c.transform).GetComponent<DialogWindow>();
		dw.txt.text = str;
		dw.cupPanel.gameObject.SetActive(false);
		dw.allinButton.gameObject.SetActive(false);
		dw.alloutButton.gameObject.SetActive(false);
		dw.oneinButton.gameObject.SetActive(false);
		dw.oneoutButton.gameObject.SetActive(false);
		dw.button2.gameObject.SetActive(false);
		// Old listeners are cleared, then button1 plays the click and closes this window with its
		// canvas. Every other control is hidden.
		dw.button1.onClick.RemoveAllListeners();
		dw.button1.onClick.AddListener(() => { SpecialClickAudio(); });
		dw.button1.onClick.AddListener(() => { dw.CloseWindow(dw.gameObject, c); });
	}

	// Проверка открытых окон: окна пабов, которых больше нет (или сменивших хозяина), закрываются;
	// флаги - перерисовать оставшиеся окна пабов, районов и пабов конкурентов
	public void CheckWindows(bool _pubs, bool _districts, bool _enemies) {
		// The loop runs over a copy, so active_canvas may change while windows close.
		foreach (Canvas c in new List<Canvas>(active_canvas)) {
			PubWindow pw = c.GetComponentInChildren<PubWindow>();
			if (pw != null) {
				// A player pub window closes when its pub is destroyed or no longer the player's.
				// An enemy pub window closes when the pub has become the player's.
				if (pw.pub == null || !player.pubs.Contains(pw.pub)) pw.CloseWindow(pw.gameObject, c);
				else if (_pubs) pw.ShowPubWindow(pw.pub, pw.active_mark);
			}
			EnemyPubWindow ew = c.GetComponentInChildren<EnemyPubWindow>();
			if (ew != null) {
				if (ew.pub == null || player.pubs.Contains(ew.pub)) ew.CloseWindow(ew.gameObject, c);
				else if (_enemies) ew.ShowEnemyPubWindow(ew.pub, ew.agent, ew.auto);
			}
			DistrictWindow dw = c.GetComponentInChildren<DistrictWindow>();
			if (dw != null && _districts) dw.ShowDistrictWindow(c, dw.district);
		}
		// открытые экраны пивоварни и управления (списки машин, работников...) тоже перерисовываются
		if (_pubs && breweryPanel.gameObject.activeInHierarchy) breweryPanel.ShowInfoScreen(cur_bpanel);
		if (_pubs && managementPanel.gameObject.activeInHierarchy) managementPanel.ShowInfoScreen(cur_mpanel);
	}

	// Инфо-совет обучения поверх экрана варки, верхнего окна или карты
	public void MakeInfotip(int n, float x, float y) {
		// The tip is marked shown before it appears. Its parent is the brewing canvas first, then
		// the topmost window, then the map.
		tutorialSystem._info[n] = true;
		Transform parent = mapCanvas.transform;
		if (brewingCamera.gameObject.activeInHierarchy) parent = brewingCanvas.transform;
		else if (active_canvas.Count > 0) parent = active_canvas[active_canvas.Count - 1].transform;
		infotip = Instantiate(infotipPrefab, parent).GetComponent<InfoTip>();
		infotip.number = n;
		infotip.ShowInfotip(x, y);
	}

	// Всплывающий текст дохода/расхода у строки денег
	public void ICText(float m) {
		Text t = Instantiate(icTextPrefab, moneyText.transform.parent).GetComponent<Text>();
		t.transform.position = moneyText.transform.position;
		// Negatives show as "- $ 5" in red, and zero or more as "+ $ 5" in green.
		if (m < 0) {
			t.text = "- $ " + (-m).ToString();
			t.color = new Color(1f, 0.3f, 0.3f, 1f);
		} else {
			t.text = "+ $ " + m.ToString();
			t.color = new Color(0.3f, 1f, 0.3f, 1f);
		}
		StartCoroutine(ICTextCor(t));
		// уходит, когда погаснет (за 1 с), даже если ClearGame остановит корутину
		Destroy(t.gameObject, 1f);
	}

	IEnumerator ICTextCor(Text t) {
		// The text rises 40 units per second and its alpha falls by frame time. The loop ends once
		// the text is destroyed.
		while (t != null) {
			t.transform.localPosition = t.transform.localPosition + Vector3.up * (40f * Time.deltaTime);
			t.color = new Color(t.color.r, t.color.g, t.color.b, t.color.a - Time.deltaTime);
			yield return null;
		}
	}

	// Новое сообщение; индексы -1 - нет (rival - индекс в enemies)
	public void MakeMessage(int num, string beer, int dis, int car, int rival, int raw, float koef, int col1, int col2, int ev) {
		Message m = Instantiate(messagePrefab, GameObject.Find("Messages").transform).GetComponent<Message>();
		m.message_number = num;
		m.beer_name = beer;
		// Each index of -1 becomes null, and any other value must be valid in its array. car
		// indexes the player's cars. The message is stamped with the current day and hour.
		m.event_district = dis == -1 ? null : districts[dis];
		m.car_spoil = car == -1 ? null : player.cars[car];
		m.rival_company = rival == -1 ? null : enemies[rival].company;
		m.raw_num = raw;
		m.koef = koef;
		m.color1 = col1 == -1 ? null : colors[col1];
		m.color2 = col2 == -1 ? null : colors[col2];
		m.event_number = ev;
		m.day = cur_day;
		m.week = cur_week;
		m.month = cur_month;
		m.time = cur_time;
		active_messages.Add(m);
		audioSource.PlayOneShot(message_audio, sound_volume);
	}

	// Следующее задание кампании
	public void NewTask(int n) {
		audioSource.PlayOneShot(event_2_audio, sound_volume * 2);
		tasksSystem.ShowTaskWindow(false, n, false);
	}

	// Окно сваренного пива: на экране варки - на его канвасе
	public void ShowReadyBeerWindow(Beer beer, bool _brand, BeerSort bs, BrewingKettle bk, float qual_change) {
		Canvas c;
		// On the brewing screen its scene canvas is added to both lists instead of a new canvas
		// being created. ClearGame skips destroying it.
		if (brewingCamera.gameObject.activeInHierarchy) {
			c = brewingCanvas;
			active_canvas.Add(c);
			block_canvas.Add(c);
		} else c = WindowCanvas(true);
		Instantiate(readybeerWindowPrefab, c.transform).GetComponent<ReadyBeerWindow>().ShowReadyBeerWindow(beer, _brand, bs, bk, qual_change);
	}

	public void SpecialClickAudio() {
		// All three click sounds play at 2.5 times sound_volume.
		audioSource.PlayOneShot(click_special_audio, sound_volume * 2.5f);
	}

	public void NormalClickAudio() {
		audioSource.PlayOneShot(click_normal_audio, sound_volume * 2.5f);
	}

	public void MainClickAudio() {
		audioSource.PlayOneShot(click_main_audio, sound_volume * 2.5f);
	}

	// Escape на карте без открытых окон - меню (вызывается из Update)
	public void EscapeMenu() {
		// Escape opens the menu only on the map, with no windows and no worktip open.
		if (Input.GetKeyDown(KeyCode.Escape) && active_canvas.Count == 0 && worktip == null && mapCamera.gameObject.activeInHierarchy)
			ShowMenuWindow();
	}

	public void ShowMenuWindow() {
		SpecialClickAudio();
		Instantiate(menuWindowPrefab, WindowCanvas(true).transform).GetComponent<MenuWindow>().ShowMenuWindow();
	}

	// Кнопка почты: последнее сообщение
	public void ShowMessagesClick() {
		SpecialClickAudio();
		// The newest message is passed to the window, or null if there are none.
		Instantiate(messageWindowPrefab, WindowCanvas(true).transform).GetComponent<MessageWindow>().ShowMessageWindow(active_messages.Count > 0 ? active_messages[active_messages.Count - 1] : null);
	}

	// Иконки заказов zakaz1..3
	public void ShowZakazClick(int n) {
		SpecialClickAudio();
		ZakazWindow zw = Instantiate(zakazWindowPrefab, WindowCanvas(true).transform).GetComponent<ZakazWindow>();
		// n indexes zakazes directly, so it must be below the order count.
		zw.zakaz = zakazes[n];
		zw.ShowZakazWindow();
	}

	// Кнопка расписания
	public void ShowScheduleClick() {
		SpecialClickAudio();
		Instantiate(schedulePrefab, WindowCanvas(true).transform).GetComponent<Schedule>().ShowSchedule();
	}

	public void ShowGameOverWindow(bool _win) {
		Instantiate(gameoverWindowPrefab, WindowCanvas(true).transform).GetComponent<GameOverWindow>().ShowGameOverWindow(_win);
	}

	// Подсказка выбора работы для работника; hour -1 - сразу, иначе час расписания
	public void ShowWorkTip(Employee emp, GameObject parent, int hour = -1) {
		// Only one worktip exists at a time, and opening a new one destroys the old.
		if (worktip != null) Destroy(worktip.gameObject);
		worktip = Instantiate(worktipPrefab, worktipCanvas.transform).GetComponent<WorkTip>();
		worktip.parent = parent;
		worktip.transform.position = parent.transform.position;
		worktip.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		worktip.ShowTip(emp, hour);
	}

}
