/*
 * Shows a tutorial tip panel whose text comes from tutorialSystem.info_str[number], and marks an
 * object chosen by number with a pulsing frame. ShowInfotip sizes and places the panel, then
 * starts ShowInfotipCor. That coroutine grows the panel open, wires the close button, calls
 * SetTarget to pick the target and spawn the aim frame, and then sets _show. From then on Update
 * keeps the frame on the right canvas, rebuilds it when the target becomes active again, and stops
 * the pulse when the target is gone. TargetAimIncrease and TargetAimDecrease start each other in
 * turn, keeping their handles in corTAI and corTAD, and CloseWindow removes the tip and moves the
 * tutorial on.
 */
using UnityEngine;
using System.Collections;



using UnityEngine.UI;

public class InfoTip : MonoBehaviour
{
	/// <summary>
	/// Set only at the end of ShowInfotipCor; until then Update does its cleanup and returns before
	/// any frame tracking.
	/// </summary>
	public bool _show;

	/// <summary>
	/// Index into tutorialSystem.info_str and the key SetTarget uses to choose the marked object;
	/// it also decides whether the close button appears.
	/// </summary>
	public int number;

	/// <summary>
	/// Object the frame marks; null when number has no mapping in SetTarget.
	/// </summary>
	public GameObject target;
	/// <summary>
	/// Frame spawned from aimrectPrefab or aimobjPrefab by SetTarget, and destroyed when the target
	/// is gone or the tip closes.
	/// </summary>
	public GameObject aim;
	public Text infoText; 
	public Button closeButton;

	/// <summary>
	/// Handles of the pulse-up, pulse-down and open-animation coroutines; Update checks corTAI and
	/// corTAD so a second pulse is not started on top of a running one.
	/// </summary>
	public Coroutine corTAI, corTAD, corSI;

	/// <summary>
	/// Clears all state so nothing is marked and nothing is tracked until ShowInfotip runs.
	/// </summary>
	public void Start()
	{
		_show = false;
		target = null;
		corTAI = null;
		corTAD = null;
		corSI = null;
		aim = null;
	}

	public void Update()
	{
		// Moves the tip to the end of its parent's children every frame so it draws above its
		// siblings.
		gameObject.transform.SetAsLastSibling();
		if(target != null)
		{
			// An inactive target loses its pulse and frame here. Because a destroyed aim then
			// reads as null, the branch below calls SetTarget and rebuilds the frame once the
			// target is active again.
			if(!target.activeInHierarchy)
			{
				if(corTAD!=null)
				{
					StopCoroutine(corTAD);
					corTAD = null;
				}

				if(corTAI!=null)
				{
					StopCoroutine(corTAI);
					corTAI = null;
				}

				if(aim != null)
					Destroy(aim);
			}
		}
		else
		{
			// With no target the same cleanup runs, so no coroutine keeps scaling a frame that
			// nothing owns.
			if(corTAD!=null)
			{
				StopCoroutine(corTAD);
				corTAD = null;
			}

			if(corTAI!=null)
			{
				StopCoroutine(corTAI);
				corTAI = null;
			}

			if(aim != null)
				Destroy(aim);
		}

		// Аим

		if(!_show)
			return;



			
			
	

		if(target!=null)
		{
			if(target.activeInHierarchy)
			{
				if(aim!=null)
				{
					if(aim.GetComponent<RectTransform>() != null)
					{
						// The UI frame is parented to the target and zeroed to centre it, then
						// moved to a display canvas. SetParent keeps world position by default, so
						// the frame stays over the target while it renders on that canvas.
						aim.transform.SetParent(target.transform);
						aim.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
						// Canvas order: the brewing canvas while its camera is active; else the
						// target's own non-map canvas, when active_canvas is not empty and
						// TargetCanvas finds one; else mapCanvas.
						if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
						{
							aim.transform.SetParent(Game.Instance.brewingCanvas.transform);
						} else if (Game.Instance.active_canvas.Count>0 && TargetCanvas() != null)
						{
							aim.transform.SetParent(TargetCanvas().transform);
						}
						else
						{
							aim.transform.SetParent(Game.Instance.mapCanvas.transform);
						}

					}

					// Both handles are null only before any pulse was started or after the cleanup
					// above stopped it, so this restarts the pulse without doubling it.
					if(corTAD == null && corTAI == null)
						TargetAim();
						
				}
				else
				{
					// The target is active but has no frame: SetTarget resolves the target again
					// and spawns a new frame.
					SetTarget();
				}
			}
		}
			else
		{
			// These numbers are retried every frame while no target exists, and each has a mapping
			// in SetTarget. Other mapped numbers, such as 23, 30, 31, 37 and 117, are resolved
			// only once, in ShowInfotipCor.
			if (((number == 0) || (number == 2) || (number == 3) || (number == 6) || (number == 7) || (number == 8) ||(number == 103)||
				(number == 9) || (number == 11) || (number == 13) || (number == 16) || (number == 18) || (number == 24) || (number == 25)
				||(number == 69)||(number == 26) || (number == 32) || (number == 34) || (number == 35) || (number == 68) || (number == 65)
				|| (number == 89) || (number == 38) || (number == 40) || (number == 43) || (number == 45) || (number == 47) || (number == 48)
				|| (number == 52) || (number == 88) || (number == 53) || (number == 54) 
				|| (number == 57) || (number == 58) || (number == 59) || (number == 60) 
				|| (number == 61)))
			{
				if(aim==null)
				{
					SetTarget();
				}
			}
		}
	}

	/// <summary>
	/// Editor hook that stretches the text over the panel, inset 20 on the left, right and top and
	/// 45 at the bottom.
	/// </summary>
	public void OnValidate()
	{
		if(infoText!=null)
		{
			infoText.rectTransform.anchorMin = Vector2.zero;
			infoText.rectTransform.anchorMax = Vector2.one;

			infoText.rectTransform.offsetMax = - new Vector2(20, 20);
			infoText.rectTransform.offsetMin = new Vector2(20, 45);
		}
	}

	/// <summary>
	/// Removes the frame and the given window and unblocks the cursor, then branches on the
	/// tutorial's cur_infotip_number.
	/// </summary>
	public void CloseWindow(GameObject window)
	{
		if(aim!=null)
			Destroy(aim);

		Game.Instance.kursor._blocked = false;

		if(window!=null)
			Destroy(window);

		// Each of these tutorial numbers opens the task window with a fixed index, for example 75
		// gives 0 and 104 gives 6, and does not advance cur_infotip_number.
		if (Game.Instance.tutorialSystem.cur_infotip_number == 75)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 0, false);
		} else
			if (Game.Instance.tutorialSystem.cur_infotip_number == 93)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 2, false);
		} else
			if (Game.Instance.tutorialSystem.cur_infotip_number == 98)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 3, false);
		} else
		if (Game.Instance.tutorialSystem.cur_infotip_number == 101)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 4, false);
		}
		else
		if (Game.Instance.tutorialSystem.cur_infotip_number == 104)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 6, false);
		}
		else
		if (Game.Instance.tutorialSystem.cur_infotip_number == 117)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 5, false);
		}
		else
		if (Game.Instance.tutorialSystem.cur_infotip_number == 119)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 7, false);
		} else
				if (Game.Instance.tutorialSystem.cur_infotip_number == 120)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 8, false);
		} else
						if (Game.Instance.tutorialSystem.cur_infotip_number == 123)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 9, false);
		} else
							if (Game.Instance.tutorialSystem.cur_infotip_number == 124)
		{
			Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
			Game.Instance.tasksSystem.ShowTaskWindow(false, 10, false);
		} else
		if ((Game.Instance.tutorialSystem.cur_infotip_number != 81)&&
			(Game.Instance.tutorialSystem.cur_infotip_number != 86) &&
			(Game.Instance.tutorialSystem.cur_infotip_number != 108) &&
			(Game.Instance.tutorialSystem.cur_infotip_number != 112) &&
			(Game.Instance.tutorialSystem.cur_infotip_number != 113) &&
			(Game.Instance.tutorialSystem.cur_infotip_number != 117)&&
			(Game.Instance.tutorialSystem.cur_infotip_number != 76) &&
			(Game.Instance.tutorialSystem.cur_infotip_number != 93) &&
			(Game.Instance.tutorialSystem.cur_infotip_number != 98))
		{
			if(Game.Instance.tutorialSystem.cur_infotip_number>-1)
				Game.Instance.tutorialSystem.cur_infotip_number +=1;
			Game.Instance.tutorialSystem.CheckInfotips();
		}

	}

	/// <summary>
	/// Expects number to be a valid index into info_str, and infoText and closeButton to be
	/// assigned.
	/// </summary>
	public void ShowInfotip(float xpos, float ypos)
	{
		Game.Instance.tutorialSystem.CheckTutorial();
		GetComponent<RectTransform>().anchoredPosition = new Vector2(xpos, ypos);
		// The text is set while infoText is still active, so preferredHeight reflects it when the
		// height is computed. For example, a 200-high text gives a 450 by 270 panel.
		infoText.text = Game.Instance.tutorialSystem.info_str[number];
		GetComponent<RectTransform>().sizeDelta = new Vector2(450, infoText.preferredHeight + 70);
		closeButton.gameObject.SetActive(false);
		infoText.gameObject.SetActive(false);
		// The panel starts nearly invisible; ShowInfotipCor grows it back to full size.
		GetComponent<RectTransform> ().localScale = new Vector3(0.01f, 0.01f, 0.01f);
		Game.Instance.audioSource.PlayOneShot (Game.Instance.event_1_audio, Game.Instance.sound_volume * 1.5f);
		corSI = StartCoroutine(ShowInfotipCor());
	}
	IEnumerator ShowInfotipCor()
	{
		yield return new WaitForSeconds(0.5f);
		// At 7.5 per second the scale goes from 0.01 to 1 in about 0.13 seconds, after the
		// half-second delay.
		while(GetComponent<RectTransform> ().localScale.x<1.0f)
			{
				GetComponent<RectTransform> ().localScale = new Vector2 (Mathf.MoveTowards (GetComponent<RectTransform> ().localScale.x, 1.0f, 7.5f * Time.deltaTime),
				                                                         Mathf.MoveTowards (GetComponent<RectTransform> ().localScale.y, 1.0f, 7.5f * Time.deltaTime));
				yield return new WaitForEndOfFrame();
			}
		infoText.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		// Tips with these numbers keep the close button hidden, so CloseWindow is not wired to it
		// for them.
		if ((number == 2) || (number == 3) || (number == 7) || (number == 8)  || (number == 11) || (number == 12) || (number == 13) || (number == 14) || (number == 16) || (number == 18) || (number == 19) || (number == 20) || (number == 21) || (number == 27) || (number == 30) || (number == 23) || (number == 31) || (number == 34) || (number == 37) || (number == 38) || (number == 43) || (number == 44) || (number == 45) || (number == 46) || (number == 47) || (number == 50) || (number == 53) || (number == 54) || (number == 55) || (number == 57) || (number == 58) || (number == 60) || (number == 63) || (number == 66) || (number == 67) || (number == 69) || (number == 71) || (number == 72) || (number == 68) || (number == 80) || (number == 89) || (number == 88) || (number == 91)|| (number == 92) || (number == 97)|| (number == 103))
		{
			closeButton.gameObject.SetActive(false);
		}
		else
		{
			closeButton.gameObject.SetActive(true);
			// Listeners are cleared first so that showing the tip again does not stack handlers.
			// The click sound is added before CloseWindow and runs first.
			closeButton.onClick.RemoveAllListeners();
			closeButton.onClick.AddListener(delegate {Game.Instance.NormalClickAudio();});

				closeButton.onClick.AddListener(delegate {CloseWindow(gameObject);});
		}
		// SetTarget also spawns the frame. The pulse starts here only if the target is active;
		// otherwise Update starts it later.
		SetTarget();

		_show = true;

		if(target!=null)
		if(target.activeInHierarchy)
		{
			TargetAim();
		}
	}
	/// <summary>
	/// The pulse speed is 0.75 scale units per second for targets under a Canvas and 0.25 for
	/// others. Both target and aim must already be set.
	/// </summary>
	public void TargetAim()
	{
		float speedValue = 0.75f;
		if(target.GetComponentInParent<Canvas>()==null)
		{
			speedValue = 0.25f;
		}
		corTAI = StartCoroutine(TargetAimIncrease(speedValue));
	}

	/// <summary>
	/// UI frames grow toward 1.15 and stop once they reach at least 1.14; other frames grow toward
	/// 1.1 and stop at 1.09 or more. At 0.75 per second, going from 1.0 to 1.14 takes about 0.19
	/// seconds.
	/// </summary>
	IEnumerator TargetAimIncrease(float speed)
	{
		if(aim.GetComponent<RectTransform>() != null)
		{
			while(aim.GetComponent<RectTransform>().localScale.x<1.14f)
			{
				aim.GetComponent<RectTransform>().localScale = new Vector2 (Mathf.MoveTowards (aim.GetComponent<RectTransform>().localScale.x, 1.15f, speed * Time.deltaTime),
					Mathf.MoveTowards (aim.GetComponent<RectTransform>().localScale.y, 1.15f, speed * Time.deltaTime));
				yield return new WaitForEndOfFrame();
			}
		}
		else
		{
			while(aim.transform.localScale.x<1.09f)
			{
				aim.transform.localScale = new Vector2 (Mathf.MoveTowards (aim.transform.localScale.x, 1.1f, speed * Time.deltaTime),
						Mathf.MoveTowards (aim.transform.localScale.y, 1.1f, speed * Time.deltaTime));
				yield return new WaitForEndOfFrame();
			}
		}
		yield return new WaitForSeconds(0.1f);
		// Hands over to TargetAimDecrease, which starts this coroutine again, making an endless
		// pulse that only StopCoroutine ends. corTAI keeps the handle of this finished coroutine.
		corTAD = StartCoroutine(TargetAimDecrease(speed));
	}

	/// <summary>
	/// Shrinks either kind of frame toward 1 until it reaches 1.01 or less, pauses 0.1 seconds and
	/// starts the increase again.
	/// </summary>
	IEnumerator TargetAimDecrease(float speed)
	{

		if(aim.GetComponent<RectTransform>() != null)
		{
			while(aim.GetComponent<RectTransform>().localScale.x>1.01f)
			{
				aim.GetComponent<RectTransform>().localScale = new Vector2 (Mathf.MoveTowards (aim.GetComponent<RectTransform>().localScale.x, 1, speed * Time.deltaTime),
					Mathf.MoveTowards (aim.GetComponent<RectTransform>().localScale.y, 1, speed * Time.deltaTime));
				yield return new WaitForEndOfFrame();
			}
		}
		else
		{
			while(aim.transform.localScale.x>1.01f)
			{
				aim.transform.localScale = new Vector2 (Mathf.MoveTowards (aim.transform.localScale.x, 1, speed * Time.deltaTime),
					Mathf.MoveTowards (aim.transform.localScale.y, 1, speed * Time.deltaTime));
				yield return new WaitForEndOfFrame();
			}
		}

		yield return new WaitForSeconds(0.1f);
		corTAI = StartCoroutine(TargetAimIncrease(speed));
	}

	/// <summary>
	/// Maps number to the object to mark, then builds the frame. Several branches read the last
	/// entry of active_canvas or block_canvas, so that list must not be empty and its top window
	/// must have the named component.
	/// </summary>
	public void SetTarget()
	{
		if(number == 0)
		{
			target = closeButton.gameObject;
		}else
		if(number == 2)
		{
			target = Game.Instance.stockButton;
		}else
		if(number == 3)
		{
			target = Game.Instance.breweryPanel.content1.GetComponent<InfoPanel>().headtabs[0].showButon.gameObject;
		}else
		if(number == 6)
		{
				target = Game.Instance.breweryPanel.content1.GetComponent<InfoPanel>().alltabs1[1].GetComponent<BeerTab>().infoPanel.gameObject;
		}else
		if(number == 7)
		{
			target = Game.Instance.recipesButton;
		}else
		if(number == 8)
		{
			target = Game.Instance.breweryPanel.content2.GetComponent<InfoPanel>().headtabs[0].showButon.gameObject;
		}else
		if(number == 9)
		{
				target = Game.Instance.breweryPanel.content2.GetComponent<InfoPanel>().alltabs1[1].GetComponent<RecipeTab>().infoPanel.gameObject;
		}else
		if(number == 11)
		{
			target = Game.Instance.rawButton;
		}else
		if(number == 13)
		{
			target = Game.Instance.equipButton;
		}else
		if(number == 16)
		{
			target = Game.Instance.employeesButton;
		}else
		if(number == 18)
		{
			target = Game.Instance.breweryPanel.content2.GetComponent<InfoPanel>().alltabs1[2].GetComponent<RecipeTab>().brewButton.gameObject;
		}
		else
		if(number == 23)
		{
			target = Game.Instance.block_canvas[Game.Instance.block_canvas.Count - 1].GetComponentInChildren<ChoiseRecipeWindow>().buttonPanel.gameObject;
		} else 	if(number == 24)
		{
			target = Game.Instance.brewing_screen.alcoController1.sliderSprite;
		}else 	if(number == 25)
		{
			target = Game.Instance.brewing_screen.alcoController1.contr;
		}
		else
		if(number == 26)
		{
			target = Game.Instance.brewing_screen.arrow_decor;
		}
		else 
		if(number == 30 || number == 31)
		{
			target = Game.Instance.block_canvas[Game.Instance.block_canvas.Count - 1].GetComponentInChildren<ReadyBeerWindow>().yesButton.gameObject;
		}else
		if(number == 32)
		{
			target = Game.Instance.breweryPanel.content1.GetComponent<InfoPanel>().alltabs2[1].GetComponent<SusloTab>().timePanel.gameObject;
		}else
		if(number == 34)
		{
			target = Game.Instance.districtNames[2];
		}else
		if(number == 35)
		{			
			target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DistrictWindow>().clientsPanel;
		}else
		if(number == 37)
		{
			target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DistrictWindow>().newpubButton.gameObject;
		}else
		if(number == 38)
		{
			target = Game.Instance.player.pubs[0].waypoint.gameObject;
		}else
		if(number == 40)
		{
			target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().rentText.gameObject;
		}else
		if(number == 43)
		{
			target = Game.Instance.turnButton;
		}
		else
			if(number == 45)
		{
				target = Game.Instance.breweryPanel.content4.GetComponent<InfoPanel>().alltabs2[1].GetComponent<CarLine>().cargoButton.gameObject;
			
		}else
			if(number == 47)
		{
				target = Game.Instance.breweryPanel.content4.GetComponent<InfoPanel>().alltabs2[1].GetComponent<CarLine>().starttransButton.gameObject;
			
		}else
			if(number == 48)
		{
			target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().beermarkText.gameObject;
		}else
			if(number == 52)
		{
			target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().populText.gameObject;
		}else
			if(number == 53)
		{
				target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().jobmarkButton.gameObject;
			
		}else
			if(number == 54)
		{
				target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().prButton.gameObject;
			
		}else
			if(number == 57)
		{
				target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().stopprButton.gameObject;
			
		}else
			if(number == 58)
		{
				target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().openpubButton.gameObject;
		}else
			if(number == 59)
		{
				target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().clientsmarkText.gameObject;
		}else
			if(number == 60)
		{
				target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().beermarkButton.gameObject;
		}else
			if(number == 61)
		{
				target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().bsContent.GetComponent<InfoPanel>().alltabs1[0].GetComponent<BeerTab>().priceButton.gameObject;
		}else
			if(number == 65)
		{
				target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().messText.gameObject;
		}else
			if(number == 68)
		{
				target = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<PubWindow>().secureRect.gameObject;
		}else
		if(number == 69)
		{
			target = Game.Instance.nightButton.gameObject;
		}else
			if(number == 88)
		{
			target = Game.Instance.breweryPanel.upsizeButton.gameObject;
		}else
			if(number == 89)
		{
			target = Game.Instance.breweryPanel.content4.GetComponent<InfoPanel>().alltabs1[Game.Instance.breweryPanel.content4.GetComponent<InfoPanel>().alltabs1.Count - 1].GetComponent<KettleTab>().buyButton.gameObject;
		}else
			if(number == 103)
		{
			target = Game.Instance.zakaz1;
		}
		else
			if(number == 117)
		{
			target = Game.Instance.sentbeerButton.GetComponentInChildren<Button>().gameObject;
		}

		else
		{
			target = null;
		}
		
		if(target!=null)
		{
			if(target.GetComponent<RectTransform>()!=null)
			{
				// UI targets get an aimrectPrefab frame 15 larger than the target's rect in each
				// dimension. For example, a 100 by 40 button gets a 115 by 55 frame, centred by a
				// zero anchoredPosition.
				aim = Instantiate(Game.Instance.aimrectPrefab, target.transform) as GameObject;
				aim.GetComponent<RectTransform>().sizeDelta = new Vector2 (target.GetComponent<RectTransform>().rect.width + 15, target.GetComponent<RectTransform>().rect.height + 15);

				aim.transform.SetParent(target.transform);
				aim.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
			}
			else
			{
				// Other targets get an aimobjPrefab frame sized from the target sprite's texture
				// rect: pixels plus 15, divided by 100. A 185 by 85 texture gives 2 by 1, and
				// number 26 uses a fixed 1 by 1.
				aim = Instantiate(Game.Instance.aimobjPrefab, target.transform) as GameObject;
				if((target.GetComponent<Waypoint>()==null)&&(target.GetComponent<Zakaz>()==null))
				{
					aim.transform.localPosition = new Vector3 (0, 0, 0);
					if(number == 26)
						aim.GetComponent<SpriteRenderer>().size = new Vector2((1), (1));
					else
						aim.GetComponent<SpriteRenderer>().size = new Vector2((target.GetComponent<SpriteRenderer>().sprite.textureRect.size.x + 15)/100, 
						(target.GetComponent<SpriteRenderer>().sprite.textureRect.size.y + 15)/100);
				}
				else
				{
					// Waypoint and Zakaz targets raise the frame by the texture height divided by
					// 200, for example 0.5 for a 100-high texture.
					aim.transform.localPosition = new Vector3 (0, target.GetComponent<SpriteRenderer>().sprite.textureRect.size.y/200, 0);
					aim.GetComponent<SpriteRenderer>().size = new Vector2((target.GetComponent<SpriteRenderer>().sprite.textureRect.size.x + 15)/100, 
					(15 + target.GetComponent<SpriteRenderer>().sprite.textureRect.size.y)/100);
				}
			}
		}
	}

	/// <summary>
	/// Returns the target's nearest parent Canvas unless that canvas is the map or brewing canvas,
	/// in which case it returns null. The target must not be null.
	/// </summary>
	Canvas TargetCanvas()
	{
		Canvas _canvas = null;
		if(target.GetComponentInParent<Canvas>()!=null)
		{
			if((target.GetComponentInParent<Canvas>()!=Game.Instance.mapCanvas) && (target.GetComponentInParent<Canvas>()!=Game.Instance.brewingCanvas))
			{
				_canvas = target.GetComponentInParent<Canvas>();
			}
		}
		return _canvas;
	}

}
