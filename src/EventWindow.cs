/*
 * Drives a modal event popup that reports a brawl, an inspection or a blogger visit at a pub, in
 * whichever of five languages the game flags select. Each Show method fills the title, picture and
 * body text, then replaces the close button's runtime listeners with three steps in a fixed order:
 * click sound, clearing the pub's event flags, closing the window. CloseWindow is the shared exit
 * path; it updates the shared canvas lists on Game.Instance, frees the cursor and may advance the
 * tutorial. Update runs every frame to lock the close button during tutorial steps 82 to 86 and to
 * route Escape to the same close listeners.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Attached to the popup's root object, with all four UI references assigned in the Inspector; one
/// of the Show methods is expected to run before the close button is used.
/// </summary>
public class EventWindow : MonoBehaviour
{
	// Field and Properties
	public Text headText;
	public Image picture;
	/// <summary>
	/// Its runtime listeners are rebuilt by each Show method, and Update both locks it and invokes
	/// it for Escape, so click and Escape share one path.
	/// </summary>
	public Button closeButton;
	public Text eventText;

	// Update is called once per frame
	public void Update()
	{
		// The lock only applies while an infotip object exists; with no infotip the button is
		// always re-enabled, whatever the step number is.
		if (Game.Instance.infotip != null)
		{
			if (Game.Instance.tutorialSystem.cur_infotip_number == 82 || Game.Instance.tutorialSystem.cur_infotip_number == 83 || 
				Game.Instance.tutorialSystem.cur_infotip_number == 84 || Game.Instance.tutorialSystem.cur_infotip_number == 85 || Game.Instance.tutorialSystem.cur_infotip_number == 86)
			{
				closeButton.interactable = false;
			}
			else
			{
				closeButton.interactable = true;
			}
		}
		else
		{
			closeButton.interactable = true;
		}


		// GetKeyDown is true only on the frame the key goes down, so holding Escape closes at most
		// one window per press.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Only the canvas at the end of active_canvas, the most recently listed one, responds,
			// so stacked popups close one at a time from the top. If the parent canvas is not in
			// the list and the list is empty, IndexOf gives -1 and Count - 1 is also -1, so Escape
			// still fires.
			if (Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
			{
				// Runs whatever listeners the last Show method registered, and any set in the
				// Inspector.
				closeButton.onClick.Invoke();
			}
			
		}
	}

	/// <summary>
	/// Repeats the tutorial lock from Update, because Invoke from code or a stale listener can
	/// reach here even while the button is non-interactable.
	/// </summary>
	public void CloseWindow(GameObject window, Canvas canvas)
	{
		if (Game.Instance.infotip != null)
		{
			if (Game.Instance.tutorialSystem.cur_infotip_number == 82 || Game.Instance.tutorialSystem.cur_infotip_number == 83 ||
				Game.Instance.tutorialSystem.cur_infotip_number == 84 || Game.Instance.tutorialSystem.cur_infotip_number == 85 || Game.Instance.tutorialSystem.cur_infotip_number == 86)
			{
				return;
			}
		}

		// An infotip parented under this window's canvas would be destroyed with it, so it is
		// moved to the map canvas first, except at tutorial step 67.
		if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null && Game.Instance.tutorialSystem.cur_infotip_number != 67)
		{
			Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
		}

		// An inactive canvas is neither removed from the lists nor destroyed here; only the cursor
		// unblock and window destroy below still happen.
		if (canvas.gameObject.activeInHierarchy)
		{
			Game.Instance.active_canvas.Remove(canvas);
			Game.Instance.block_canvas.Remove(canvas);
			// The canvas named BrewingCanvas leaves both lists but is kept alive, presumably for
			// reuse; every other canvas is destroyed.
			if (canvas.name != "BrewingCanvas")
			{
				Destroy(canvas.gameObject);
			}
		}

		// Cleared unconditionally, even when the canvas branch above was skipped.
		Game.Instance.kursor._blocked = false;
		// Destroy is deferred to the end of the frame in Unity, so destroying the window after its
		// parent canvas in the same call does not fail.
		if (window != null)
		{
			Destroy(window);
		}

		// Advances the tutorial from step 67 to 68 only once: after 68 is marked in _info, this no
		// longer triggers.
		if (Game.Instance.tutorialSystem._info[67] && !Game.Instance.tutorialSystem._info[68])
		{
			Game.Instance.tutorialSystem.cur_infotip_number = 68;
			Game.Instance.tutorialSystem.CheckInfotips();
		}
	}

	/// <summary>
	/// Clears all three event flags whichever event was shown; the listeners call this before
	/// CloseWindow.
	/// </summary>
	public void ChangePubMods(Pub p)
	{
		p._active_brawl = false;
		p._active_proverka = false;
		p._active_visit = false;
	}

	/// <summary>
	/// Plays its sound at plain sound_volume, then sets up the close listeners before the text,
	/// unlike the other two Show methods.
	/// </summary>
	public void ShowBrawlWindow(Pub p)
	{
		Game.Instance.audioSource.PlayOneShot(Game.Instance.brawl_audio, Game.Instance.sound_volume);
		picture.sprite = Game.Instance.pictures[2];
		// RemoveAllListeners drops only runtime listeners, so listeners from an earlier Show call
		// do not stack; Inspector-assigned ones stay.
		closeButton.onClick.RemoveAllListeners();
		closeButton.onClick.AddListener(
			delegate
			{
				Game.Instance.SpecialClickAudio();
			});
		closeButton.onClick.AddListener(
			delegate
			{
				ChangePubMods(p);
			});
		closeButton.onClick.AddListener(
			delegate
			{
				CloseWindow(gameObject, GetComponentInParent<Canvas>());
			});

		// The first true language flag wins; if none is set, the title and body keep whatever text
		// they already had.
		if (Game.Instance._russian)
		{
			headText.text = "Дебош";
			// A missing guard adds the 250 extra-cost line, which is text only; no money changes
			// in this method. Mess is rounded for display, e.g. 42.6 shows as 43.
			if (p.security == null)
			{
				eventText.text = "В пабе \"" + p.pub_name + "\" произошел дебош\r\n\r\n\r\n" +
					"Беспорядок увеличился до " + Mathf.Round(p.mess).ToString() + "\r\n\r\n" +
					"Дополнительные расходы:  $ 250";
			}
			else
			{
				eventText.text = "В пабе \"" + p.pub_name + "\" произошел дебош\r\n\r\n" +
					"Благодаря охраннику его последствия удалось свести к минимуму\r\n\r\n\r\n" +
					"Беспорядок увеличился до " + Mathf.Round(p.mess).ToString();
			}
			
		}

		else if (Game.Instance._english)
		{
			headText.text = "Brawl";
			if (p.security == null)
			{
				eventText.text = "There was a brawl in your pub \"" + p.pub_name + "\"\r\n\r\n\r\n" +
					"The disorder has increased to " + Mathf.Round(p.mess).ToString() + "\r\n\r\n" +
					"Additional expenses:  $ 250";
			}
			else
			{
				eventText.text = "There was a brawl in your pub \"" + p.pub_name + "\"\r\n\r\n" +
					"Thanks to the security guard, its effects were minimized\r\n\r\n\r\n" +
					"The disorder has increased to " + Mathf.Round(p.mess).ToString();
			}

		}

		else if (Game.Instance._german)
		{
			headText.text = "Schlägerei";
			if (p.security == null)
			{
				eventText.text = "Es gab eine Schlägerei in der Kneipe \"" + p.pub_name + "\"\r\n\r\n\r\n" +
					"Unordnung steigt auf " + Mathf.Round(p.mess).ToString() + "\r\n\r\n" +
					"Mehraufwendungen:  $ 250";
			}
			else
			{
				eventText.text = "Es gab eine Schlägerei in der Kneipe \"" + p.pub_name + "\"\r\n\r\n" +
					"Dank des Wachmanns wurden seine Auswirkungen minimiert\r\n\r\n\r\n" +
					"Unordnung steigt auf " + Mathf.Round(p.mess).ToString();
			}

		}

		else if (Game.Instance._french)
		{
			headText.text = "Bagarre";
			if (p.security == null)
			{
				eventText.text = "Il y a eu une bagarre dans votre pub \"" + p.pub_name + "\"\r\n\r\n\r\n" +
					"Le désordre a augmenté à " + Mathf.Round(p.mess).ToString() + "\r\n\r\n" +
					"Frais annexes:  $ 250";
			}
			else
			{
				eventText.text = "Il y a eu une bagarre dans votre pub \"" + p.pub_name + "\"\r\n\r\n" +
					"Grâce au gardien de sécurité, ses effets ont été minimisés\r\n\r\n\r\n" +
					"Le désordre a augmenté à " + Mathf.Round(p.mess).ToString();
			}

		}
		else if (Game.Instance._spanish)
		{
			headText.text = "Pelea";
			if (p.security == null)
			{
				eventText.text = "Hubo una pelea en el pub \"" + p.pub_name + "\"\r\n\r\n\r\n" +
					"El desorden ha aumentado a " + Mathf.Round(p.mess).ToString() + "\r\n\r\n" +
					"Gastos adicionales:  $ 250";
			}
			else
			{
				eventText.text = "Hubo una pelea en el pub \"" + p.pub_name + "\"\r\n\r\n" +
					"Gracias al guardia de seguridad, sus efectos fueron minimizados\r\n\r\n\r\n" +
					"El desorden ha aumentado a " + Mathf.Round(p.mess).ToString();
			}

		}
	}

	/// <summary>
	/// pen is the fine to report; each condition below appends its own section independently, so
	/// several can appear together.
	/// </summary>
	public void ShowProverkaWindow(Pub p, float pen)
	{
		// The inspection sound plays at 2.5 times the normal volume setting.
		Game.Instance.audioSource.PlayOneShot(Game.Instance.proverka_audio, Game.Instance.sound_volume * 2.5f);
		picture.sprite = Game.Instance.pictures[3];
		if (Game.Instance._russian)
		{
			headText.text = "Проверка";
			eventText.text = "В паб \"" + p.pub_name + "\" нагрянула проверка из районной администрации";
			// Worked cases: pen 0 gives only the no-violations line; pen 1500 adds the accounting
			// line and a total of 1500; pen 400 adds only the total. The mess line depends on
			// p.mess alone, so pen 0 with mess 40 shows both the no-violations and the sanitary
			// lines.
			if (pen == 0)
			{
				eventText.text += "\r\n\r\nЧиновники не выявили серьезных нарушений и удалились, пожелав успехов в работе";
			}
			if (pen >= 1000)
			{
				eventText.text += "\r\n\r\nЧиновники обнаружили нарушения в ведении бухгалтерской документации" +
					"\r\nНакопленный эффект ухода от налогов обнуляется";
			}
			if (p.mess >= 35)
			{
				eventText.text += "\r\n\r\nЧиновники обнаружили нарушения санитарных норм";
			}
			if (pen > 0)
			{
				eventText.text += "\r\n\r\n\r\nОбщий штраф: $ " + pen.ToString();
			}
			// The closure line reflects p._penalty_close as already set by the caller; this method
			// does not decide or change it.
			if (p._penalty_close)
			{
				eventText.text += "\r\nЗаведение закрывается до следующего дня";
			}

		}

		else if (Game.Instance._english)
		{
			headText.text = "Inspection";
			eventText.text = "The inspection team from the district administration came into your pub \"" + p.pub_name + "\"";
			if (pen == 0)
			{
				eventText.text += "\r\n\r\nOfficials have not revealed serious violations";
			}
			if (pen >= 1000)
			{
				eventText.text += "\r\n\r\nOfficials found irregularities in accounting" +
					"\r\nThe compound effect of evading taxes has been reset to zero";
			}
			if (p.mess >= 35)
			{
				eventText.text += "\r\n\r\nOfficials found health and safety violations";
			}
			if (pen > 0)
			{
				eventText.text += "\r\n\r\n\r\nTotal penalty: $ " + pen.ToString();
			}
			if (p._penalty_close)
			{
				eventText.text += "\r\nThe pub closes until the next day";
			}

		}

		else if (Game.Instance._german)
		{
			headText.text = "Inspektion";
			eventText.text = "Das Inspektionsteam von der Bezirksregierung kam in der Kneipe \"" + p.pub_name + "\"";
			if (pen == 0)
			{
				eventText.text += "\r\n\r\nBeamte haben keine schwerwiegenden Verstöße aufgedeckt";
			}
			if (pen >= 1000)
			{
				eventText.text += "\r\n\r\nBeamte stellten Unregelmäßigkeiten in der Buchhaltung fest" +
					"\r\nDer zusammengesetzte Effekt der Steuerhinterziehung wurde auf null zurückgesetzt";
			}
			if (p.mess >= 35)
			{
				eventText.text += "\r\n\r\nBeamte stellten Gesundheits-und Sicherheitsverstöße fest";
			}
			if (pen > 0)
			{
				eventText.text += "\r\n\r\n\r\nGesamtstrafe: $ " + pen.ToString();
			}
			if (p._penalty_close)
			{
				eventText.text += "\r\nDie Kneipe schließt bis zum nächsten Tag";
			}

		}

		else if (Game.Instance._french)
		{
			headText.text = "Inspection";
			eventText.text = "L'équipe d'inspection de l'administration du district est venue dans votre pub \"" + p.pub_name + "\"";
			if (pen == 0)
			{
				eventText.text += "\r\n\r\nLes fonctionnaires n'ont pas révélé de violations graves";
			}
			if (pen >= 1000)
			{
				eventText.text += "\r\n\r\nLes fonctionnaires ont relevé des irrégularités dans la comptabilité" +
					"\r\nL'effet combiné de l'évasion fiscale a été remis à zéro";
			}
			if (p.mess >= 35)
			{
				eventText.text += "\r\n\r\nLes fonctionnaires ont constaté des infractions en matière de santé et de sécurité";
			}
			if (pen > 0)
			{
				eventText.text += "\r\n\r\n\r\nTotal de la pénalité: $ " + pen.ToString();
			}
			if (p._penalty_close)
			{
				eventText.text += "\r\nLe pub ferme jusqu'à la prochaine journée";
			}

		}
		else if (Game.Instance._spanish)
		{
			headText.text = "Inspección";
			eventText.text = "El equipo de inspección de la administración del distrito llegó al pub \"" + p.pub_name + "\"";
			if (pen == 0)
			{
				eventText.text += "\r\n\r\nLos funcionarios no han revelado violaciones graves";
			}
			if (pen >= 1000)
			{
				eventText.text += "\r\n\r\nFuncionarios encontraron irregularidades en la contabilidad" +
					"\r\nEl efecto compuesto de evadir impuestos se ha restablecido a cero";
			}
			if (p.mess >= 35)
			{
				eventText.text += "\r\n\r\nFuncionarios encontraron violaciones a la salud y la seguridad";
			}
			if (pen > 0)
			{
				eventText.text += "\r\n\r\n\r\nPenalización total: $ " + pen.ToString();
			}
			if (p._penalty_close)
			{
				eventText.text += "\r\nEl pub cierra hasta el día siguiente";
			}
		}

		// Registered after the text is built; listener order matches the other Show methods.
		closeButton.onClick.RemoveAllListeners();
		closeButton.onClick.AddListener(
			delegate
			{
				Game.Instance.SpecialClickAudio();
			});
		closeButton.onClick.AddListener(
			delegate
			{
				ChangePubMods(p);
			});
		closeButton.onClick.AddListener(
			delegate
			{
				CloseWindow(gameObject, GetComponentInParent<Canvas>());
			});
	}

	/// <summary>
	/// Uses picture index 4 and plays no sound of its own.
	/// </summary>
	public void ShowVisitWindow(Pub p)
	{
		picture.sprite = Game.Instance.pictures[4];
		if (Game.Instance._russian)
		{
			headText.text = "Визит популярного блогера";
			eventText.text = "Паб \"" + p.pub_name + "\" посетил популярный блогер и сделал на него обзор";
			// Exact equality: the like and dislike sections appear only when the timer equals 168
			// at display time. If neither equals it, only the opening sentence shows, and if both
			// do, both sections are appended.
			if (p.like_time == 168)
			{
				eventText.text += "\r\n\r\nСудя по отзыву, ему понравилось качество пива в пабе" +
					"\r\n\r\n\r\nРост популярности паба в течение недели увеличится";
			}
			if (p.dislike_time == 168)
			{
				eventText.text += "\r\n\r\nСудя по отзыву, ему не понравилось качество пива в пабе" +
					"\r\n\r\n\r\nРост популярности паба в течение недели уменьшится";
			}
		}

		else if (Game.Instance._english)
		{
			headText.text = "Visit of the popular blogger";
			eventText.text = "Your pub \"" + p.pub_name + "\" was visited by the popular blogger\r\nHe made a review";
			if (p.like_time == 168)
			{
				eventText.text += "\r\n\r\nHe liked the quality of the beer in the pub" +
					"\r\n\r\n\r\nThe growth in popularity of the pub during the week will increase";
			}
			if (p.dislike_time == 168)
			{
				eventText.text += "\r\n\r\nHe didn't like the quality of the beer in the pub" +
					"\r\n\r\n\r\nThe growth in popularity of the pub during the week will decrease";
			}
		}

		else if (Game.Instance._german)
		{
			headText.text = "Besuch eines beliebten Bloggers";
			eventText.text = "Die Kneipe \"" + p.pub_name + "\" wurde vom populären blogger besucht";
			if (p.like_time == 168)
			{
				eventText.text += "\r\n\r\nEr mochte die Qualität des Bieres in der Kneipe" +
					"\r\n\r\n\r\nDas Wachstum der Popularität des Kneipe während der Woche wird zunehmen";
			}
			if (p.dislike_time == 168)
			{
				eventText.text += "\r\n\r\nEr mochte die Qualität des Bieres in der Kneipe nicht" +
					"\r\n\r\n\r\nDas Wachstum der Popularität des Kneipe während der Woche wird abnehmen";
			}
		}

		else if (Game.Instance._french)
		{
			headText.text = "Visite du célèbre blogueur";
			eventText.text = "Votre pub \"" + p.pub_name + "\" a été visité par le blogueur populaire\r\nIl a fait une revue";
			if (p.like_time == 168)
			{
				eventText.text += "\r\n\r\nIl aimait la qualité de la bière au pub" +
					"\r\n\r\n\r\nLa popularité croissante du pub pendant la semaine va augmenter";
			}
			if (p.dislike_time == 168)
			{
				eventText.text += "\r\n\r\nIl n'aimait pas la qualité de la bière au pub" +
					"\r\n\r\n\r\nLa popularité croissante du pub pendant la semaine va diminuer";
			}
		}

		else if (Game.Instance._spanish)
		{
			headText.text = "Visita del popular blogger";
			eventText.text = "Pub \"" + p.pub_name + "\" fue visitado por el popular blogger\r\nEl hizo una revisión";
			if (p.like_time == 168)
			{
				eventText.text += "\r\n\r\nAl blogger le gustó la calidad de la cerveza en el pub" +
					"\r\n\r\n\r\nEl crecimiento de la popularidad del pub durante la semana se incrementará";
			}
			if (p.dislike_time == 168)
			{
				eventText.text += "\r\n\r\nEl blogger no le gustó la calidad de la cerveza en el pub" +
					"\r\n\r\n\r\nEl crecimiento de la popularidad del pub durante la semana se reducirá";
			}
		}

		closeButton.onClick.RemoveAllListeners();
		closeButton.onClick.AddListener(
			delegate
			{
				Game.Instance.SpecialClickAudio();
			});
		closeButton.onClick.AddListener(
			delegate
			{
				ChangePubMods(p);
			});
		closeButton.onClick.AddListener(
			delegate
			{
				CloseWindow(gameObject, GetComponentInParent<Canvas>());
			});
	}

}
