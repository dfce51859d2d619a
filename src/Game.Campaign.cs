/*
 * Handles the start and end of a campaign in the game controller: setting up a new game, placing
 * the rival companies, returning to the main menu and showing the end-of-game statistics.
 * StartNewCampaign resets prices, counters, districts and UI, and calls EnemiesStart only after
 * the districts and their client groups are set up. It then sets the calendar to day 1 and runs
 * GoodMorning before the AI checks. ExitToMainMenu builds its statistics strings before ClearGame
 * wipes the state they read, then calls ShowMainMenu to swap the cameras and canvases back. Both
 * entry points write any exception to ERROR.txt, if that file already exists, and then quit the
 * application.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.UI;
using System.IO;
using System;
using BindingFlags = System.Reflection.BindingFlags;

public partial class Game : MonoBehaviour {

  /// <summary>
  /// Ends the current game and returns to the main menu; when _victory is true it also opens a
  /// window with the final statistics. The try block covers the whole sequence, so a failure at any
  /// step goes to the same logging-and-quit path.
  /// </summary>
  public void ExitToMainMenu (bool _victory) {

    try {
      breweryPanel.gameObject.SetActive(false);
      managementPanel.gameObject.SetActive(false);

      // Every open overlay canvas is destroyed and both tracking lists are emptied, so that no
      // window from the session stays on top of the menu.
      foreach (Canvas a in active_canvas) {
        Destroy(a.gameObject);
      }
      active_canvas.Clear();
      block_canvas.Clear();

      // Builds the elapsed-time label in the selected language. Russian takes no plural forms.
      // English, German and Spanish use the singular only when the value is 1 or less. French
      // always writes "mois" for months. For example, month 3, week 1, day 2 in English gives "3
      // months  1 week  2 days". If no language flag is set, the label stays empty.
      string time = string.Empty;
      if (_russian) {
        time = cur_month.ToString() + " мес  " + cur_week.ToString() + " нед  " + cur_day.ToString() + " дн";
      } else if (_english) {
        if (cur_month > 1) {
          time = cur_month.ToString() + " months  ";
        } else {
          time = cur_month.ToString() + " month  ";
        }
        if (cur_week > 1) {
          time = time + cur_week.ToString() + " weeks  ";
        } else {
          time = time + cur_week.ToString() + " week  ";
        }
        if (cur_day > 1) {
          time = time + cur_day.ToString() + " days";
        } else {
          time = time + cur_day.ToString() + " day";
        }
      } else if (_french) {
        time = cur_month.ToString() + " mois  ";
        if (cur_week > 1) {
          time = time + cur_week.ToString() + " semaines  ";
        } else {
          time = time + cur_week.ToString() + " semaine  ";
        }
        if (cur_day > 1) {
          time = time + cur_day.ToString() + " jours";
        } else {
          time = time + cur_day.ToString() + " jour";
        }
      } else if (_german) {
        if (cur_month > 1) {
          time = cur_month.ToString() + " Monate  ";
        } else {
          time = cur_month.ToString() + " Monat  ";
        }
        if (cur_week > 1) {
          time = time + cur_week.ToString() + " Wochen  ";
        } else {
          time = time + cur_week.ToString() + " Woche  ";
        }
        if (cur_day > 1) {
          time = time + cur_day.ToString() + " Tage";
        } else {
          time = time + cur_day.ToString() + " Tag";
        }
      } else if (_spanish) {
        if (cur_month > 1) {
          time = cur_month.ToString() + " meses  ";
        } else {
          time = cur_month.ToString() + " mes  ";
        }
        if (cur_week > 1) {
          time = time + cur_week.ToString() + " semanas  ";
        } else {
          time = time + cur_week.ToString() + " semana  ";
        }
        if (cur_day > 1) {
          time = time + cur_day.ToString() + " dias";
        } else {
          time = time + cur_day.ToString() + " dia";
        }
      }

      // The money, produced and liters strings, and the favourite beer, must all be read here,
      // before ClearGame resets the player and task data they come from.
      string money = "$ " + tasksSystem.CompanyValue(player).ToString();

      string produced = (player.all_time_produce_cheap + player.all_time_produce_elite + player.all_time_produce_exclusive + player.all_time_produce_selected + player.all_time_produce_swill).ToString();

      string liters = (player.all_time_sell_cheap + player.all_time_sell_elite + player.all_time_sell_exclusive + player.all_time_sell_selected + player.all_time_sell_swill).ToString();

      // The favourite beer is the first sort whose sold_beer entry equals the largest value. For
      // example, sold_beer {0, 5, 9, 9} picks index 2. The index of sold_beer is used directly as
      // an index into sorts.
      string fav_beer = sorts[(Array.IndexOf(tasksSystem.sold_beer, Mathf.Max(tasksSystem.sold_beer)))].sort_name;

      ClearGame();

      ShowMainMenu();

      if (_victory) {
        // The statistics canvas is drawn by the main menu camera, because ShowMainMenu has just
        // made that camera active and turned off the map camera.
        Canvas finalCanvas = Instantiate(wCanvas);
        finalCanvas.renderMode = RenderMode.ScreenSpaceCamera;
        finalCanvas.worldCamera = mainmenuCamera;
        finalCanvas.planeDistance = 1;

        active_canvas.Add(finalCanvas);
        block_canvas.Add(finalCanvas);
        // The canvas sorts above the one added before it. With a previous sortingOrder of 220,
        // this one gets 230. When it is the only active canvas, it starts at 210.
        if (active_canvas.Count > 1) {
          finalCanvas.sortingOrder = 10 + active_canvas[active_canvas.Count - 2].sortingOrder;
        } else {
          finalCanvas.sortingOrder = 210;
        }
        finalCanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        // The scaler copies the map canvas reference resolution and matches on height, so the
        // window is laid out the same way as the game UI.
        finalCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        finalCanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        finalCanvas.gameObject.SetActive(true);

        GameObject finalWindow = Instantiate(finalWindowPrefab, finalCanvas.transform);
        FinalStatWindow finalStatWindow = finalWindow.GetComponent<FinalStatWindow>();
        finalStatWindow.ShowFinalStatWindow(time, money, produced, liters, fav_beer);
      }

      _loading = false;
         

    } catch (Exception e) {
      // The exception text is appended only when ERROR.txt already exists in the data folder. The
      // application quits whether or not anything was written.
      if (File.Exists(Application.dataPath + "/ERROR.txt")) {
        StreamWriter sw;
        FileInfo fi;
        fi = new FileInfo(Application.dataPath + "/ERROR.txt");
        sw = fi.AppendText();
        sw.WriteLine("\r\n\r\n" + e.ToString());
        sw.Close();
      }
      Application.Quit();
    }
  }

  /// <summary>
  /// Places every rival company, in random order, at the start of a campaign. Each rival gets the
  /// same starting money, brewery size, six boilers, a car, one pub, starting stock and two
  /// employees. Company index 0 is never used here, and company index i goes to enemies[i - 1].
  /// </summary>
  public void EnemiesStart () {

    // Set once the first rival to get a random district has been given the category 2 recipes.
    // Every later rival with a random district does without them.
    bool _bitter = false;

    int ind;
    List<int> numbers = new List<int>();
    for (int i = 1; i < companies.Length; i++) {
      numbers.Add(i);
    }

    // The pool of districts a rival can start in. Each district is taken out of the pool once it
    // is used, so no two rivals share one. The pool must hold at least as many districts as there
    // are rivals, or the random pick will fail.
    List<District> _dist = new List<District>();
    _dist.Add(districts[4]);
    _dist.Add(districts[5]);
    _dist.Add(districts[7]);
    _dist.Add(districts[8]);
    _dist.Add(districts[10]);
    _dist.Add(districts[11]);
    _dist.Add(districts[12]);
    _dist.Add(districts[13]);
    _dist.Add(districts[14]);

    // Each pass picks a random company number that is still left in the list, then removes it at
    // the end. The loop therefore sets up each company exactly once.
    while (numbers.Count > 0) {
      //определение компании
      ind = numbers[UnityEngine.Random.Range(0, numbers.Count)];
      enemies[ind - 1]._dead = false;
      enemies[ind - 1].company = companies[ind];
      enemies[ind - 1].money = 2000;
      enemies[ind - 1].brewery_size = 12000;
      enemies[ind - 1].newrecipe_free = 70;

      District start_district;

      enemies[ind - 1].AddBoiler(kettles[3]);
      enemies[ind - 1].AddBoiler(kettles[3]);
      enemies[ind - 1].AddBoiler(kettles[3]);
      enemies[ind - 1].AddBoiler(kettles[3]);
      enemies[ind - 1].AddBoiler(kettles[3]);
      enemies[ind - 1].AddBoiler(kettles[3]);

      enemies[ind - 1].fest_bitter_beer = null;
      enemies[ind - 1].fest_crea_beer = null;
      enemies[ind - 1].fest_light_beer = null;
      enemies[ind - 1].fest_strong_beer = null;
      enemies[ind - 1].fest_sweet_beer = null;

      // Every rival receives all recipes in categories 0 and 1, except sorts[0].
      foreach (BeerSort a in sorts) {
        if (a != sorts[0]) {
          if (a.sort_category == categories[0] || a.sort_category == categories[1]) {
            enemies[ind - 1].AddRecipe(a);
          }
        }
      }
      // Because districts leave the pool as they are used, the first rival placed starts in
      // district 14 and the second in district 8. Both of them get the category 2 recipes. From
      // the third rival on, the start district is random, and only the first of those gets
      // category 2.
      if (_dist.Contains(districts[14])) {
        start_district = districts[14];
        foreach (BeerSort a in sorts) {
          if (a.sort_category == categories[2]) {
            enemies[ind - 1].AddRecipe(a);
          }
        }
      } else if (_dist.Contains(districts[8])) {
        start_district = districts[8];
        foreach (BeerSort a in sorts) {
          if (a.sort_category == categories[2]) {
            enemies[ind - 1].AddRecipe(a);
          }
        }
      } else {
        start_district = _dist[UnityEngine.Random.Range(0, _dist.Count)];
        if (! _bitter) {
          foreach (BeerSort a in sorts) {
            if (a.sort_category == categories[2]) {
              enemies[ind - 1].AddRecipe(a);
            }
          }
          _bitter = true;
        }
      }
      _dist.Remove(start_district);
      enemies[ind - 1].AddCar();
      enemies[ind - 1].AddPub(start_district, enemies[ind - 1].company.company_name);
      // The new pub starts with its counter at zero and popularity at 30.
      enemies[ind - 1].pubs[0].new_counter = 0;
      enemies[ind - 1].pubs[0].popularity = 30;

      // The AI sort lists are refreshed here because the loop below reads pints_for_brew, which
      // depends on the recipes just added.
      enemies[ind - 1].gameObject.GetComponent<AI>().ChangeAISortLists();
                  
      //отправка готовой продукции
      for (int j = 0; j < 70; j++) {
        if (enemies[ind - 1].gameObject.GetComponent<AI>().pints_for_brew[j] > 0 && enemies[ind - 1].OccupiedStock() < enemies[ind - 1].brewery_size) {
          enemies[ind - 1].AddReadyBeer(sorts[j], sorts[j].sort_name, Mathf.Min(enemies[ind - 1].gameObject.GetComponent<AI>().pints_for_brew[j], enemies[ind - 1].brewery_size - enemies[ind - 1].OccupiedStock()), enemies[ind - 1].gameObject.GetComponent<AI>().QualityRandom(), UnityEngine.Random.Range(sorts[j].sort_alcohol[0], sorts[j].sort_alcohol[1] + 1), UnityEngine.Random.Range(sorts[j].sort_sweetness[0], sorts[j].sort_sweetness[1] + 1), UnityEngine.Random.Range(sorts[j].sort_creativity[0], sorts[j].sort_creativity[1] + 1), sorts[j].fix_srok, sorts[j].fix_price, enemies[ind - 1].company);
        }
      }

      // Employee names are drawn from index 1 onward, so namelist[0] is never picked. The same
      // name can be drawn twice.
      enemies[ind - 1].AddEmployee(namelist[UnityEngine.Random.Range(1, namelist.Count)]);
      enemies[ind - 1].AddEmployee(namelist[UnityEngine.Random.Range(1, namelist.Count)]);

      //очистка списка чисел
      numbers.Remove(ind);
    }
  }

  /// <summary>
  /// Resets all campaign state and opens the map for a new game. Later steps depend on earlier
  /// ones: districts must start before ratings and InitGame, client groups must exist before
  /// EnemiesStart, and the calendar must be set before GoodMorning runs.
  /// </summary>
  public void StartNewCampaign () {
    try {

      if (_russian) {
        boss_name = "Босс";
      } else if (_english || _spanish) {
        boss_name = "Boss";
      } else if (_german) {
        boss_name = "Boß";
      } else if (_french) {
        boss_name = "Patron";
      }

      doptaskButton.gameObject.SetActive(false);
      tutorialSystem._tutorial = true;
      tutorialSystem.CheckTutorial();
      

      // Names in the selected language are appended to namelist, which EnemiesStart draws employee
      // names from.
      if (_russian) {
        for (int i = 0; i < names.Length; i++) {
          namelist.Add(names[i]);
        }
      } else if (_english) {
        for (int i = 0; i < namesEng.Length; i++) {
          namelist.Add(namesEng[i]);
        }
      } else if (_german) {
        for (int i = 0; i < namesGer.Length; i++) {
          namelist.Add(namesGer[i]);
        }
      } else if (_french) {
        for (int i = 0; i < namesFra.Length; i++) {
          namelist.Add(namesFra[i]);
        }
      } else if (_spanish) {
        for (int i = 0; i < namesSpa.Length; i++) {
          namelist.Add(namesSpa[i]);
        }
      }


      player.PlayerStart();

      active_sorts.Clear();
      // A new campaign begins with only these two sorts active.
      active_sorts.Add(sorts[2]);
      active_sorts.Add(sorts[24]);

      tasksSystem.merged_enemies = 0;
      tasksSystem.manual_counter = 0;
      tasksSystem.honest_counter = 0;
      tasksSystem.color_counter = 0;
      tasksSystem.favorite_color = colors[0];

      // Sales counts are cleared, because ExitToMainMenu later picks the favourite beer from them.
      for (int i = 0; i < tasksSystem.sold_beer.Length; i++) {
        tasksSystem.sold_beer[i] = 0;
      }

      mainmenuCanvas.gameObject.SetActive(false);
      breweryPanel.gameObject.SetActive(false);
      managementPanel.gameObject.SetActive(false);

      // Every overlay canvas except one named "BrewingCanvas" is destroyed. The list is then
      // emptied completely, so a kept canvas is no longer tracked in active_canvas.
      foreach (Canvas a in active_canvas) {
        if (a.name != "BrewingCanvas") {
          Destroy(a.gameObject);
        }
      }
      active_canvas.Clear();

      _endfest = false;
      mapCanvas.gameObject.SetActive(true);
      mapCamera.gameObject.SetActive(true);
      mainmenuCamera.gameObject.SetActive(false);
      main_menu_screen.menuPanel.gameObject.SetActive(false);

      main_menu_screen.sparks1.gameObject.SetActive(false);
      main_menu_screen.sparks2.gameObject.SetActive(false);
      main_menu_screen.sparks3.gameObject.SetActive(false);

      foreach (Zakaz a in zakazes) {
        Destroy(a.gameObject);
      }
      zakazes.Clear();

      best_bitter_beer = null;
      best_crea_beer = null;
      best_light_beer = null;
      best_strong_beer = null;
      best_sweet_beer = null;

      fest_time = 20;

      player.gospints8 = 0;
      player.gospints10 = 0;

      taxes = 0.2f;

      // Ingredient prices go back to their base values, so price changes made in an earlier
      // session do not carry over. Index 0 of malttypes and additypes is not reset here.
      malttypes[1].malt_price = 6; 
      malttypes[2].malt_price = 4; 
      malttypes[3].malt_price = 4; 
      malttypes[4].malt_price = 5;
      malttypes[5].malt_price = 6; 
      hoptypes[0].hop_price = 4; 
      hoptypes[1].hop_price = 8; 
      hoptypes[2].hop_price = 12;
      yeasttypes[0].yeast_price = 4; 
      yeasttypes[1].yeast_price = 8; 
      yeasttypes[2].yeast_price = 12;
      additypes[1].addi_price = 4; 
      additypes[2].addi_price = 8; 
      additypes[3].addi_price = 6;

      foreach (District a in districts) {
        a.StartDistrict();
      }
      NewMainRaitings();
      InitGame();
      foreach (GameObject a in districtNames) {
        a.GetComponent<DistrictName>().SetDistrict();
      }
      foreach (District a in districts) {
        a.ClientGroupsChange();
        foreach (ClientGroup b in a.clientgroups) {
          b.NewRaitings();
        }
      }
      // Rivals are placed after district and client-group setup. Bankrupt counters are cleared
      // afterwards, so placing the rivals leaves every district at zero.
      EnemiesStart();
      foreach (District dist in districts) {
        dist.bankrupt = 0;
      }

      // The calendar starts at month 1, week 1, day 1, hour 8, before GoodMorning opens the first
      // day.
      cur_day = 1;
      cur_month = 1;
      cur_time = 8;
      cur_week = 1;

      GoodMorning();

      map1.gameObject.SetActive(true);
      map2.gameObject.SetActive(true);

      turnButton.gameObject.SetActive(false);
      nightButton.gameObject.SetActive(false);

      mapCamera.GetComponent<CameraMove>().SetCamera();

      // Each rival AI makes its first pass over boilers, beer, espionage and pubs, once its stock
      // and pub from EnemiesStart are in place.
      foreach (Player a in enemies) {
        a.gameObject.GetComponent<AI>().CheckBoilers();
        a.gameObject.GetComponent<AI>().CheckBeer();
        a.gameObject.GetComponent<AI>().CheckEspionage();
        a.gameObject.GetComponent<AI>().CheckPubs();
      }
      _loading = false;

      colors_counter = 0;
      prices_counter = 0;
      taxes_counter = 0;

      _start_zakazes = false;
      _start_trends = false;
      _start_big_events = false;
      _start_small_events = false;

      // The two colour indices begin at 0 and 1.
      ind_color1 = 0;
      ind_color2 = 1;

      // The task window is shown with index -1, and then cur_task is set to -1, meaning no task is
      // selected yet.
      tasksSystem.ShowTaskWindow(false, -1, false);
      tasksSystem.cur_task = -1;

      // The player's first employee starts with _overauto set. This expects PlayerStart to have
      // added at least one employee.
      player.employees[0]._overauto = true;
    } catch (Exception e) {
     
      if (File.Exists(Application.dataPath + "/ERROR.txt")) {
        StreamWriter sw;
        FileInfo fi;
        fi = new FileInfo(Application.dataPath + "/ERROR.txt");
        sw = fi.AppendText();
        sw.WriteLine("\r\n\r\n" + e.ToString());
        sw.Close();
      }
      Application.Quit();
    }
  }

  public void ShowMainTaskClick () {
    // Both task buttons play the same click at 2.5 times the sound volume. They differ only in the
    // first argument passed to ShowTaskWindow.
    audioSource.PlayOneShot(click_special_audio, sound_volume * 2.5f);
    tasksSystem.ShowTaskWindow(true, tasksSystem.cur_task, false);
  }

  public void ShowTaskClick () {
    audioSource.PlayOneShot(click_special_audio, sound_volume * 2.5f);
    tasksSystem.ShowTaskWindow(false, tasksSystem.cur_task, false);  
  }

  /// <summary>
  /// Turns off the map view and turns on the main menu camera, canvas, language buttons and sparks.
  /// It then marks the current language's button as pressed and sets the menu labels in that
  /// language. If no language flag is set, the sprites and texts keep their previous values.
  /// </summary>
  public void ShowMainMenu () {
    mapCamera.gameObject.SetActive(false);
    mapCanvas.gameObject.SetActive(false);
    mainmenuCamera.gameObject.SetActive(true);
    mainmenuCanvas.gameObject.SetActive(true);
    main_menu_screen.menuPanel.gameObject.SetActive(true);
    main_menu_screen.eng_lang.gameObject.SetActive(true);
    main_menu_screen.rus_lang.gameObject.SetActive(true);
    main_menu_screen.ger_lang.gameObject.SetActive(true);
    main_menu_screen.fre_lang.gameObject.SetActive(true);
    main_menu_screen.spa_lang.gameObject.SetActive(true);

    main_menu_screen.sparks1.gameObject.SetActive(true);
    main_menu_screen.sparks2.gameObject.SetActive(true);
    main_menu_screen.sparks3.gameObject.SetActive(true);

    if (_russian) {
      main_menu_screen.rus_lang.GetComponent<Image>().sprite = lang_button_press;
      main_menu_screen.eng_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.ger_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.fre_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.spa_lang.GetComponent<Image>().sprite = lang_button;

      main_menu_screen.newgameText.text = "НОВАЯ ИГРА";
      main_menu_screen.loadgameText.text = "ЗАГРУЗИТЬ ИГРУ";
      main_menu_screen.settingsText.text = "НАСТРОЙКИ";
      main_menu_screen.exitText.text = "ВЫХОД";

    } else if (_english) {
      main_menu_screen.eng_lang.GetComponent<Image>().sprite = lang_button_press;
      main_menu_screen.rus_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.ger_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.fre_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.spa_lang.GetComponent<Image>().sprite = lang_button;

      main_menu_screen.newgameText.text = "NEW GAME";
      main_menu_screen.loadgameText.text = "LOAD GAME";
      main_menu_screen.settingsText.text = "SETTINGS";
      main_menu_screen.exitText.text = "EXIT";
    } else if (_german) {
      main_menu_screen.ger_lang.GetComponent<Image>().sprite = lang_button_press;
      main_menu_screen.fre_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.spa_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.eng_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.rus_lang.GetComponent<Image>().sprite = lang_button;

      main_menu_screen.newgameText.text = "NEUES SPIEL";
      main_menu_screen.loadgameText.text = "LADEN SPIEL";
      main_menu_screen.settingsText.text = "EINSTELLUNG";
      main_menu_screen.exitText.text = "BEENDEN";

    } else if (_french) {
      main_menu_screen.fre_lang.GetComponent<Image>().sprite = lang_button_press;
      main_menu_screen.ger_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.spa_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.eng_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.rus_lang.GetComponent<Image>().sprite = lang_button;

      main_menu_screen.newgameText.text = "NOUVEAU JEU";
      main_menu_screen.loadgameText.text = "CHARGEMENT DE JEU";
      main_menu_screen.settingsText.text = "PARAMÈTRE";
      main_menu_screen.exitText.text = "SORTIE";

    } else if (_spanish) {
      main_menu_screen.spa_lang.GetComponent<Image>().sprite = lang_button_press;
      main_menu_screen.fre_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.ger_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.eng_lang.GetComponent<Image>().sprite = lang_button;
      main_menu_screen.rus_lang.GetComponent<Image>().sprite = lang_button;

      main_menu_screen.newgameText.text = "NUEVO JUEGO";
      main_menu_screen.loadgameText.text = "CARGAR JUEGO";
      main_menu_screen.settingsText.text = "CONFIGURACIÓN";
      main_menu_screen.exitText.text = "SALIDA";
    }
  }

}
