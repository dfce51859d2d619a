/*
 * A list entry in the game's UI that grows by 5% under the pointer and, on a left click, sends the
 * click to the selection window it sits in. The pointer callbacks keep _mouse and the hover scale
 * up to date. Each frame, Update works out _blocked from _choise and from game-wide canvases, then
 * checks for a click in that same frame. The click is routed first by which entry component is
 * among its parents and then by which window holds it. Chosen items often go to the window stored
 * in the picker's parent field, and then the picker closes. Each if-else chain stops at its first
 * match, so the order of the checks decides which handler runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TabIncrease : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	/// <summary>
	/// Set by the pointer callbacks whatever the blocking, so a click counts only while the pointer
	/// is over the entry.
	/// </summary>
	public bool _mouse;
	/// <summary>
	/// Whether this entry can be chosen at all. When false, Update blocks the entry every
	/// frame and the entry never grows or reacts to clicks.
	/// </summary>
	public bool _choise;
	/// <summary>
	/// Worked out again on every Update and read by OnPointerEnter and by the click check. An entry
	/// that was blocked when the pointer entered does not grow later unless the pointer leaves and
	/// enters again.
	/// </summary>
	private bool _blocked;

	public void OnPointerEnter(PointerEventData eventData) 
	{
		_mouse = true;
		// _mouse is already set at this point, so a blocked entry still registers hover and can
		// take a click once it is unblocked, but it does not grow now.
		if (_blocked) return;
		// Inside a ChoiseRecipeWindow that already has a boiler, recipe or employee chosen, the
		// matching entry type does not grow. The same rule applies on the next two lines. Tutorial
		// flag index 31 turns this hold-back off.
		if (this.GetComponentInParent<KettleTab>() != null && this.GetComponentInParent<ChoiseRecipeWindow>() != null && this.GetComponentInParent<ChoiseRecipeWindow>().choise_boiler != null && !Game.Instance.tutorialSystem._info[31]) return;
		if (this.GetComponentInParent<RecipeTab>() != null && this.GetComponentInParent<ChoiseRecipeWindow>() != null && this.GetComponentInParent<ChoiseRecipeWindow>().choise_recipe != null && !Game.Instance.tutorialSystem._info[31]) return;
		if (this.GetComponentInParent<EmployeeMicroTab>() != null && this.GetComponentInParent<ChoiseRecipeWindow>() != null && this.GetComponentInParent<ChoiseRecipeWindow>().choise_employee != null && !Game.Instance.tutorialSystem._info[31]) return;
		// Hover growth of 5%. OnPointerExit and the click handler undo it.
		GetComponent<RectTransform>().localScale = new Vector3(1.05f, 1.05f, 1.05f);
	}

	public void OnPointerExit(PointerEventData eventData) 
	{
		_mouse = false;
		// Scale is reset without any condition, even if the entry never grew.
		GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
	}

	public void Update()
	{
		// The component stays enabled so Update keeps running; _blocked only gates hover growth
		// and clicks. The click check below runs in this same frame.
		if (!_choise)
		{
			// Also puts the scale back to 1, so an entry that became unchoosable while it was
			// grown does not stay enlarged.
			_blocked = true;
			GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		}
		else if (Game.Instance.nightCanvas.gameObject.activeInHierarchy || Game.Instance.blockCanvas.gameObject.activeInHierarchy || !Game.Instance.mapCamera.gameObject.activeInHierarchy) _blocked = true;
		else _blocked = false;

		// _blocked is also set when the night or block canvas is active or the map camera is
		// inactive, and in those cases the scale is not reset. GetMouseButtonDown(0) is true only
		// in the frame the left button goes down, so one press acts once.
		if (_mouse && Input.GetMouseButtonDown(0) && _choise && !_blocked)
		{
			Game.Instance.NormalClickAudio();
			// The scale is put back first, because most branches below close or change the window
			// that holds this entry.
			GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            // Boiler entries. When the entry is inside a boiler picker, its mode flags are checked
            // in order: _buy, then _brew, then an auto-work host, and the last case falls back to
            // a job window.
            if (GetComponentInParent<KettleTab>() != null)
            {
                if (GetComponentInParent<ChoiseBoilerWindow>() != null)
                {
                    if (GetComponentInParent<ChoiseBoilerWindow>()._buy)
                    {
                        // Only a price strictly above the player's money is refused. For example,
                        // a price of 100 with money of 100 goes on to buy.
                        if (GetComponentInParent<KettleTab>().kettle.kettle_price > Game.Instance.player.money)
                        {
                            // The message uses the first language flag that is set. If no flag is
                            // set, no window appears and nothing is bought.
                            if (Game.Instance._russian) Game.Instance.ShowOneButtonWindow("Недостаточно денег");
                            else if (Game.Instance._english) Game.Instance.ShowOneButtonWindow("Not enough money");
                            else if (Game.Instance._german) Game.Instance.ShowOneButtonWindow("Nicht genug Geld");
                            else if (Game.Instance._french) Game.Instance.ShowOneButtonWindow("Pas assez d'argent");
                            else if (Game.Instance._spanish) Game.Instance.ShowOneButtonWindow("No hay suficiente dinero");
                        }
                        else
                        {
                            // The purchase comes before info screen 4 and before the picker
                            // closes.
                            Game.Instance.player.BuyBoiler(GetComponentInParent<KettleTab>());
                            Game.Instance.breweryPanel.ShowInfoScreen(4);

                            GetComponentInParent<ChoiseBoilerWindow>().CloseWindow(GetComponentInParent<ChoiseBoilerWindow>().gameObject, GetComponentInParent<ChoiseBoilerWindow>().GetComponentInParent<Canvas>());
                        }
                    }
                    else if (GetComponentInParent<ChoiseBoilerWindow>()._brew)
                    {
                        // In brew mode the kettle goes to the ChoiseRecipeWindow on the picker's
                        // parent before the picker closes.
                        GetComponentInParent<ChoiseBoilerWindow>().parent.GetComponent<ChoiseRecipeWindow>().ChoiseBoiler(GetComponentInParent<KettleTab>().kettle);
                        GetComponentInParent<ChoiseBoilerWindow>().CloseWindow(GetComponentInParent<ChoiseBoilerWindow>().gameObject, GetComponentInParent<ChoiseBoilerWindow>().GetComponentInParent<Canvas>());

                        // The tutorial moves on to tip 20 only when tip 19 is set and tip 20 is
                        // not, so it cannot move on twice.
                        if (Game.Instance.tutorialSystem._info[19] && !Game.Instance.tutorialSystem._info[20])
                        {
                            Game.Instance.tutorialSystem.cur_infotip_number = 20;
                            Game.Instance.tutorialSystem.CheckInfotips();
                        }
                    }
                    else if (GetComponentInParent<AutoWorkWindow>() != null)
                    {
                        // When an AutoWorkWindow is among the entry's own parents, its
                        // ChoiseBoilerClick is called and the picker stays open.
                        GetComponentInParent<AutoWorkWindow>().ChoiseBoilerClick();
                    }
                    else if (GetComponentInParent<ChoiseBoilerWindow>().parent.GetComponent<AutoWorkWindow>() != null)
                    {
                        // An AutoWorkWindow on the parent is given the whole KettleTab, while the
                        // other receivers get only its kettle.
                        GetComponentInParent<ChoiseBoilerWindow>().parent.GetComponent<AutoWorkWindow>().ChoiseBoiler(GetComponentInParent<KettleTab>());

                        GetComponentInParent<ChoiseBoilerWindow>().CloseWindow(GetComponentInParent<ChoiseBoilerWindow>().gameObject, GetComponentInParent<ChoiseBoilerWindow>().GetComponentInParent<Canvas>());
                    }
                    else
                    {
                        // The remaining case gives the kettle to the ChoiseJobWindow on the
                        // picker's parent.
                        GetComponentInParent<ChoiseBoilerWindow>().parent.GetComponent<ChoiseJobWindow>().ChoiseBoiler(GetComponentInParent<KettleTab>().kettle);

                        GetComponentInParent<ChoiseBoilerWindow>().CloseWindow(GetComponentInParent<ChoiseBoilerWindow>().gameObject, GetComponentInParent<ChoiseBoilerWindow>().GetComponentInParent<Canvas>());
                    }
                }
                else if (GetComponentInParent<ChoiseRecipeWindow>() != null)
                {
                    // An entry shown inside a form window calls that window's click handler
                    // (ChoiseBoilerClick, ShowBoilers) instead of choosing the boiler itself.
                    GetComponentInParent<ChoiseRecipeWindow>().ChoiseBoilerClick();
                }
                else if(GetComponentInParent<ChoiseJobWindow>() != null)
                {
                    GetComponentInParent<ChoiseJobWindow>().ShowBoilers();
                }
                else if (GetComponentInParent<AutoWorkWindow>() != null)
                {
                    GetComponentInParent<AutoWorkWindow>().ChoiseBoilerClick();
                }
            }
            else if (GetComponentInParent<RecipeTab>() != null)
            {
                if (GetComponentInParent<ChoiseRecipeWindow>() != null)
                {
                    GetComponentInParent<ChoiseRecipeWindow>().ChoiseRecipeClick();
                }
                else if(GetComponentInParent<ChoiseSortWindow>() != null)
                {
					// A parent without an AutoWorkWindow is treated as a ChoiseRecipeWindow that
					// takes the recipe.
					if (GetComponentInParent<ChoiseSortWindow>().parent.GetComponent<AutoWorkWindow>() == null)
					{
						GetComponentInParent<ChoiseSortWindow>().parent.GetComponent<ChoiseRecipeWindow>().ChoiseRecipe(GetComponentInParent<RecipeTab>().recipe);
						GetComponentInParent<ChoiseSortWindow>().CloseWindow(GetComponentInParent<ChoiseSortWindow>().gameObject, GetComponentInParent<ChoiseSortWindow>().GetComponentInParent<Canvas>());
					}
					else if (!GetComponentInParent<ChoiseSortWindow>().parent.GetComponent<AutoWorkWindow>().cargoPanel.gameObject.activeInHierarchy)
					{
						// With the auto-work cargo panel hidden, the recipe becomes the chosen
						// recipe. With it showing, the next branch adds the recipe as cargo
						// through PlusCargo.
						GetComponentInParent<ChoiseSortWindow>().parent.GetComponent<AutoWorkWindow>().ChoiseRecipe(GetComponentInParent<RecipeTab>().recipe);
						GetComponentInParent<ChoiseSortWindow>().CloseWindow(GetComponentInParent<ChoiseSortWindow>().gameObject, GetComponentInParent<ChoiseSortWindow>().GetComponentInParent<Canvas>());
					}
					else
					{
						GetComponentInParent<ChoiseSortWindow>().parent.GetComponent<AutoWorkWindow>().PlusCargo(GetComponentInParent<RecipeTab>().recipe);
						GetComponentInParent<ChoiseSortWindow>().CloseWindow(GetComponentInParent<ChoiseSortWindow>().gameObject, GetComponentInParent<ChoiseSortWindow>().GetComponentInParent<Canvas>());
					}
				}
                else if(GetComponentInParent<AutoWorkWindow>() != null)
                {
                    // An entry shown inside an AutoWorkWindow form opens that window's recipe
                    // choice.
                    GetComponentInParent<AutoWorkWindow>().ChoiseRecipeClick();
                }
            }
            else if (GetComponentInParent<EmployeeMicroTab>() != null)
            {
                if (GetComponentInParent<ChoiseRecipeWindow>() != null)
                {
                    // An employee entry shown inside the recipe form opens employee choice rather
                    // than choosing.
                    GetComponentInParent<ChoiseRecipeWindow>().ChoiseEmployeeClick();
                }
                else if (GetComponentInParent<ChoiseEmployeeWindow>() != null)
                {
                    // The first parent window type that matches gets the chosen employee.
                    if (GetComponentInParent<ChoiseEmployeeWindow>().parent.GetComponent<ChoiseRecipeWindow>() != null)
                    {
                        GetComponentInParent<ChoiseEmployeeWindow>().parent.GetComponent<ChoiseRecipeWindow>().ChoiseEmployee(GetComponentInParent<EmployeeMicroTab>().employee);
                    }
                    else if (GetComponentInParent<ChoiseEmployeeWindow>().parent.GetComponent<ChoiseJobWindow>() != null)
                    {
                        GetComponentInParent<ChoiseEmployeeWindow>().parent.GetComponent<ChoiseJobWindow>().ChoiseEmployee(GetComponentInParent<EmployeeMicroTab>().employee);
                    }
                    else if (GetComponentInParent<ChoiseEmployeeWindow>().parent.GetComponent<ChoisePubWindow>() != null)
                    {
                        GetComponentInParent<ChoiseEmployeeWindow>().parent.GetComponent<ChoisePubWindow>().ChoiseEmployee(GetComponentInParent<EmployeeMicroTab>().employee);
                    }
                    else if (GetComponentInParent<ChoiseEmployeeWindow>().parent.GetComponent<EnemyPubWindow>() != null)
                    {
                        // The enemy pub window is shown again with its own pub, the chosen
                        // employee and 0.
                        GetComponentInParent<ChoiseEmployeeWindow>().parent.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(GetComponentInParent<ChoiseEmployeeWindow>().parent.GetComponent<EnemyPubWindow>().pub, GetComponentInParent<EmployeeMicroTab>().employee, 0);
                    }

                    // The picker closes after the checks above even when no parent type matched.
                    GetComponentInParent<ChoiseEmployeeWindow>().CloseWindow(GetComponentInParent<ChoiseEmployeeWindow>().gameObject, GetComponentInParent<ChoiseEmployeeWindow>().GetComponentInParent<Canvas>());

                    // Moves the tutorial from tip 20 to tip 21, following the same rule as the
                    // boiler step.
                    if (Game.Instance.tutorialSystem._info[20] && !Game.Instance.tutorialSystem._info[21])
                    {
                        Game.Instance.tutorialSystem.cur_infotip_number = 21;
                        Game.Instance.tutorialSystem.CheckInfotips();
                    }
                }
                else if (GetComponentInParent<ChoiseJobWindow>() != null)
                {
                    // Entries shown inside the job or pub form open that form's employee list.
                    GetComponentInParent<ChoiseJobWindow>().ShowEmployees();
                }
                else if (GetComponentInParent<ChoisePubWindow>() != null)
                {
                    GetComponentInParent<ChoisePubWindow>().ShowEmployees();
                }
            }
            else if (GetComponentInParent<CarLine>() != null)
            {
                if (GetComponentInParent<ChoisePubWindow>() != null)
                {
                    // A car entry inside the pub form opens the car list.
                    GetComponentInParent<ChoisePubWindow>().ShowCars();
                }
                else if (GetComponentInParent<ChoiseAutoWindow>() != null)
                {
                    // In the car picker, the chosen car goes to the ChoisePubWindow on the
                    // picker's parent, and then the picker closes.
                    GetComponentInParent<ChoiseAutoWindow>().parent.GetComponent<ChoisePubWindow>().ChoiseCar(GetComponentInParent<CarLine>().car);

                    GetComponentInParent<ChoiseAutoWindow>().CloseWindow(GetComponentInParent<ChoiseAutoWindow>().gameObject, GetComponentInParent<ChoiseAutoWindow>().GetComponentInParent<Canvas>());
                }
            }
            else if (GetComponentInParent<BeerTab>() != null)
            {
                if (GetComponentInParent<ChoiseBeerWindow>() != null)
				{
					// The order (zakaz) is passed only when the window that called the picker has
					// a ZakazWindow. Otherwise null is passed.
					if (GetComponentInParent<ChoiseBeerWindow>().call.GetComponent<ZakazWindow>() != null) GetComponentInParent<ChoiseBeerWindow>().ShowDiaWindow(GetComponentInParent<BeerTab>().beer, GetComponentInParent<ChoiseBeerWindow>().call.GetComponent<ZakazWindow>().zakaz);
					else GetComponentInParent<ChoiseBeerWindow>().ShowDiaWindow(GetComponentInParent<BeerTab>().beer, null);
				}
                else if (GetComponentInParent<InfoPanel>().gameObject.name == "CContent")
                {
                    // Direction is decided by the name of the enclosing InfoPanel. An entry under
                    // "CContent" moves its beer to stock, and one under "SContent" moves it to the
                    // car.
                    GetComponentInParent<ChoiseCarWindow>().BeerToStock(GetComponentInParent<BeerTab>().beer);
                }
                else if (GetComponentInParent<InfoPanel>().gameObject.name == "SContent")
                {
                    GetComponentInParent<ChoiseCarWindow>().BeerToCar(GetComponentInParent<BeerTab>().beer);
                }
            }
            else if (GetComponentInParent<PubMiniLine>() != null)
            {
                if (GetComponentInParent<ChoiseJobWindow>() != null)
                {
                    // Pub entries inside the job form open its pub list.
                    GetComponentInParent<ChoiseJobWindow>().ShowPubs();
                }
                else if (GetComponentInParent<ChoiseDistrictWindow>() != null)
                {
					// The district picker gives the pub to whichever of the job, pub or auto-work
					// windows is on its parent, checked in that order, and closes only when one of
					// them matches.
					if (GetComponentInParent<ChoiseDistrictWindow>().parent.GetComponent<ChoiseJobWindow>() != null)
					{
						GetComponentInParent<ChoiseDistrictWindow>().parent.GetComponent<ChoiseJobWindow>().ChoisePub(GetComponentInParent<PubMiniLine>().pub);

						GetComponentInParent<ChoiseDistrictWindow>().CloseWindow(GetComponentInParent<ChoiseDistrictWindow>().gameObject, GetComponentInParent<ChoiseDistrictWindow>().GetComponentInParent<Canvas>());
					}
					else if (GetComponentInParent<ChoiseDistrictWindow>().parent.GetComponent<ChoisePubWindow>() != null)
					{
						GetComponentInParent<ChoiseDistrictWindow>().parent.GetComponent<ChoisePubWindow>().ChoisePub(GetComponentInParent<PubMiniLine>().pub);

						GetComponentInParent<ChoiseDistrictWindow>().CloseWindow(GetComponentInParent<ChoiseDistrictWindow>().gameObject, GetComponentInParent<ChoiseDistrictWindow>().GetComponentInParent<Canvas>());
					}
					else if (GetComponentInParent<ChoiseDistrictWindow>().parent.GetComponent<AutoWorkWindow>() != null)
					{
						// The auto-work window is given the PubMiniLine component itself rather
						// than its pub.
						GetComponentInParent<ChoiseDistrictWindow>().parent.GetComponent<AutoWorkWindow>().ChoisePub(GetComponentInParent<PubMiniLine>()); ;

						GetComponentInParent<ChoiseDistrictWindow>().CloseWindow(GetComponentInParent<ChoiseDistrictWindow>().gameObject, GetComponentInParent<ChoiseDistrictWindow>().GetComponentInParent<Canvas>());
					}
				}
				else if (GetComponentInParent<ChoisePubWindow>() != null)
				{
					// Pub entries in the pub form or the auto-work form open that form's own pub
					// choice.
					GetComponentInParent<ChoisePubWindow>().ShowPubs();
				}
				else if (GetComponentInParent<AutoWorkWindow>() != null)
				{
					GetComponentInParent<AutoWorkWindow>().ChoisePubClick();
				}
			}
			else if (GetComponentInParent<EnemyMiniLine>() != null)
			{
				if (GetComponentInParent<ChoiseJobWindow>() != null)
				{
					GetComponentInParent<ChoiseJobWindow>().ShowPubs();
				}
				else if (GetComponentInParent<ChoiseDistrictWindow>() != null)
				{
					// An enemy entry gives the first pub in its company's pl.pubs list to the job
					// window, so that list must not be empty.
					GetComponentInParent<ChoiseDistrictWindow>().parent.GetComponent<ChoiseJobWindow>().ChoisePub(GetComponentInParent<EnemyMiniLine>().company.pl.pubs[0]);

					GetComponentInParent<ChoiseDistrictWindow>().CloseWindow(GetComponentInParent<ChoiseDistrictWindow>().gameObject, GetComponentInParent<ChoiseDistrictWindow>().GetComponentInParent<Canvas>());
				}
			}
		}
	}
}
