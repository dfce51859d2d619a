/*
 * Runs an eleven-step chain of in-game tasks. It fills the localized task and reward texts, tests
 * completion conditions, grants each task's reward, and runs the festival contest from beer entry
 * to results. It also carries two helpers for switching the game language in saved data. Progress
 * lives in task_comlete and cur_task, and everything else is reached through the Game.Instance
 * singleton. Every window opens on a fresh world-space canvas that is added to active_canvas and
 * block_canvas and drawn 10 sorting steps above the canvas before it. TaskComplete credits
 * whatever cur_task holds, so callers must set cur_task before a completion fires.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Xml;

/// <summary>
/// Game component that keeps task progress and festival entries. Other code reaches it through
/// Game.Instance.tasksSystem, as CheckTasks does.
/// </summary>
public class Tasks : MonoBehaviour
{
	/// <summary>
	/// One completion flag for each task index, 0 to 10. TaskComplete sets the flag at cur_task.
	/// CheckTasks pairs a finished task with the next unfinished one to decide which condition to
	/// test.
	/// </summary>
	public bool[] task_comlete = new bool[11];

	/// <summary>
	/// Index of the task being acted on. TaskComplete uses it to choose the reward, and
	/// SentBeerClick branches on it (5, 7, 10). ShowTaskWindow overwrites it with the index it is
	/// asked to show, so opening any task window changes which task the next completion credits.
	/// </summary>
	public int cur_task;

	/// <summary>
	/// Parallel to award and task_comlete: element n describes task n. SetTasks fills both arrays
	/// in the active language.
	/// </summary>
	public string[] task_text = new string[11];
	public string[] award = new string[11];

	public int[] sold_beer = new int[70];

	public bool[] achievements = new bool[12];

	public int merged_enemies;

	public int honest_counter;
	public int manual_counter;
	public int color_counter;
	public BeerColor favorite_color;

	/// <summary>
	/// Fills the texts for the first language flag found true, checked in the order Russian,
	/// English, German, French, Spanish. If no flag is set, the arrays keep their earlier contents,
	/// which are null elements on a fresh component.
	/// </summary>
	public void SetTasks()
	{
		if (Game.Instance._russian)
		{
			task_text [0] = "Попрактиковаться в варке пива до 16:00";
			award [0] = "Партия пива в подарок от приятеля";
			task_text [1] = "Заработать " + " $ 5000";
			award [1] = "Партия пива в подарок от приятеля";
			task_text [2] = "Заработать " + " $ 6000";
			award [2] = "1 очко изучения и 1 очко опыта\r\nВсе обычные сорта пива доступны для изучения";
			task_text [3] = "Открыть новый паб в одном из пригородов Новоприморска";
			award [3] = "2 очка изучения и 2 очка опыта";
			// The embedded \r\n splits a text into two display lines; languages differ on where
			// they break, and the English text at this index has no break at all.
			task_text [4] = "Открыть новый паб в городском районе,\r\nв котором нет паба конкурирующей компании";
			award [4] = "4 очка изучения и 2 очка опыта\r\nОтборные сорта пива доступны для изучения";
			task_text [5] = "Победить в двух номинациях фестивального конкурса";
			award [5] = "4 очка опыта\r\nМинимальная популярность пабов " + " + 10";
			task_text [6] = "Разорить или поглотить одного из конкурентов";
			award [6] = "3 очка изучения и 3 очка опыта\r\nЭлитные сорта пива доступны для изучения";
			task_text [7] = "Выполнить госзаказ на поставку 3000 пинт элитного пива качеством не ниже 80%";
			award [7] = "4 очка опыта";
			task_text [8] = "Заработать " + " $ 15000 на обслуживании болельщиков и туристов";
			award [8] = "4 очка опыта";
			task_text [9] = "Увеличить стоимость компании до " + " $ 175000";
			award [9] = "4 очка опыта\r\nИзучены рецепты эксклюзивных сортов пива";
			task_text [10] = "Выполнить госзаказ на поставку 2000 пинт эксклюзивного пива качеством не ниже 80%";
			award [10] = "6 очков опыта";
		}
		else if (Game.Instance._english)
		{
			task_text [0] = "Practice in brewing beer until 4:00 pm";
			award [0] = "Beer as a gift from your friend";
			task_text [1] = "Earn " + " $ 5000";
			award [1] = "Beer as a gift from your friend";
			task_text [2] = "Earn " + " $ 6000";
			award [2] = "1 learning point and 1 experience point\r\nAll the cheap beer sorts are available for learning";
			task_text [3] = "Open a new pub in one of the Novoprimorsk's suburbs";
			award [3] = "2 learning points and 2 experience points";
			task_text [4] = "Open a new pub in a city district where is no competitor's pub";
			award [4] = "4 learning points and 2 experience points\r\nThe premium beer sorts are available for learning";
			task_text [5] = "Win in two nominations of the festival contest";
			award [5] = "4 experience points\r\nMinimal pub popularity " + " + 10";
			task_text [6] = "Ruin or acquire one of your competitors";
			award [6] = "3 learning points and 3 experience points\r\nThe special beer sorts are available for learning";
			task_text [7] = "Execute a government contract for delivery of 3000 pints of special beer of at least 80% quality";
			award [7] = "4 experience points";
			task_text [8] = "Earn " + " $ 15000 on serving fans and tourists";
			award [8] = "4 experience points";
			task_text [9] = "Enhance the company value to " + " $ 175000";
			award [9] = "4 experience points\r\nThe recipes of the exclusive beer sorts are learned";
			task_text [10] = "Execute a government contract for delivery of 2000 pints of exclusive beer of at least 80% quality";
			award [10] = "6 experience points";
		}
		else if (Game.Instance._german)
		{
			task_text [0] = "Praxis in Bier brauen bis 16:00";
			award [0] = "Bier als Geschenk von Ihrem Freund";
			task_text [1] = "Verdienen Sie " + " $ 5000";
			award [1] = "Bier als Geschenk von Ihrem Freund";
			task_text [2] = "Verdienen Sie " + " $ 6000";
			award [2] = "1 Lernpunkt und 1 Erfahrungspunkt\r\nAlle Billigen Biersorten sind zum lernen verfügbar";
			task_text [3] = "Öffnen Sie eine neue Kneipe in einem der Vororte von Novoprimorsk";
			award [3] = "2 Lernpunkte und 2 Erfahrungspunkte";
			task_text [4] = "Öffnen Sie eine neue Kneipe in einem Bezirk, wo kein Konkurrent pub ist";
			award [4] = "4 Lernpunkte und 2 Erfahrungspunkte\r\nPremium Biersorten sind zum lernen verfügbar";
			task_text [5] = "Sieg bei zwei Nominierungen des Festspielwettbewerbs";
			award [5] = "4 Erfahrungspunkte\r\nMinimale Kneipe-Popularität " + " + 10";
			task_text [6] = "Ruinieren oder erwerben Sie einen Ihrer Konkurrenten";
			award [6] = "3 Lernpunkte und 3 Erfahrungspunkte\r\nBesonderen Biersorten sind zum lernen verfügbar";
			task_text [7] = "Führen Sie einen Regierungsvertrag für die Lieferung von 3000 pints besonderes Bier von mindestens 80% Qualität";
			award [7] = "4 Erfahrungspunkte";
			task_text [8] = "Verdienen Sie " + " $ 15000 auf Fans und Touristen dienen";
			award [8] = "4 Erfahrungspunkte";
			task_text [9] = "Erhöhen Sie den Unternehmenswert auf " + " $ 175000";
			award [9] = "4 Erfahrungspunkte\r\nDie Rezepte der exklusiven Biersorten werden gelernt";
			task_text [10] = "Führen Sie einen Regierungsvertrag für die Lieferung von 2000 pints exklusives Bier von mindestens 80% Qualität";
			award [10] = "6 Erfahrungspunkte";
		}
		else if (Game.Instance._french)
		{
			task_text [0] = "Pratiquer le brassage jusqu'à 16:00";
			award [0] = "Bière comme un cadeau d'un ami";
			task_text [1] = "Gagnez " + " $ 5000";
			award [1] = "Bière comme un cadeau d'un ami";
			task_text [2] = "Gagnez " + " $ 6000";
			award [2] = "1 point d'étude et 1 point d'expérience\r\nToutes les sortes de bières bon marché sont disponibles pour explorer";
			task_text [3] = "Ouvrir un nouveau pub dans l'une des banlieues de Novoprimorsk";
			award [3] = "2 points d'étude et 2 points d'expérience";
			task_text [4] = "Ouvrir un nouveau pub dans un district urbain\r\nqui n'a pas de pub d'entreprise concurrente";
			award [4] = "4 points d'étude et 2 points d'expérience\r\nToutes les sortes de bières premium sont disponibles pour explorer";
			task_text [5] = "Gagner deux nominations au concours du festival";
			award [5] = "4 points d'expérience\r\nPopularité minimale des pubs " + " + 10";
			task_text [6] = "Ruiner ou acquérir l'un des concurrents";
			award [6] = "3 points d'étude et 3 points d'expérience\r\nToutes les sortes de bières spéciale sont disponibles pour explorer";
			task_text [7] = "Exécuter une commande d'état pour fournir 3000 pintes de bière spéciale avec une qualité d'au moins 80%";
			award [7] = "4 points d'expérience";
			task_text [8] = "Gagnez " + " $ 15000 en servant les fans et les touristes";
			award [8] = "4 points d'expérience";
			task_text [9] = "Augmenter la valeur de l'entreprise à " + " $ 175000";
			award [9] = "4 points d'expérience\r\nRecettes de bière exclusives";
			task_text [10] = "Exécuter une commande d'état pour fournir 2000 pintes de bière exclusive avec une qualité d'au moins 80%";
			award [10] = "6 points d'expérience";
		}
		else if (Game.Instance._spanish)
		{
			task_text [0] = "Practique la elaboración de la cerveza hasta las 16: 00";
			award [0] = "Cerveza como regalo de un amigo";
			task_text [1] = "Ganar " + " $ 5000";
			award [1] = "Cerveza como regalo de un amigo";
			task_text [2] = "Ganar " + " $ 6000";
			award [2] = "1 punto de estudio y 1 punto de experiencia\r\nTodas las cervezas baratas están disponibles para explorar";
			task_text [3] = "Abrir un nuevo pub en uno de los suburbios de Novoprimorsk";
			award [3] = "2 puntos de estudio y 2 puntos de experiencia";
			task_text [4] = "Abrir un nuevo pub en el distrito de la ciudad\r\nque no tiene un pub de la empresa rival";
			award [4] = "4 puntos de estudio y 2 puntos de experiencia\r\nLas cervezas premium están disponibles para explorar";
			task_text [5] = "Ganar en dos nominaciones al concurso de festivales";
			award [5] = "4 puntos de experiencia\r\nPopularidad mínima de pubs " + " + 10";
			task_text [6] = "Destruir o comprar uno de los competidores";
			award [6] = "3 puntos de estudio y 3 puntos de experiencia\r\nLas cervezas especial están disponibles para explorar";
			task_text [7] = "Cumplir con la orden del estado para el suministro de 3000 pintas de cerveza especial con una calidad no inferior a 80%";
			award [7] = "4 puntos de experiencia";
			task_text [8] = "Ganar " + " $ 15000, sirviendo a los aficionados y turistas";
			award [8] = "4 puntos de experiencia";
			task_text [9] = "Aumentar el valor de la empresa a " + " $ 175000";
			award [9] = "4 puntos de experiencia\r\nRecetas exclusivas de cerveza";
			task_text [10] = "Cumplir con la orden del estado para el suministro de 2000 pintas de cerveza exclusivo con una calidad no inferior a 80%";
			award [10] = "6 puntos de experiencia";
		}
	}

	/// <summary>
	/// Button handler for the extra task. Task 5 opens the nomination window. Tasks 7 and 10 offer
	/// the player's ready beer that qualifies for the government order. Anything else, or no
	/// qualifying beer, shows a one-button message.
	/// </summary>
	public void SentBeerClick()
	{
		if (cur_task == 5)
		{
			ShowNominationsWindow ();
		}
		else
		{
			List<Beer> beers = new List<Beer> ();
			// Candidates are gathered only while fewer than 3000 pints have been counted in
			// gospints8. Once that total is reached, the list stays empty and the message branch
			// runs. The quality test includes 80 itself, so quality 80 qualifies and 79 does not.
			if (cur_task == 7 && Game.Instance.player.gospints8 < 3000)
			{
				foreach (Beer b in Game.Instance.player.readybeer)
				{
					if (b.sort.sort_category == Game.Instance.categories [2] && b.quality >= 80)
					{
						beers.Add (b);
					}
				}
			}
			else if (cur_task == 10 && Game.Instance.player.gospints10 < 2000)
			{
				foreach (Beer b in Game.Instance.player.readybeer)
				{
					if (b.sort.sort_category == Game.Instance.categories [3] && b.quality >= 80)
					{
						beers.Add (b);
					}
				}
			}

			// For any cur_task other than 7 or 10, beers is still empty here, so the message
			// branch runs.
			if (beers.Count > 0)
			{
				// The choice window gets its own clone of wCanvas. Its camera is the first active
				// one among map, main menu and brewing. If none of them is active, the clone keeps
				// whatever camera the prefab had.
				Canvas wc = Instantiate (Game.Instance.wCanvas);
				wc.renderMode = RenderMode.WorldSpace;
				if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
				{
					wc.worldCamera = Game.Instance.mapCamera;
				}
				else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
				{
					wc.worldCamera = Game.Instance.mainmenuCamera;
				}
				else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
				{
					wc.worldCamera = Game.Instance.brewingCamera;
				}

				wc.planeDistance = 1;
				// The canvas is registered in both lists before its order is set, so index Count-2
				// is the canvas opened just before it. Example: with one canvas at 210 already
				// open, this one gets 220. A first canvas gets 210.
				Game.Instance.active_canvas.Add (wc);
				Game.Instance.block_canvas.Add (wc);
				if (Game.Instance.active_canvas.Count > 1)
				{
					wc.sortingOrder = 10 + Game.Instance.active_canvas [Game.Instance.active_canvas.Count - 2].sortingOrder;
				}
				else
				{
					wc.sortingOrder = 210;
				}
				wc.GetComponent<CanvasScaler> ().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
				// Copies the map canvas reference resolution, and match 1 makes scaling follow
				// screen height only, so the dialog scales like the map UI.
				wc.GetComponent<CanvasScaler> ().referenceResolution = new Vector2 (Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.y);
				wc.GetComponent<CanvasScaler> ().matchWidthOrHeight = 1f;
				wc.gameObject.SetActive (true);

				GameObject w = Instantiate (Game.Instance.choisebeerWindowPrefab, wc.transform);
				ChoiseBeerWindow cw = w.GetComponent<ChoiseBeerWindow> ();
				// The extra-task button is handed to the window as its caller before the list is
				// shown. The second argument is passed as null.
				cw.call = Game.Instance.doptaskButton.gameObject;
				cw.ShowChoiseBeerWindow (beers, null);
			}
			else
			{
				// The message uses the first language flag set. If none is set, nothing is shown.
				if (Game.Instance._russian)
				{
					Game.Instance.ShowOneButtonWindow ("На складе нет пива, соответствующего требованиям заказчика");
				}
				else if (Game.Instance._english)
				{
					Game.Instance.ShowOneButtonWindow ("You don't have a beer that meets the requirements of the customer");
				}
				else if (Game.Instance._german)
				{
					Game.Instance.ShowOneButtonWindow ("Sie haben kein Bier, das den Anforderungen des Kunden entspricht");
				}
				else if (Game.Instance._french)
				{
					Game.Instance.ShowOneButtonWindow ("Vous n'avez pas une bière qui répond aux exigences de la clientèle");
				}
				else if (Game.Instance._spanish)
				{
					Game.Instance.ShowOneButtonWindow ("Usted no tiene una cerveza que cumpla con los requisitos del cliente");
				}
			}
		}
	}

	/// <summary>
	/// Each clause needs the previous task done and its own task not done, which enforces the order
	/// 0, 1, 2 and later steps. Tasks 3, 4, 5, 7 and 10 are not tested here. Task 0 needs the
	/// tutorial flag and the clock at exactly hour 16 of day 2, week 1, month 1. Task 6 needs
	/// exactly one enemy counted by DeadEnemies: a count of two does not match. Any match pauses
	/// the timer and completes cur_task, not the clause that matched.
	/// </summary>
	public void CheckTasks()
	{
		if ((
			Game.Instance.tutorialSystem._tutorial &&
			!task_comlete [0] &&
			Game.Instance.cur_day == 2 &&
			Game.Instance.cur_month == 1 &&
			Game.Instance.cur_week == 1 &&
			Game.Instance.cur_time == 16)
			||
			(task_comlete [0] && !task_comlete [1] &&
				Game.Instance.player.money >= 5000) ||
			(task_comlete [1] && !task_comlete [2] &&
				Game.Instance.player.money >= 6000) ||
			(task_comlete [5] && !task_comlete [6] && Game.Instance.tasksSystem.DeadEnemies () == 1) ||
			(task_comlete [7] && !task_comlete [8] && Game.Instance.player.ft_income >= 15000) ||
			(task_comlete [8] && !task_comlete [9] && CompanyValue (Game.Instance.player) >= 175000))
		{
			// The timer pauses before TaskComplete so game time stays still while the completion
			// window is open.
			Game.Instance.timer._pause = true;
			TaskComplete ();
		}
	}

	/// <summary>
	/// Hides the extra-task button, marks cur_task done, plays the event sound at twice the sound
	/// volume, shows the completed window, and applies the reward for that index. It advances
	/// cur_task by itself only after tasks 1 and 2.
	/// </summary>
	public void TaskComplete()
	{
		Game.Instance.doptaskButton.gameObject.SetActive (false);
		task_comlete [cur_task] = true;
		Game.Instance.audioSource.PlayOneShot (Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
		// The flag is set one line earlier, so this window opens in completed mode. Because n
		// equals cur_task, ShowTaskWindow leaves cur_task unchanged.
		ShowTaskWindow (false, cur_task, false);
		// Outside the tutorial, finishing task 0 also reveals the turn button.
		if (cur_task == 0 && !Game.Instance.tutorialSystem._tutorial)
		{
			Game.Instance.turnButton.gameObject.SetActive (true);
		}

		//Плюшки за выполнение здачи
		if (cur_task == 0 || cur_task == 1)
		{
			// Tasks 0 and 1 give the same gift: three ready-beer batches from sorts 2, 55 and 12,
			// with 300, 100 and 100 passed as the amount and 80 as the quality. Alcohol, sweetness
			// and creativity are drawn at random between each sort's two range bounds. The batches
			// are credited to companies[0].
			BeerSort s1 = Game.Instance.sorts [2];
			BeerSort s2 = Game.Instance.sorts [55];
			BeerSort s3 = Game.Instance.sorts [12];
			Game.Instance.player.AddReadyBeer (s1, s1.sort_name, 300, 80,
				UnityEngine.Random.Range (s1.sort_alcohol [0], s1.sort_alcohol [1]),
				UnityEngine.Random.Range (s1.sort_sweetness [0], s1.sort_sweetness [1]),
				UnityEngine.Random.Range (s1.sort_creativity [0], s1.sort_creativity [1]),
				s1.fix_srok, s1.fix_price, Game.Instance.companies [0]);
			Game.Instance.player.AddReadyBeer (s2, s2.sort_name, 100, 80,
				UnityEngine.Random.Range (s2.sort_alcohol [0], s2.sort_alcohol [1]),
				UnityEngine.Random.Range (s2.sort_sweetness [0], s2.sort_sweetness [1]),
				UnityEngine.Random.Range (s2.sort_creativity [0], s2.sort_creativity [1]),
				s2.fix_srok, s2.fix_price, Game.Instance.companies [0]);
			Game.Instance.player.AddReadyBeer (s3, s3.sort_name, 100, 80,
				UnityEngine.Random.Range (s3.sort_alcohol [0], s3.sort_alcohol [1]),
				UnityEngine.Random.Range (s3.sort_sweetness [0], s3.sort_sweetness [1]),
				UnityEngine.Random.Range (s3.sort_creativity [0], s3.sort_creativity [1]),
				s3.fix_srok, s3.fix_price, Game.Instance.companies [0]);
		}
		else if (cur_task == 2)
		{
			// One point each to expa_free and newrecipe_free. All category-0 sorts then join
			// active_sorts, except those whose logo sprite matches that of sort 0, 1, 2, 24 or 47.
			// The match is by sprite, so any other sort sharing one of those sprites is also left
			// out. Nothing here checks whether a sort is already in active_sorts.
			Game.Instance.player.expa_free++;
			Game.Instance.player.newrecipe_free++;
			foreach (BeerSort s in Game.Instance.sorts)
			{
				if (s.logoSprite != Game.Instance.sorts [0].logoSprite &&
					s.logoSprite != Game.Instance.sorts [1].logoSprite &&
					s.logoSprite != Game.Instance.sorts [2].logoSprite &&
					s.logoSprite != Game.Instance.sorts [24].logoSprite &&
					s.logoSprite != Game.Instance.sorts [47].logoSprite &&
					s.sort_category == Game.Instance.categories [0])
				{
					Game.Instance.active_sorts.Add (s);
				}

			}
		}
		else if (cur_task == 3)
		{
			Game.Instance.player.expa_free += 2;
			Game.Instance.player.newrecipe_free += 2;
		}
		else if (cur_task == 4)
		{
			// Adds 2 to expa_free and 4 to newrecipe_free, then unlocks every category-1 sort.
			Game.Instance.player.expa_free += 2;
			Game.Instance.player.newrecipe_free += 4;
			foreach (BeerSort s in Game.Instance.sorts)
			{
				if (s.sort_category == Game.Instance.categories [1])
				{
					Game.Instance.active_sorts.Add (s);
				}
			}
		}
		else if (cur_task == 5)
		{
			// Adds 4 to expa_free and 10 popularity to each player pub, capped at 100. Example: 95
			// becomes 105, then is clamped to 100; 60 becomes 70.
			Game.Instance.player.expa_free += 4;
			foreach (Pub p in Game.Instance.player.pubs)
			{
				p.popularity += 10;
				if (p.popularity > 100)
				{
					p.popularity = 100;
				}
			}
		}
		else if (cur_task == 6)
		{
			// Adds 3 to expa_free and 3 to newrecipe_free, then unlocks every category-2 sort.
			Game.Instance.player.expa_free += 3;
			Game.Instance.player.newrecipe_free += 3;
			foreach (BeerSort s in Game.Instance.sorts)
			{
				if (s.sort_category == Game.Instance.categories [2])
				{
					Game.Instance.active_sorts.Add (s);
				}
			}
		}
		else if (cur_task == 7)
		{
			Game.Instance.player.expa_free += 4;
		}
		else if (cur_task == 8)
		{
			Game.Instance.player.expa_free += 4;
		}
		else if (cur_task == 9)
		{
			// Besides the points, the recipes of sorts 23, 46 and 69 are given to the player
			// directly.
			Game.Instance.player.expa_free += 4;
			Game.Instance.player.newrecipe_free += 3;
			Game.Instance.player.AddRecipe (Game.Instance.sorts [23]);
			Game.Instance.player.AddRecipe (Game.Instance.sorts [46]);
			Game.Instance.player.AddRecipe (Game.Instance.sorts [69]);
		}
		else
		{
			Game.Instance.player.expa_free += 6;
		}

		// Example: completing task 1 moves cur_task to 2, so the next CheckTasks match on money >=
		// 6000 credits task 2. Every other step depends on ShowTaskWindow setting cur_task.
		if (cur_task == 1 || cur_task == 2)
		{
			cur_task++;
		}
	}

	/// <summary>
	/// Opens a task window on a new map-camera canvas and makes n the current task. The window's
	/// mode comes from _festlose first, then from task_comlete[n]. A negative n skips the array
	/// lookup and always opens in the not-completed mode.
	/// </summary>
	public void ShowTaskWindow(bool _main, int n, bool _festlose)
	{
		Canvas wc = Instantiate (Game.Instance.wCanvas);
		wc.renderMode = RenderMode.WorldSpace;
		wc.worldCamera = Game.Instance.mapCamera;
		wc.planeDistance = 1;
		Game.Instance.active_canvas.Add (wc);
		Game.Instance.block_canvas.Add (wc);
		if (Game.Instance.active_canvas.Count > 1)
		{
			wc.sortingOrder = 10 + Game.Instance.active_canvas [Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else
		{
			wc.sortingOrder = 210;
		}
		wc.GetComponent<CanvasScaler> ().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		wc.GetComponent<CanvasScaler> ().referenceResolution = new Vector2 (Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.y);
		wc.GetComponent<CanvasScaler> ().matchWidthOrHeight = 1f;

		GameObject w = Instantiate (Game.Instance.taskWindowPrefab, wc.transform);
		TaskWindow tw = w.GetComponent<TaskWindow> ();
		wc.gameObject.SetActive (true);
		tw.num = n;
		// Works as a plain assignment: afterwards cur_task equals n, including a negative n.
		if (cur_task != n)
		{
			cur_task = n;
		}
		if (n >= 0)
		{
			if (_festlose)
			{
				tw.ShowTaskWindow (_main, false, _festlose);
			}
			else if (task_comlete [n])
			{
				tw.ShowTaskWindow (_main, true, _festlose);
			}
			else
			{
				tw.ShowTaskWindow (_main, false, _festlose);
			}
		}
		else
		{
			tw.ShowTaskWindow (_main, false, false);
		}
	}

	/// <summary>
	/// Same canvas set-up as the task window, always using the map camera, and then the nomination
	/// window fills itself.
	/// </summary>
	public void ShowNominationsWindow()
	{
		Canvas wc = Instantiate (Game.Instance.wCanvas);
		wc.renderMode = RenderMode.WorldSpace;
		wc.worldCamera = Game.Instance.mapCamera;
		wc.planeDistance = 1;
		Game.Instance.active_canvas.Add (wc);
		Game.Instance.block_canvas.Add (wc);
		if (Game.Instance.active_canvas.Count > 1)
		{
			wc.sortingOrder = 10 + Game.Instance.active_canvas [Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else
		{
			wc.sortingOrder = 210;
		}
		wc.GetComponent<CanvasScaler> ().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		wc.GetComponent<CanvasScaler> ().referenceResolution = new Vector2 (Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.y);
		wc.GetComponent<CanvasScaler> ().matchWidthOrHeight = 1f;

		wc.gameObject.SetActive (true);

		GameObject w = Instantiate (Game.Instance.nominationsWindowPrefab, wc.transform);
		NominationsWindow nw = w.GetComponent<NominationsWindow> ();
		nw.ShowNominationsWindow ();
	}

	/// <summary>
	/// Enters 40 pints of the given beer in a festival nomination. A new Beer object is made under
	/// the scene object "Beers". It takes the source's sort, name, quality, author, taste values
	/// and note, but price and srok come from the sort's fixed values. 40 pints are then taken from
	/// the player's stock. The slot is chosen by the caller button's name. An unknown name still
	/// creates the copy and removes the pints, but stores the copy nowhere.
	/// </summary>
	public void SentBeer(Beer be, GameObject callbut)
	{
		Beer bobect = Instantiate (Game.Instance.beerPrefab, GameObject.Find ("Beers").transform).GetComponent<Beer> ();
		bobect.sort = be.sort;
		bobect.beer_name = be.beer_name;
		bobect.current_price = be.sort.fix_price;
		bobect.current_srok = be.sort.fix_srok;
		bobect.quality = be.quality;
		bobect.author = be.author;
		bobect.beer_alcohol = be.beer_alcohol;
		bobect.beer_creativity = be.beer_creativity;
		bobect.beer_sweetness = be.beer_sweetness;
		bobect.beer_note = be.beer_note;
		bobect.pints = 40;
		Game.Instance.player.RemoveBeer (be, 40);

		// A second entry in the same nomination replaces the reference held in that slot.
		if (callbut.name == "NominationButton1")
		{
			Game.Instance.player.fest_strong_beer = bobect;
		}
		else if (callbut.name == "NominationButton2")
		{
			Game.Instance.player.fest_light_beer = bobect;
		}
		else if (callbut.name == "NominationButton3")
		{
			Game.Instance.player.fest_sweet_beer = bobect;
		}
		else if (callbut.name == "NominationButton4")
		{
			Game.Instance.player.fest_bitter_beer = bobect;
		}
		else if (callbut.name == "NominationButton5")
		{
			Game.Instance.player.fest_crea_beer = bobect;
		}
	}
		
	/// <summary>
	/// Judges all five nominations. Each list gets one entry from every company at index 1 and
	/// above, plus the player's entry if one was made. FormingWinnerList fills a three-slot array,
	/// and slot 0 becomes the stored best beer. All entries are then destroyed and the results
	/// window is shown.
	/// </summary>
	public void EndFestival()
	{
		List<Beer> to1 = new List<Beer>();
		List<Beer> to2 = new List<Beer>();
		List<Beer> to3 = new List<Beer>();
		List<Beer> to4 = new List<Beer>();
		List<Beer> to5 = new List<Beer>();
		Beer[] petoto1 = new Beer[3];
		Beer[] petoto2 = new Beer[3];
		Beer[] petoto3 = new Beer[3];
		Beer[] petoto4 = new Beer[3];
		Beer[] petoto5 = new Beer[3];

		// Index 0 is left out of the loop because the player's beer is added separately below.
		for (int i = 1; i < Game.Instance.companies.Length; i++)
		{
			to1.Add(Game.Instance.EnemyBeerForFest(Game.Instance.companies[i], "NominationButton1"));
			to2.Add(Game.Instance.EnemyBeerForFest(Game.Instance.companies[i], "NominationButton2"));
			to3.Add(Game.Instance.EnemyBeerForFest(Game.Instance.companies[i], "NominationButton3"));
			to4.Add(Game.Instance.EnemyBeerForFest(Game.Instance.companies[i], "NominationButton4"));
			to5.Add(Game.Instance.EnemyBeerForFest(Game.Instance.companies[i], "NominationButton5"));
		}
		if (Game.Instance.player.fest_strong_beer != null)
		{
			to1.Add(Game.Instance.player.fest_strong_beer);
		}
		if (Game.Instance.player.fest_light_beer != null)
		{
			to2.Add(Game.Instance.player.fest_light_beer);
		}
		if (Game.Instance.player.fest_sweet_beer != null)
		{
			to3.Add(Game.Instance.player.fest_sweet_beer);
		}
		if (Game.Instance.player.fest_bitter_beer != null)
		{
			to4.Add(Game.Instance.player.fest_bitter_beer);
		}
		if (Game.Instance.player.fest_crea_beer != null)
		{
			to5.Add(Game.Instance.player.fest_crea_beer);
		}
		Game.Instance.FormingWinnerList(to1, petoto1);
		Game.Instance.best_strong_beer = petoto1[0];
		Game.Instance.FormingWinnerList(to2, petoto2);
		Game.Instance.best_light_beer = petoto2[0];
		Game.Instance.FormingWinnerList(to3, petoto3);
		Game.Instance.best_sweet_beer = petoto3[0];
		Game.Instance.FormingWinnerList(to4, petoto4);
		Game.Instance.best_bitter_beer = petoto4[0];
		Game.Instance.FormingWinnerList(to5, petoto5);
		Game.Instance.best_crea_beer = petoto5[0];

		// Unity runs Destroy only after the current frame, so the winner arrays and best_* fields
		// can still be read by ShowFestItogWindow in this call. Anything that keeps them past this
		// frame holds destroyed objects.
		foreach (Beer b in to1)
		{
			Destroy(b.gameObject);
		}
		foreach (Beer b in to2)
		{
			Destroy(b.gameObject);
		}
		foreach (Beer b in to3)
		{
			Destroy(b.gameObject);
		}
		foreach (Beer b in to4)
		{
			Destroy(b.gameObject);
		}
		foreach (Beer b in to5)
		{
			Destroy(b.gameObject);
		}
		to1.Clear();
		to2.Clear();
		to3.Clear();
		to4.Clear();
		to5.Clear();
		Canvas wc = Instantiate (Game.Instance.wCanvas);
		wc.renderMode = RenderMode.WorldSpace;
		wc.worldCamera = Game.Instance.mapCamera;
		wc.planeDistance = 1;
		Game.Instance.active_canvas.Add (wc);
		Game.Instance.block_canvas.Add (wc);
		if (Game.Instance.active_canvas.Count > 1)
		{
			wc.sortingOrder = 10 + Game.Instance.active_canvas [Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else
		{
			wc.sortingOrder = 210;
		}
		wc.GetComponent<CanvasScaler> ().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		wc.GetComponent<CanvasScaler> ().referenceResolution = new Vector2 (Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.y);
		wc.GetComponent<CanvasScaler> ().matchWidthOrHeight = 1f;

		wc.gameObject.SetActive (true);

		GameObject w = Instantiate(Game.Instance.festitogWindowPrefab, wc.transform);
		FestItogWindow fiw = w.GetComponent<FestItogWindow>();
		fiw.ShowFestItogWindow(petoto1, petoto2, petoto3, petoto4, petoto5);
		fiw.scrollBar.value = 1;
	}

	/// <summary>
	/// Only sets fest_time to 0; no results are computed here.
	/// </summary>
	public void EarlyEndFest()
	{
		Game.Instance.fest_time = 0;
	}

	/// <summary>
	/// Counts enemies that are flagged dead or own no pubs. An enemy with both conditions counts
	/// once.
	/// </summary>
	public int DeadEnemies()
	{
		int d = 0;
		foreach (Player p in Game.Instance.enemies)
		{
			if (p._dead || p.pubs.Count == 0)
			{
				d++;
			}
		}
		return d;
	}

	/// <summary>
	/// Company value is money plus each kettle's price, plus the district pub cost for each pub,
	/// plus 2000 for each car. Example: 100000 money, two kettles at 20000, one pub in a 30000
	/// district and 3 cars give 176000, enough for task 9's 175000.
	/// </summary>
	public float CompanyValue(Player pla)
	{
		float cv = pla.money;
		foreach (BrewingKettle b in pla.boilers)
		{
			cv += b.kettle_price;
		}
		foreach (Pub p in pla.pubs)
		{
			cv += p.district.pub_cost;
		}
		cv += pla.cars.Count * 2000;
		return cv;
	}

	/// <summary>
	/// Counts districts where the player has a pub whose new_counter is 0. A district without a
	/// player pub is skipped.
	/// </summary>
	public int PlayerPubs()
	{
		int p = 0;
		foreach (District d in Game.Instance.districts)
		{
			if (d.playerPub != null  && d.playerPub.new_counter == 0)
			{
				p++;
			}
		}
		return p;
	}

	//ЭКСТРЕННАЯ ЗАМЕНА ЯЗЫКА
	public bool NewLanguage(bool _rus, bool _eng, bool _ger, bool _fre, bool _spa)
	{
		bool rus, eng, ger, fre, spa;
		bool french = false;
		XmlDocument check = new XmlDocument ();
		check.XmlResolver = null;
		check.Load (Application.dataPath + "/SaveSettings.xml");
		if (check.SelectSingleNode ("SaveSets/_French") != null)
		{
			french = true;
		}
		else
		{
			french = false;
		}

		// The reader only moves forward, so the elements must appear in the file in the order read
		// below: English, Russian, German, French, Spanish.
		XmlTextReader reader = new XmlTextReader (Application.dataPath + "/SaveSettings.xml");
		reader.XmlResolver = null;

		reader.ReadToFollowing ("_English");
		// Any text other than "0", including empty text, counts as true.
		if (reader.ReadString () == "0")
		{
			eng = false;
		}
		else
		{
			eng = true;
		}
		reader.ReadToFollowing ("_Russian");
		if (reader.ReadString () == "0")
		{
			rus = false;
		}
		else
		{
			rus = true;
		}
		reader.ReadToFollowing ("_German");
		if (reader.ReadString () == "0")
		{
			ger = false;
		}
		else
		{
			ger = true;
		}
		if (french)
		{
			reader.ReadToFollowing ("_French");
			if (reader.ReadString () == "0")
			{
				fre = false;
			}
			else
			{
				fre = true;
			}
			reader.ReadToFollowing ("_Spanish");
			if (reader.ReadString () == "0")
			{
				spa = false;
			}
			else
			{
				spa = true;
			}
		}
		else
		{
			fre = false;
			spa = false;
		}
		reader.Close ();
		if ((rus && _rus) || (eng && _eng) || (ger && _ger) || (fre && _fre) || (spa && _spa))
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	//сменить язык в сохранениях для актуальных - имен персонала, описаний пива и рецептов, штрафов госзадачи, и т.д.
	public void SetLanguage(bool _rus, bool _eng, bool _ger, bool _fre, bool _spa)
	{
		if ((Game.Instance._russian && !_rus) || (Game.Instance._english && !_eng) || (Game.Instance._german && !_ger) || (Game.Instance._french && !_fre) || (Game.Instance._spanish && !_spa))
		{
			foreach (Employee e in Game.Instance.player.employees)
			{
				// The index is looked up in the name list of the first true argument, in the order
				// Russian, English, German, French. With all arguments false, the Spanish list is
				// used. Every employee name must exist in that list: IndexOf returns -1 otherwise,
				// and the indexing below throws.
				int n;
				if (_rus)
				{
					n = System.Array.IndexOf(Game.Instance.names, e.emp_name);
				}
				else if (_eng)
				{
					n = System.Array.IndexOf(Game.Instance.namesEng, e.emp_name);
				}
				else if (_ger)
				{
					n = System.Array.IndexOf(Game.Instance.namesGer, e.emp_name);
				}
				else if (_fre)
				{
					n = System.Array.IndexOf(Game.Instance.namesFra, e.emp_name);
				}
				else
				{
					n = System.Array.IndexOf(Game.Instance.namesSpa, e.emp_name);
				}
				if (Game.Instance._russian)
				{
					e.emp_name = Game.Instance.names[n];
				}
				else if (Game.Instance._english)
				{
					e.emp_name = Game.Instance.namesEng[n];
				}
				else if (Game.Instance._german)
				{
					e.emp_name = Game.Instance.namesGer[n];
				}
				else if (Game.Instance._french)
				{
					e.emp_name = Game.Instance.namesFra[n];
				}
				else
				{
					e.emp_name = Game.Instance.namesSpa[n];
				}

				// English and French share the default "Note", so a switch between those two
				// changes nothing.
				if (e.note == "Note" || e.note == "Notiz" || e.note == "Nota" || e.note == "Для заметок")
				{
					if (Game.Instance._russian)
					{
						e.note = "Для заметок";
					}
					else if (Game.Instance._english || Game.Instance._french)
					{
						e.note = "Note";
					}
					else if (Game.Instance._german)
					{
						e.note = "Notiz";
					}
					else if (Game.Instance._spanish)
					{
						e.note = "Nota";
					}
				}
			}
			// English and Spanish share "Boss"; a custom boss name is left as it is.
			if (Game.Instance.boss_name == "Boss" || Game.Instance.boss_name == "Босс" || Game.Instance.boss_name == "Boß" || Game.Instance.boss_name == "Patron")
			{
				if (Game.Instance._russian)
				{
					Game.Instance.boss_name = "Босс";
				}
				else if (Game.Instance._english || Game.Instance._spanish)
				{
					Game.Instance.boss_name = "Boss";
				}
				else if (Game.Instance._german)
				{
					Game.Instance.boss_name = "Boß";
				}
				else if (Game.Instance._french)
				{
					Game.Instance.boss_name = "Patron";
				}
			}
			foreach (Beer b in Game.Instance.player.readybeer)
			{
				if (b.beer_note == "Note" || b.beer_note == "Notiz" || b.beer_note == "Nota" || b.beer_note == "Для заметок")
				{
					if (Game.Instance._russian)
					{
						b.beer_note = "Для заметок";
					}
					else if (Game.Instance._english || Game.Instance._french)
					{
						b.beer_note = "Note";
					}
					else if (Game.Instance._german)
					{
						b.beer_note = "Notiz";
					}
					else if (Game.Instance._spanish)
					{
						b.beer_note = "Nota";
					}
				}
				// Branded beer and beer with no known sort keep their names. Every other beer
				// takes whatever sort_name the shared sorts array holds at call time.
				if (!b.BrandedBeer() && b.SortIndex() != -1)
				{
					b.beer_name = Game.Instance.sorts [b.SortIndex ()].sort_name;
				}
			}
			foreach (Suslo sus in Game.Instance.player.suslo)
			{
				if (sus.beer.beer_note == "Note" || sus.beer.beer_note == "Notiz" || sus.beer.beer_note == "Nota" || sus.beer.beer_note == "Для заметок")
				{
					if (Game.Instance._russian)
					{
						sus.beer.beer_note = "Для заметок";
					}
					else if (Game.Instance._english || Game.Instance._french)
					{
						sus.beer.beer_note = "Note";
					}
					else if (Game.Instance._german)
					{
						sus.beer.beer_note = "Notiz";
					}
					else if (Game.Instance._spanish)
					{
						sus.beer.beer_note = "Nota";
					}
				}
				if (!sus.beer.BrandedBeer() && sus.beer.SortIndex() != -1)
				{
					sus.beer.beer_name = Game.Instance.sorts [sus.beer.SortIndex ()].sort_name;
				}
			}
			// The new name is written into the sort object the recipe points to, not into the
			// recipe itself.
			foreach (Recipe r in Game.Instance.player.recipes)
			{
				if (!r._branded && r.SortIndex () != -1)
				{
					r.sort.sort_name = Game.Instance.sorts [r.SortIndex ()].sort_name;
				}
			}
			// Only enemies not flagged dead are updated, and only their names: enemy notes are not
			// touched.
			for (int i = 0; i < Game.Instance.enemies.Length; i++)
			{
				if (!Game.Instance.enemies [i]._dead)
				{
					foreach (Suslo sus in Game.Instance.enemies [i].suslo)
					{
						if (!sus.beer.BrandedBeer() && sus.beer.SortIndex() != -1)
						{
							sus.beer.beer_name = Game.Instance.sorts [sus.beer.SortIndex ()].sort_name;
						}
					}
					foreach (Beer b in Game.Instance.enemies [i].readybeer)
					{
						if (!b.BrandedBeer() && b.SortIndex() != -1)
						{
							b.beer_name = Game.Instance.sorts [b.SortIndex ()].sort_name;
						}
					}
					foreach (Recipe r in Game.Instance.enemies [i].recipes)
					{
						if (!r._branded && r.SortIndex () != -1)
						{
							r.sort.sort_name = Game.Instance.sorts [r.SortIndex ()].sort_name;
						}
					}
				}
			}
		}
	}

}
