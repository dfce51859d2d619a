/*
 * Restores a whole game session from an XML save. LoadGame resets the shared Game.Instance state,
 * then overwrites it with values taken from the file named by a save slot. A forward-only
 * XmlTextReader walks the file with ReadToFollowing, so every read must come in the same order the
 * elements were written; an XmlDocument loaded from the same path is used only to test whether
 * optional elements exist. Beers, employees, pubs, kettles and cars are rebuilt from prefabs and
 * then linked to each other by saved list indices, which fixes the order in which sections must
 * load. After the reader closes, the method tidies client groups, refreshes map and UI state and
 * reopens sorts from completed tasks; any exception is appended to an existing ERROR.txt and the
 * application quits.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Xml;

public partial class SaveLoadSystem : MonoBehaviour {
    /// <summary>
    /// Takes a slot number counted from 1, so slot 1 uses savename[0] and slot 3 uses savename[2];
    /// the chosen name plus ".xml" is looked up directly inside Application.dataPath. Nothing is
    /// returned: the result is the rewritten Game.Instance session, or a quit on any failure. The
    /// num parameter is reused later as a scratch counter for pub client preference counts, once
    /// its slot value has picked the file.
    /// </summary>
    public void LoadGame(int num) {
        // Raised before anything else. The only reset is the last statement of the try block, so
        // the flag stays true when an exception jumps to the catch and the application quits.
        Game.Instance._loading = true;
        // This lookup runs before the try block, so num must lie between 1 and savename.Length; an
        // index outside that range throws straight to the caller instead of reaching the error log
        // below.
        string name = savename[num - 1];

        // From here on any exception lands in the catch, which logs and quits; there is no
        // partial-recovery path. A typical trigger is a missing element: it turns into an empty
        // string, which int.Parse rejects.
        try {
            // When the file does not exist, no reset call runs and the current session is left
            // untouched; only the localized error window in the else branch is shown.
            if (File.Exists(Application.dataPath + "/" + name + ".xml")) {
                // These five locals hold the saved language flags. They are read before the reset
                // but applied only at the very end through tasksSystem.SetLanguage. Every
                // localized fallback text inside the load still follows the session's current
                // Game.Instance language flags instead.
                bool _rst;
                bool _en;
                bool _ger;
                bool _fra;
                bool _esp;

                // The XmlDocument is a full in-memory copy of the save, used purely for
                // SelectSingleNode presence tests on optional elements. No value is taken from it;
                // the streaming reader supplies all data.
                XmlDocument save = new XmlDocument();
                // A null resolver stops the document from fetching external DTDs or entities
                // referenced by the file.
                save.XmlResolver = null;
                string path = Application.dataPath + "/" + name + ".xml";
                // The whole file is parsed here, so malformed XML throws before ClearGame has
                // changed the running session, and the catch then quits.
                save.Load(path);

                string init = Application.dataPath + "/" + name + ".xml";

                // A second, independent pass over the same file. XmlTextReader only moves forward:
                // ReadToFollowing skips to the next element whose name matches exactly, and
                // ReadString returns its text. If a name is not found, the reader stops at
                // end-of-file and every later ReadString returns an empty string. The next
                // int.Parse or float.Parse then throws into the catch, so element order in the
                // file must match the order of reads below.
                XmlTextReader reader = new XmlTextReader(init);
                // This reader parses the file on its own, separately from the XmlDocument, so it
                // needs its own null resolver as well.
                reader.XmlResolver = null;
                // Top-level flags treat exactly "1" as true; "0", any other text and an empty
                // string all give false. English, Russian and German are read in that fixed order
                // and must appear in that order in the file.
                reader.ReadToFollowing("_English");
                if (reader.ReadString() == "1") _en = true;
                else _en = false;
                reader.ReadToFollowing("_Russian");
                if (reader.ReadString() == "1") _rst = true;
                else _rst = false;
                reader.ReadToFollowing("_German");
                if (reader.ReadString() == "1") _ger = true;
                else _ger = false;
                // The French and Spanish flags are optional. An unconditional ReadToFollowing on
                // an absent name would run the reader to end-of-file and wreck every read after
                // it, so presence is first tested in the XmlDocument and the flag defaults to
                // false. The path "SaveData/_French" matches only a direct child of the SaveData
                // root element.
                if (save.SelectSingleNode("SaveData/_French") != null) {
                    reader.ReadToFollowing("_French");
                    if (reader.ReadString() == "1") _fra = true;
                    else _fra = false;
                } else _fra = false;
                // When present, _Spanish must sit after _French in the file, because the reader
                // cannot step back to find it.
                if (save.SelectSingleNode("SaveData/_Spanish") != null) {
                    reader.ReadToFollowing("_Spanish");
                    if (reader.ReadString() == "1") _esp = true;
                    else _esp = false;
                } else _esp = false;

                // The reset sequence runs in this order: ClearGame, InitData, StartDistrict on
                // each district, then InitGame. It precedes every saved value, so the assignments
                // below overwrite what these calls set up. The district client groups these calls
                // build are the templates copied later in the district and pub sections.
                Game.Instance.ClearGame();
                Game.Instance.InitData();
                foreach (District district in Game.Instance.districts) {
                    district.StartDistrict();
                }
                Game.Instance.InitGame();
                // Each object in districtNames must carry a DistrictName component, or
                // GetComponent returns null and the call throws. Its SetDistrict runs once the
                // game is initialised but before any district has its saved values.
                foreach (GameObject i in Game.Instance.districtNames) {
                    i.GetComponent<DistrictName>().SetDistrict();
                }

                // Difficulty, doptaskButton visibility and the player's _swill flag use the
                // top-level rule, where only "1" counts as true.
                reader.ReadToFollowing("_Easy");
                if (reader.ReadString() == "1") Game.Instance._easy = true;
                else Game.Instance._easy = false;
                reader.ReadToFollowing("_Active_DopTask");
                if (reader.ReadString() == "1") Game.Instance.doptaskButton.SetActive(true);
                else Game.Instance.doptaskButton.SetActive(false);
                reader.ReadToFollowing("_Player_Swill");
                if (reader.ReadString() == "1") Game.Instance.player._swill = true;
                else Game.Instance.player._swill = false;
                // The company name is written to Game.Instance, to companies[0] and, through that
                // entry, to player.company. Throughout this method companies[0] is the player's
                // company and rival x uses companies[x + 1], so rival 0 is company 1 and rival 5
                // is company 6.
                reader.ReadToFollowing("Player_Company_Name");
                Game.Instance.player_company_name = reader.ReadString();
                Game.Instance.companies[0].company_name = Game.Instance.player_company_name;
                Game.Instance.player.company = Game.Instance.companies[0];

                // Saves without Boss_Name get a localized default chosen from the session's
                // current flags, with English and Spanish sharing one text. If none of the five
                // flags is set, boss_name is not assigned here at all.
                if (save.SelectSingleNode("SaveData/Boss_Name") != null) {
                    reader.ReadToFollowing("Boss_Name");
                    Game.Instance.boss_name = reader.ReadString();
                }
                else {
                    if (Game.Instance._russian) Game.Instance.boss_name = "Босс";
                    else if (Game.Instance._english || Game.Instance._spanish) Game.Instance.boss_name = "Boss";
                    else if (Game.Instance._german) Game.Instance.boss_name = "Boß";
                    else if (Game.Instance._french) Game.Instance.boss_name = "Patron";
                }

                // Balances use float.Parse without a format provider, so the stored text must be a
                // number in the current culture's format. enemies[0] to enemies[5] are filled in
                // the fixed order of their element names.
                reader.ReadToFollowing("Money_Player");
                Game.Instance.player.money = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Money_Bocks");
                Game.Instance.enemies[0].money = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Money_Nautica");
                Game.Instance.enemies[1].money = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Money_Demidoff");
                Game.Instance.enemies[2].money = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Money_Tavern");
                Game.Instance.enemies[3].money = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Money_Ale");
                Game.Instance.enemies[4].money = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Money_Pivovar");
                Game.Instance.enemies[5].money = float.Parse(reader.ReadString());
                // Unspent recipe points, experience points and brewery size are parsed as
                // integers, so a value written with a decimal point throws into the catch.
                reader.ReadToFollowing("RecipePoints_Player");
                Game.Instance.player.newrecipe_free = int.Parse(reader.ReadString());
                reader.ReadToFollowing("ExpaPoints_Player");
                Game.Instance.player.expa_free = int.Parse(reader.ReadString());
                reader.ReadToFollowing("BrewerySize_Player");
                Game.Instance.player.brewery_size = int.Parse(reader.ReadString());
                // Rival brewery sizes are not stored in the save: each enemy is set to 12000 here,
                // whatever the file holds.
                foreach (Player enemy in Game.Instance.enemies) {
                    enemy.brewery_size = 12000;
                }
                // Clock and calendar counters, all integers. After loading, cur_time is compared
                // with 0 and 24 to choose between the turn and night buttons.
                reader.ReadToFollowing("Cur_Time");
                Game.Instance.cur_time = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Cur_Day");
                Game.Instance.cur_day = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Cur_Week");
                Game.Instance.cur_week = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Cur_Month");
                Game.Instance.cur_month = int.Parse(reader.ReadString());
                // Taxes is a float. The festival timer that follows is an integer, and _End_Fest
                // uses the "1"-means-true rule.
                reader.ReadToFollowing("Taxes");
                Game.Instance.taxes = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Fest_Time");
                Game.Instance.fest_time = int.Parse(reader.ReadString());
                reader.ReadToFollowing("_End_Fest");
                if (reader.ReadString() == "1") Game.Instance._endfest = true;
                else Game.Instance._endfest = false;

                // Restores fifteen districts with twelve client groups each. Every group is
                // rebuilt as a fresh ClientGroup: static traits are copied from the group the
                // reset calls built, per-save counters and preferences are read, and the new group
                // then replaces the old one in the district's array. Keys put district, then
                // group, then slot, so district 3, group 5, slot 7 is District_3_ClientsDrink_5_7.
                // Because names match exactly, District_1_ never matches District_11_.
                for (int i = 0; i < 15; i++) {
                    // Bribe cost is a float and the bankrupt counter an integer. Both are
                    // per-district values whose keys end in an underscore with no group index.
                    reader.ReadToFollowing("District_" + i.ToString() + "_BribeCost_");
                    Game.Instance.districts[i].bribe_cost = float.Parse(reader.ReadString());
                    reader.ReadToFollowing("District_" + i.ToString() + "_Bankrupt_");
                    Game.Instance.districts[i].bankrupt = int.Parse(reader.ReadString());
                    for (int j = 0; j < 12; j++) {
                        // GameObject.Find must locate an active scene object named "ClientGroups";
                        // a null result makes .transform throw, and the catch quits. Every rebuilt
                        // group is parented there.
                        ClientGroup clientGroup = Instantiate(Game.Instance.clientgroupPrefab, GameObject.Find("ClientGroups").transform).GetComponent<ClientGroup>();
                        // Name, sprite, categories and the six range bounds come from the existing
                        // district group, not from the file; only the fields read below are stored
                        // in the save.
                        clientGroup.group_name = Game.Instance.districts[i].clientgroups[j].group_name;
                        clientGroup.groupSprite = Game.Instance.districts[i].clientgroups[j].groupSprite;

                        // Categories are appended with Add, so anything the prefab instance
                        // already holds stays in front of them. The cleanup pass after the reader
                        // closes removes null entries from the front of this list.
                        foreach (BeerCategory change in Game.Instance.districts[i].clientgroups[j].group_category) {
                            clientGroup.group_category.Add(change);
                        }

                        // Each two-element range is copied value by value into the new group's own
                        // array, indices 0 and 1 only; the new group never receives the old
                        // group's array object.
                        clientGroup.group_alcohol_1[0] = Game.Instance.districts[i].clientgroups[j].group_alcohol_1[0];
                        clientGroup.group_alcohol_1[1] = Game.Instance.districts[i].clientgroups[j].group_alcohol_1[1];
                        clientGroup.group_alcohol_2[0] = Game.Instance.districts[i].clientgroups[j].group_alcohol_2[0];
                        clientGroup.group_alcohol_2[1] = Game.Instance.districts[i].clientgroups[j].group_alcohol_2[1];

                        clientGroup.group_sweetness_1[0] = Game.Instance.districts[i].clientgroups[j].group_sweetness_1[0];
                        clientGroup.group_sweetness_1[1] = Game.Instance.districts[i].clientgroups[j].group_sweetness_1[1];
                        clientGroup.group_sweetness_2[0] = Game.Instance.districts[i].clientgroups[j].group_sweetness_2[0];
                        clientGroup.group_sweetness_2[1] = Game.Instance.districts[i].clientgroups[j].group_sweetness_2[1];

                        clientGroup.group_creativity_1[0] = Game.Instance.districts[i].clientgroups[j].group_creativity_1[0];
                        clientGroup.group_creativity_1[1] = Game.Instance.districts[i].clientgroups[j].group_creativity_1[1];
                        clientGroup.group_creativity_2[0] = Game.Instance.districts[i].clientgroups[j].group_creativity_2[0];
                        clientGroup.group_creativity_2[1] = Game.Instance.districts[i].clientgroups[j].group_creativity_2[1];
                        
                        // The client count comes first, then the 70 drink counters, matching the
                        // order in which the save lists them.
                        reader.ReadToFollowing("District_" + i.ToString() + "_ClientsNum_" + j.ToString());
                        clientGroup.num = int.Parse(reader.ReadString());

                        // Seventy drink counters for this group, keyed with the group index before
                        // the slot. For example, District_0_ClientsDrink_4_69 is group 4, slot 69.
                        for (int x = 0; x < 70; x++) {
                            reader.ReadToFollowing("District_" + i.ToString() + "_ClientsDrink_" + j.ToString() + "_" + x);
                            clientGroup.drink[x] = int.Parse(reader.ReadString());
                        }
                        // Preference lists are stored as a count followed by that many indexed
                        // entries. Beer preferences are indices into Game.Instance.sorts: a count
                        // of 2 with entries 4 and 9 appends sorts[4] then sorts[9]. A count of 0
                        // reads no entries, and an index beyond the table throws into the catch.
                        reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefBeerNum_" + j.ToString());
                        int pref_num = int.Parse(reader.ReadString());
                        if (pref_num > 0) {
                            for (int x = 0; x < pref_num; x++) {
                                reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefBeerSort_" + j.ToString() + "_" + x);
                                clientGroup.prefs_beer.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                            }
                        }
                        // Colour and category preferences use the same count-then-entries layout
                        // but resolve through Game.Instance.colors and Game.Instance.categories.
                        // pref_num is simply reassigned for each list.
                        reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefColorNum_" + j.ToString());
                        pref_num = int.Parse(reader.ReadString());
                        for (int x = 0; x < pref_num; x++) {
                            reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefColor_" + j.ToString() + "_" + x);
                            clientGroup.prefs_color.Add(Game.Instance.colors[int.Parse(reader.ReadString())]);
                        }
                        reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefCategoryNum_" + j.ToString());
                        pref_num = int.Parse(reader.ReadString());
                        for (int x = 0; x < pref_num; x++) {
                            reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefCategory_" + j.ToString() + "_" + x);
                            clientGroup.prefs_category.Add(Game.Instance.categories[int.Parse(reader.ReadString())]);
                        }
                        // Alcohol, sweetness and creativity preferences are kept as raw integers
                        // with no table lookup, so any integer parses and is stored as is.
                        reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefAlcoNum_" + j.ToString());
                        pref_num = int.Parse(reader.ReadString());
                        for (int x = 0; x < pref_num; x++) {
                            reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefAlco_" + j.ToString() + "_" + x);
                            clientGroup.prefs_alco.Add(int.Parse(reader.ReadString()));
                        }
                        reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefSweetNum_" + j.ToString());
                        pref_num = int.Parse(reader.ReadString());
                        for (int x = 0; x < pref_num; x++) {
                            reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefSweet_" + j.ToString() + "_" + x);
                            clientGroup.prefs_sweet.Add(int.Parse(reader.ReadString()));
                        }
                        reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefCreaNum_" + j.ToString());
                        pref_num = int.Parse(reader.ReadString());
                        for (int x = 0; x < pref_num; x++) {
                            reader.ReadToFollowing("District_" + i.ToString() + "_ClientsPrefCrea_" + j.ToString() + "_" + x);
                            clientGroup.prefs_crea.Add(int.Parse(reader.ReadString()));
                        }
                        // The new group replaces the old entry only after all of its fields are
                        // set. Player and rival pubs later copy their static group traits from
                        // these replaced entries, so this district section must load before any
                        // pub.
                        Game.Instance.districts[i].clientgroups[j] = clientGroup;
                    }

                }
                
                // The player's finished stock, restored in saved order. Each entry becomes a Beer
                // under the "Beers" scene object with sort index, pints, quality, alcohol,
                // sweetness, creativity, current_srok, price and name. Every beer is authored by
                // companies[0] and appended to player.readybeer; a count of 0 reads no entries.
                reader.ReadToFollowing("Player_ReadyBeer_Num");
                int readybeer_player = int.Parse(reader.ReadString());
                if (readybeer_player > 0) {
                    for (int i = 0; i < readybeer_player; i++) {
                        Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                        reader.ReadToFollowing("ReadyBeer_Player_Sort_" + i.ToString());
                        // The saved sort value is an index into Game.Instance.sorts; the beer
                        // holds the table entry, not the number.
                        beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                        reader.ReadToFollowing("ReadyBeer_Player_Pints_" + i.ToString());
                        beer.pints = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("ReadyBeer_Player_Qual_" + i.ToString());
                        beer.quality = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("ReadyBeer_Player_Alco_" + i.ToString());
                        beer.beer_alcohol = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("ReadyBeer_Player_Sweet_" + i.ToString());
                        beer.beer_sweetness = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("ReadyBeer_Player_Crea_" + i.ToString());
                        beer.beer_creativity = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("ReadyBeer_Player_Srok_" + i.ToString());
                        beer.current_srok = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("ReadyBeer_Player_Price_" + i.ToString());
                        // Price is the only float among the per-beer fields; the others go through
                        // int.Parse.
                        beer.current_price = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("ReadyBeer_Player_Name_" + i.ToString());
                        beer.beer_name = reader.ReadString();
                        // Note presence is judged from entry 0 alone and then applied to every
                        // entry. If ReadyBeer_Player_Note_0 exists, each beer reads its own note;
                        // otherwise each gets a placeholder in the session language. A save
                        // holding note 0 but lacking note 3 would send the reader to end-of-file
                        // at entry 3.
                        if (save.SelectSingleNode("SaveData/ReadyBeer_Player_Note_0") == null) {
                            if (Game.Instance._russian) beer.beer_note = "Для заметок";
                            else if (Game.Instance._english || Game.Instance._french) beer.beer_note = "Note";
                            else if (Game.Instance._german) beer.beer_note = "Notiz";
                            else if (Game.Instance._spanish) beer.beer_note = "Nota";
                        } else {
                            reader.ReadToFollowing("ReadyBeer_Player_Note_" + i.ToString());
                            beer.beer_note = reader.ReadString();
                        }
                        // Every beer in this list is credited to the player's company, whatever
                        // the sort.
                        beer.author = Game.Instance.companies[0];
                        Game.Instance.player.readybeer.Add(beer);
                    }
                }
                // Six rivals, in enemies order. Rival x's count is Enemy_<x>_ReadyBeer_Num and its
                // fields are ReadyBeer_Enemy_<x>_<field>_<i>. Rival beers have no note field in
                // the save: the note is always empty and the author is companies[x + 1].
                for (int x = 0; x < 6; x++) {
                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_ReadyBeer_Num");
                    int readybeer_enemy = int.Parse(reader.ReadString());
                    if (readybeer_enemy > 0) {
                        for (int i = 0; i < readybeer_enemy; i++) {
                            Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                            reader.ReadToFollowing("ReadyBeer_Enemy_" + x.ToString() + "_Sort_" + i.ToString());
                            beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                            reader.ReadToFollowing("ReadyBeer_Enemy_" + x.ToString() + "_Pints_" + i.ToString());
                            beer.pints = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("ReadyBeer_Enemy_" + x.ToString() + "_Qual_" + i.ToString());
                            beer.quality = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("ReadyBeer_Enemy_" + x.ToString() + "_Alco_" + i.ToString());
                            beer.beer_alcohol = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("ReadyBeer_Enemy_" + x.ToString() + "_Sweet_" + i.ToString());
                            beer.beer_sweetness = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("ReadyBeer_Enemy_" + x.ToString() + "_Crea_" + i.ToString());
                            beer.beer_creativity = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("ReadyBeer_Enemy_" + x.ToString() + "_Srok_" + i.ToString());
                            beer.current_srok = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("ReadyBeer_Enemy_" + x.ToString() + "_Price_" + i.ToString());
                            beer.current_price = float.Parse(reader.ReadString());
                            reader.ReadToFollowing("ReadyBeer_Enemy_" + x.ToString() + "_Name_" + i.ToString());
                            beer.beer_name = reader.ReadString();
                            beer.beer_note = string.Empty;
                            beer.author = Game.Instance.companies[x + 1];
                            // Rival x's stock goes to enemies[x].readybeer, the list whose index
                            // matches the key prefix.
                            Game.Instance.enemies[x].readybeer.Add(beer);
                        }
                    }
                }

                // Five record-holder slots follow. Each starts with a flag element: "0" leaves the
                // slot null and reads nothing more, and any other text reads fields _1 to _7.
                // These records hold no current_srok, price or name, so those fields keep whatever
                // the prefab instance has.
                reader.ReadToFollowing("_Best_Strong_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.best_strong_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Best_Strong_Beer_1");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Best_Strong_Beer_2");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Strong_Beer_3");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Strong_Beer_4");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Strong_Beer_5");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Strong_Beer_6");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Strong_Beer_7");
                    // Field _7 is an index into Game.Instance.companies, so 0 credits the player
                    // and 1 to 6 the rivals.
                    beer.author = Game.Instance.companies[int.Parse(reader.ReadString())];
                    beer.beer_note = string.Empty;
                    Game.Instance.best_strong_beer = beer;
                }
                // The light-beer record has the same flag and seven fields, and must sit after the
                // strong record's last field in the file.
                reader.ReadToFollowing("_Best_Light_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.best_light_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Best_Light_Beer_1");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Best_Light_Beer_2");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Light_Beer_3");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Light_Beer_4");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Light_Beer_5");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Light_Beer_6");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Light_Beer_7");
                    // As above, the author comes from a saved company index rather than a fixed
                    // owner.
                    beer.author = Game.Instance.companies[int.Parse(reader.ReadString())];
                    beer.beer_note = string.Empty;
                    Game.Instance.best_light_beer = beer;
                }
                // The sweet-beer record uses the same layout; its author index can name any
                // company.
                reader.ReadToFollowing("_Best_Sweet_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.best_sweet_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Best_Sweet_Beer_1");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Best_Sweet_Beer_2");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Sweet_Beer_3");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Sweet_Beer_4");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Sweet_Beer_5");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Sweet_Beer_6");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Sweet_Beer_7");
                    beer.author = Game.Instance.companies[int.Parse(reader.ReadString())];
                    beer.beer_note = string.Empty;
                    Game.Instance.best_sweet_beer = beer;
                }
                // The bitter-beer record uses the same layout and null rule.
                reader.ReadToFollowing("_Best_Bitter_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.best_bitter_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Best_Bitter_Beer_1");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Best_Bitter_Beer_2");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Bitter_Beer_3");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Bitter_Beer_4");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Bitter_Beer_5");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Bitter_Beer_6");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Bitter_Beer_7");
                    beer.author = Game.Instance.companies[int.Parse(reader.ReadString())];
                    beer.beer_note = string.Empty;
                    Game.Instance.best_bitter_beer = beer;
                }
                // The creativity record is the last of the five; its flag element is
                // _Best_Crea_Beer.
                reader.ReadToFollowing("_Best_Crea_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.best_crea_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Best_Crea_Beer_1");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Best_Crea_Beer_2");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Crea_Beer_3");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Crea_Beer_4");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Crea_Beer_5");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Crea_Beer_6");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Best_Crea_Beer_7");
                    beer.author = Game.Instance.companies[int.Parse(reader.ReadString())];
                    beer.beer_note = string.Empty;
                    Game.Instance.best_crea_beer = beer;
                }

                // Player suslo, each entry made of two objects: a Beer holding the product data,
                // then a Suslo under the "Suslos" scene object that wraps it. Kettles later select
                // player.suslo entries by index, so the list order built here must match the saved
                // order.
                reader.ReadToFollowing("Suslo_Player_Num");
                int suslo_player = int.Parse(reader.ReadString());
                if (suslo_player > 0) {
                    for (int i = 0; i < suslo_player; i++) {
                        Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                        reader.ReadToFollowing("Suslo_Player_Sort_" + i.ToString());
                        beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                        reader.ReadToFollowing("Suslo_Player_Pints_" + i.ToString());
                        beer.pints = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Suslo_Player_Qual_" + i.ToString());
                        beer.quality = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Suslo_Player_Alco_" + i.ToString());
                        beer.beer_alcohol = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Suslo_Player_Sweet_" + i.ToString());
                        beer.beer_sweetness = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Suslo_Player_Crea_" + i.ToString());
                        beer.beer_creativity = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Suslo_Player_Srok_" + i.ToString());
                        beer.current_srok = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Suslo_Player_Price_" + i.ToString());
                        beer.current_price = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Suslo_Player_Name_" + i.ToString());
                        beer.beer_name = reader.ReadString();
                        // The note rule is the same as for finished stock: presence is judged from
                        // Suslo_Player_Note_0 alone.
                        if (save.SelectSingleNode("SaveData/Suslo_Player_Note_0") == null) {
                            if (Game.Instance._russian) beer.beer_note = "Для заметок";
                            else if (Game.Instance._english || Game.Instance._french) beer.beer_note = "Note";
                            else if (Game.Instance._german) beer.beer_note = "Notiz";
                            else if (Game.Instance._spanish) beer.beer_note = "Nota";
                        } else {
                            reader.ReadToFollowing("Suslo_Player_Note_" + i.ToString());
                            beer.beer_note = reader.ReadString();
                        }
                        beer.author = Game.Instance.companies[0];
                        // The wrapper points at the beer built above, and its sort and pints are
                        // taken from that beer rather than read again. Only the remaining time
                        // comes from the file, and it is read after the note.
                        Suslo suslo = Instantiate(Game.Instance.susloPrefab, GameObject.Find("Suslos").transform).GetComponent<Suslo>();
                        suslo.beer = beer;
                        suslo.sort = beer.sort;
                        suslo.pints = beer.pints;
                        reader.ReadToFollowing("Suslo_Player_Time_" + i.ToString());
                        suslo.time = int.Parse(reader.ReadString());

                        Game.Instance.player.suslo.Add(suslo);
                    }
                }
                // Rival suslo for x from 0 to 5. These keys join x without ToString, which yields
                // the same digits. Notes are empty and the author is companies[x + 1].
                for (int x = 0; x < 6; x++) {
                    reader.ReadToFollowing("Suslo_Enemy_" + x + "_Num");
                    int suslo_enemy = int.Parse(reader.ReadString());
                    if (suslo_enemy > 0) {
                        for (int i = 0; i < suslo_enemy; i++) {
                            Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Sort_" + i.ToString());
                            beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Pints_" + i.ToString());
                            beer.pints = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Qual_" + i.ToString());
                            beer.quality = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Alco_" + i.ToString());
                            beer.beer_alcohol = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Sweet_" + i.ToString());
                            beer.beer_sweetness = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Crea_" + i.ToString());
                            beer.beer_creativity = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Srok_" + i.ToString());
                            beer.current_srok = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Price_" + i.ToString());
                            beer.current_price = float.Parse(reader.ReadString());
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Name_" + i.ToString());
                            beer.beer_name = reader.ReadString();
                            // Authorship and the empty note are set before the wrapper is created,
                            // the reverse of the player branch; the resulting objects are the
                            // same.
                            beer.author = Game.Instance.companies[x + 1];
                            beer.beer_note = string.Empty;
                            Suslo suslo = Instantiate(Game.Instance.susloPrefab, GameObject.Find("Suslos").transform).GetComponent<Suslo>();
                            suslo.beer = beer;
                            suslo.sort = beer.sort;
                            suslo.pints = beer.pints;
                            reader.ReadToFollowing("Suslo_Enemy_" + x + "_Time_" + i.ToString());
                            suslo.time = int.Parse(reader.ReadString());

                            // The list index in enemies[x].suslo equals i; rival kettles rely on
                            // this when they pick their suslo.
                            Game.Instance.enemies[x].suslo.Add(suslo);
                        }
                    }
                }

                // Plain recipes store only a sort index. _branded is forced false, no quality or
                // taste values are read, and the recipes go under the "Recipes" scene object.
                reader.ReadToFollowing("Recipes_Player_Num");
                int recipes_player = int.Parse(reader.ReadString());
                if (recipes_player > 0) {
                    for (int i = 0; i < recipes_player; i++) {
                        Recipe recipe = Instantiate(Game.Instance.recipePrefab, GameObject.Find("Recipes").transform).GetComponent<Recipe>();
                        reader.ReadToFollowing("Recipes_Player_Sort_" + i.ToString());
                        recipe.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                        recipe._branded = false;
                        Game.Instance.player.recipes.Add(recipe);
                    }
                }
                // Rival recipes form six lists in enemies order, each with its own count key
                // Recipes_Enemy_<x>_Num and sort keys Recipes_Enemy_<x>_Sort_<i>.
                for (int x = 0; x < 6; x++) {
                    reader.ReadToFollowing("Recipes_Enemy_" + x.ToString() + "_Num");
                    int recipes_enemy = int.Parse(reader.ReadString());
                    if (recipes_enemy > 0) {
                        for (int i = 0; i < recipes_enemy; i++) {
                            Recipe recipe = Instantiate(Game.Instance.recipePrefab, GameObject.Find("Recipes").transform).GetComponent<Recipe>();
                            reader.ReadToFollowing("Recipes_Enemy_" + x.ToString() + "_Sort_" + i.ToString());
                            recipe.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                            recipe._branded = false;
                            Game.Instance.enemies[x].recipes.Add(recipe);
                        }
                    }
                }

                // Branded recipes store a full profile: sort index, quality, alcohol, sweetness,
                // creativity and brand name. _branded is set true before any field is read, and
                // the result goes to player.brands, a list separate from player.recipes. Rivals
                // have no brand section.
                reader.ReadToFollowing("Brands_Player_Num");
                int brands_num = int.Parse(reader.ReadString());
                if (brands_num > 0) {
                    for (int i = 0; i < brands_num; i++) {
                        Recipe recipe = Instantiate(Game.Instance.recipePrefab, GameObject.Find("Recipes").transform).GetComponent<Recipe>();
                        recipe._branded = true;
                        reader.ReadToFollowing("Brands_Player_Sort_" + i.ToString());
                        recipe.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                        reader.ReadToFollowing("Brands_Player_Qual_" + i.ToString());
                        recipe.quality = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Brands_Player_Alco_" + i.ToString());
                        recipe.alco = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Brands_Player_Sweet_" + i.ToString());
                        recipe.sweet = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Brands_Player_Crea_" + i.ToString());
                        recipe.crea = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Brands_Player_Name_" + i.ToString());
                        recipe.brand = reader.ReadString();

                        Game.Instance.player.brands.Add(recipe);
                    }
                }


                // Player staff. Each Employee is built under "Employees", owned by companies[0],
                // and gets name, note, time_last, work_time and six float XP values. The order of
                // player.employees built here is the index space used later by pub slots, kettles,
                // cars and automation, so staff must load before all of them.
                reader.ReadToFollowing("Player_Employees_Num");
                int employees = int.Parse(reader.ReadString());
                if (employees > 0) {
                    for (int i = 0; i < employees; i++) {
                        Employee emp = Instantiate(Game.Instance.employeePrefab, GameObject.Find("Employees").transform).GetComponent<Employee>();
                        emp.chief = Game.Instance.companies[0];
                        reader.ReadToFollowing("Player_Employees_Name_" + i.ToString());
                        emp.emp_name = reader.ReadString();
                        reader.ReadToFollowing("Player_Employees_Note_" + i.ToString());
                        emp.note = reader.ReadString();
                        reader.ReadToFollowing("Player_Employees_TimeLast_" + i.ToString());
                        emp.time_last = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Employees_WorkTime_" + i.ToString());
                        emp.work_time = int.Parse(reader.ReadString());

                        // XP keys put the skill index first and the employee index last:
                        // Player_Employees_XP_2_0 is skill 2 of employee 0.
                        for (int x = 0; x < 6; x++) {
                            reader.ReadToFollowing("Player_Employees_XP_" + x.ToString() + "_" + i.ToString());
                            emp.xp[x] = float.Parse(reader.ReadString());
                        }

                        // The current job uses a flag element with a leading underscore. Only when
                        // the flag is not "0" does an index into Game.Instance.jobs follow. A new
                        // Job is instantiated and its number, icon, name and duration are copied
                        // from the template at that index, so the employee holds its own object
                        // rather than the template.
                        reader.ReadToFollowing("_Player_Employees_Job_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            emp.cur_job = null;
                        } else {
                            Job job = Instantiate(Game.Instance.jobPrefab, GameObject.Find("Jobs").transform).GetComponent<Job>();
                            reader.ReadToFollowing("Player_Employees_Job_" + i.ToString());
                            int ind = int.Parse(reader.ReadString());

                            job.numer = Game.Instance.jobs[ind].numer;
                            job.job_icon = Game.Instance.jobs[ind].job_icon;
                            job.job_name = Game.Instance.jobs[ind].job_name;
                            job.job_time = Game.Instance.jobs[ind].job_time;

                            emp.cur_job = job;
                        }

                        // The agent action uses the same flag-then-index layout. Number, cost,
                        // chance and name come from Game.Instance.aactions[ind], but the icon
                        // comes from the parallel aactionicons list at the same index, so both
                        // lists must reach at least ind + 1 entries.
                        reader.ReadToFollowing("_Player_Employees_AAction_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            emp.cur_aa = null;
                        } else {
                            AgentAction agentAction = Instantiate(Game.Instance.aactionPrefab, GameObject.Find("AgentActions").transform).GetComponent<AgentAction>();
                            reader.ReadToFollowing("Player_Employees_AAction_" + i.ToString());
                            int ind = int.Parse(reader.ReadString());

                            agentAction.num = Game.Instance.aactions[ind].num;
                            agentAction.cost = Game.Instance.aactions[ind].cost;
                            agentAction.fix_chance = Game.Instance.aactions[ind].fix_chance;
                            agentAction.job_icon = Game.Instance.aactionicons[ind];
                            agentAction.aa_name = Game.Instance.aactions[ind].aa_name;

                            emp.cur_aa = agentAction;
                        }

                        // Appended last, so this employee's index in player.employees equals i.
                        Game.Instance.player.employees.Add(emp);
                    }
                }
                // Rival staff mirror the player layout, with Enemy_<x>_ prefixes and owner
                // companies[x + 1]; the employees variable from the player section is reused as
                // the count. All rival staff load before any pub, which lets player pubs refer to
                // rival employees as hostile agents.
                for (int x = 0; x < 6; x++) {
                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Employees_Num");
                    employees = int.Parse(reader.ReadString());
                    if (employees > 0) {
                        for (int i = 0; i < employees; i++) {
                            Employee emp = Instantiate(Game.Instance.employeePrefab, GameObject.Find("Employees").transform).GetComponent<Employee>();
                            emp.chief = Game.Instance.companies[x + 1];
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Employees_Name_" + i.ToString());
                            emp.emp_name = reader.ReadString();
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Employees_Note_" + i.ToString());
                            emp.note = reader.ReadString();
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Employees_TimeLast_" + i.ToString());
                            emp.time_last = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Employees_WorkTime_" + i.ToString());
                            emp.work_time = int.Parse(reader.ReadString());

                            // The XP loop uses a as the skill index because x already names the
                            // rival.
                            for (int a = 0; a < 6; a++) {
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Employees_XP_" + a.ToString() + "_" + i.ToString());
                                emp.xp[a] = float.Parse(reader.ReadString());
                            }

                            // The value element differs from the flag only by the missing leading
                            // underscore; exact name matching keeps the two apart.
                            reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Employees_Job_" + i.ToString());
                            if (reader.ReadString() == "0") {
                                emp.cur_job = null;
                            } else {
                                Job job = Instantiate(Game.Instance.jobPrefab, GameObject.Find("Jobs").transform).GetComponent<Job>();
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Employees_Job_" + i.ToString());
                                int ind = int.Parse(reader.ReadString());

                                job.numer = Game.Instance.jobs[ind].numer;
                                job.job_icon = Game.Instance.jobs[ind].job_icon;
                                job.job_name = Game.Instance.jobs[ind].job_name;
                                job.job_time = Game.Instance.jobs[ind].job_time;

                                emp.cur_job = job;
                            }

                            // The agent action for rival staff resolves through the same aactions
                            // and aactionicons tables as for the player.
                            reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Employees_AAction_" + i.ToString());
                            if (reader.ReadString() == "0") {
                                emp.cur_aa = null;
                            } else {
                                AgentAction agentAction = Instantiate(Game.Instance.aactionPrefab, GameObject.Find("AgentActions").transform).GetComponent<AgentAction>();
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Employees_AAction_" + i.ToString());
                                int ind = int.Parse(reader.ReadString());

                                agentAction.num = Game.Instance.aactions[ind].num;
                                agentAction.cost = Game.Instance.aactions[ind].cost;
                                agentAction.fix_chance = Game.Instance.aactions[ind].fix_chance;
                                agentAction.job_icon = Game.Instance.aactionicons[ind];
                                agentAction.aa_name = Game.Instance.aactions[ind].aa_name;

                                emp.cur_aa = agentAction;
                            }

                            // The index in enemies[x].employees equals i; rival pubs, kettles and
                            // cars use that index.
                            Game.Instance.enemies[x].employees.Add(emp);
                        }
                    }
                }

                // Player pubs. Each Pub is built under "Pubs", owned by companies[0], and linked
                // both ways with its district. Most keys end in the pub index, for example
                // Player_Pubs_Popul_2 for pub 2, while a few put the index in the middle.
                reader.ReadToFollowing("Player_Pubs_Num");
                int pubs = int.Parse(reader.ReadString());
                if (pubs > 0) {
                    for (int i = 0; i < pubs; i++) {
                        Pub pub = Instantiate(Game.Instance.pubPrefab, GameObject.Find("Pubs").transform).GetComponent<Pub>();
                        pub.chief = Game.Instance.companies[0];
                        // From here most flags treat exactly "0" as false and anything else as
                        // true, the reverse default of the top-level flags. An empty value reads
                        // as false above but as true in these pub fields.
                        reader.ReadToFollowing("Player_Pubs_Achie2Count_" + i.ToString());
                        pub.achievement2_counter = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("_Player_Pubs_Merge_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._merge = false;
                        } else {
                            pub._merge = true;
                        }
                        reader.ReadToFollowing("_Player_Pubs_Catch_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._proverka_catch = false;
                        } else {
                            pub._proverka_catch = true;
                        }
                        // The district index points into Game.Instance.districts, whose client
                        // groups were replaced in the district section. Setting playerPub makes
                        // the district refer back to this pub.
                        reader.ReadToFollowing("Player_Pubs_District_" + i.ToString());
                        pub.district = Game.Instance.districts[int.Parse(reader.ReadString())];
                        pub.district.playerPub = pub;
                        // Name presence is judged from pub 0 alone. With Player_Pubs_0_Name
                        // present, every pub reads Player_Pubs_<i>_Name; otherwise every pub takes
                        // its district's district_name.
                        if (save.SelectSingleNode("SaveData/Player_Pubs_0_Name") != null) {
                            reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_Name");
                            pub.pub_name = reader.ReadString();
                        }
                        else pub.pub_name = pub.district.district_name;

                        // Popularity, mess and rent parse as floats, capacity as an integer.
                        reader.ReadToFollowing("Player_Pubs_Popul_" + i.ToString());
                        pub.popularity = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_Mess_" + i.ToString());
                        pub.mess = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_Rent_" + i.ToString());
                        pub.rent = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_Capac_" + i.ToString());
                        pub.capacity = int.Parse(reader.ReadString());
                        // Beers on sale in this pub. Keys put the beer index before the pub index,
                        // so beer 1 of pub 0 is Player_Pubs_Beer_Sort_1_0. Unlike the stock lists,
                        // each sale beer tests its own note key, so notes may exist for some beers
                        // and not others.
                        reader.ReadToFollowing("Player_Pubs_Beer_Num_" + i.ToString());
                        int beers = int.Parse(reader.ReadString());
                        if (beers > 0) {
                            for (int j = 0; j < beers; j++) {
                                Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                                reader.ReadToFollowing("Player_Pubs_Beer_Sort_" + j.ToString() + "_" + i.ToString());
                                beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                                reader.ReadToFollowing("Player_Pubs_Beer_Pints_" + j.ToString() + "_" + i.ToString());
                                beer.pints = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_Beer_Qual_" + j.ToString() + "_" + i.ToString());
                                beer.quality = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_Beer_Alco_" + j.ToString() + "_" + i.ToString());
                                beer.beer_alcohol = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_Beer_Sweet_" + j.ToString() + "_" + i.ToString());
                                beer.beer_sweetness = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_Beer_Crea_" + j.ToString() + "_" + i.ToString());
                                beer.beer_creativity = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_Beer_Srok_" + j.ToString() + "_" + i.ToString());
                                beer.current_srok = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_Beer_Price_" + j.ToString() + "_" + i.ToString());
                                beer.current_price = float.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_Beer_Name_" + j.ToString() + "_" + i.ToString());
                                beer.beer_name = reader.ReadString();
                                if (save.SelectSingleNode("SaveData/Player_Pubs_Beer_Note_" + j.ToString() + "_" + i.ToString()) == null) {
                                    if (Game.Instance._russian) beer.beer_note = "Для заметок";
                                    else if (Game.Instance._english || Game.Instance._french) beer.beer_note = "Note";
                                    else if (Game.Instance._german) beer.beer_note = "Notiz";
                                    else if (Game.Instance._spanish) beer.beer_note = "Nota";
                                } else {
                                    reader.ReadToFollowing("Player_Pubs_Beer_Note_" + j.ToString() + "_" + i.ToString());
                                    beer.beer_note = reader.ReadString();
                                }
                                beer.author = Game.Instance.companies[0];
                                // Sale beers keep player authorship and are added to pub.beer_sale
                                // in saved order.
                                pub.beer_sale.Add(beer);
                            }
                        }

                        // Four upgrades per pub. Name, price, sprite and info come from
                        // Game.Instance.pub_upgrades at the same index, and only current_level is
                        // read, from Player_Pubs_Upgrades_<upgrade>_<pub>. Each pub gets its own
                        // PubUpgrade objects.
                        for (int j = 0; j < 4; j++) {
                            PubUpgrade pubupgrade = Instantiate(Game.Instance.pubupgradePrefab, GameObject.Find("PubUpgrades").transform).GetComponent<PubUpgrade>();
                            pubupgrade.pubupgrade_name = Game.Instance.pub_upgrades[j].pubupgrade_name;
                            pubupgrade.price = Game.Instance.pub_upgrades[j].price;
                            pubupgrade.pubupgradeSprite = Game.Instance.pub_upgrades[j].pubupgradeSprite;
                            pubupgrade.info = Game.Instance.pub_upgrades[j].info;
                            reader.ReadToFollowing("Player_Pubs_Upgrades_" + j.ToString() + "_" + i.ToString());
                            pubupgrade.current_level = int.Parse(reader.ReadString());

                            pub.pubups[j] = pubupgrade;
                        }

                        // Twelve client groups per pub, built like district groups but copied from
                        // pub.district.clientgroups, that is, from the groups loaded in the
                        // district section. Drink keys put the slot first: slot 7 of group 5 in
                        // pub 0 is Player_Pubs_Clients_Drink_7_5_0.
                        for (int k = 0; k < 12; k++) {
                            ClientGroup clientGroup = Instantiate(Game.Instance.clientgroupPrefab, GameObject.Find("ClientGroups").transform).GetComponent<ClientGroup>();
                            clientGroup.group_name = pub.district.clientgroups[k].group_name;
                            clientGroup.groupSprite = pub.district.clientgroups[k].groupSprite;

                            foreach (BeerCategory category in pub.district.clientgroups[k].group_category) {
                                clientGroup.group_category.Add(category);
                            }
                            clientGroup.group_alcohol_1[0] = pub.district.clientgroups[k].group_alcohol_1[0];
                            clientGroup.group_alcohol_1[1] = pub.district.clientgroups[k].group_alcohol_1[1];
                            clientGroup.group_alcohol_2[0] = pub.district.clientgroups[k].group_alcohol_2[0];
                            clientGroup.group_alcohol_2[1] = pub.district.clientgroups[k].group_alcohol_2[1];

                            clientGroup.group_sweetness_1[0] = pub.district.clientgroups[k].group_sweetness_1[0];
                            clientGroup.group_sweetness_1[1] = pub.district.clientgroups[k].group_sweetness_1[1];
                            clientGroup.group_sweetness_2[0] = pub.district.clientgroups[k].group_sweetness_2[0];
                            clientGroup.group_sweetness_2[1] = pub.district.clientgroups[k].group_sweetness_2[1];

                            clientGroup.group_creativity_1[0] = pub.district.clientgroups[k].group_creativity_1[0];
                            clientGroup.group_creativity_1[1] = pub.district.clientgroups[k].group_creativity_1[1];
                            clientGroup.group_creativity_2[0] = pub.district.clientgroups[k].group_creativity_2[0];
                            clientGroup.group_creativity_2[1] = pub.district.clientgroups[k].group_creativity_2[1];
                            reader.ReadToFollowing("Player_Pubs_Clients_Num_" + k.ToString() + "_" + i.ToString());
                            clientGroup.num = int.Parse(reader.ReadString());

                            for (int x = 0; x < 70; x++) {
                                reader.ReadToFollowing("Player_Pubs_Clients_Drink_" + x.ToString() + "_" + k.ToString() + "_" + i.ToString());
                                clientGroup.drink[x] = int.Parse(reader.ReadString());
                            }
                            reader.ReadToFollowing("Player_Pubs_Clients_PrefBeer_Num_" + k.ToString() + "_" + i.ToString());
                            // The preference counts are stored in num, the method's own parameter,
                            // whose slot value was only needed to pick the file name. Each count
                            // overwrites it before its loop runs.
                            num = int.Parse(reader.ReadString());
                            if (num > 0) {
                                for (int x = 0; x < num; x++) {
                                    reader.ReadToFollowing("Player_Pubs_Clients_PrefBeer_" + x.ToString() + "_" + k.ToString() + "_" + i.ToString());
                                    clientGroup.prefs_beer.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                                }
                            }
                            // Colour, category and the three integer preference lists follow the
                            // beer list in a fixed order. Each is a count, then entries keyed
                            // <list>_<entry>_<group>_<pub>.
                            reader.ReadToFollowing("Player_Pubs_Clients_PrefColor_Num_" + k.ToString() + "_" + i.ToString());
                            num = int.Parse(reader.ReadString());
                            for (int x = 0; x < num; x++) {
                                reader.ReadToFollowing("Player_Pubs_Clients_PrefColor_" + x.ToString() + "_" + k.ToString() + "_" + i.ToString());
                                clientGroup.prefs_color.Add(Game.Instance.colors[int.Parse(reader.ReadString())]);
                            }
                            reader.ReadToFollowing("Player_Pubs_Clients_PrefCategory_Num_" + k.ToString() + "_" + i.ToString());
                            num = int.Parse(reader.ReadString());
                            for (int x = 0; x < num; x++) {
                                reader.ReadToFollowing("Player_Pubs_Clients_PrefCategory_" + x.ToString() + "_" + k.ToString() + "_" + i.ToString());
                                clientGroup.prefs_category.Add(Game.Instance.categories[int.Parse(reader.ReadString())]);
                            }
                            reader.ReadToFollowing("Player_Pubs_Clients_PrefAlco_Num_" + k.ToString() + "_" + i.ToString());
                            num = int.Parse(reader.ReadString());
                            for (int x = 0; x < num; x++) {
                                reader.ReadToFollowing("Player_Pubs_Clients_PrefAlco_" + x.ToString() + "_" + k.ToString() + "_" + i.ToString());
                                clientGroup.prefs_alco.Add(int.Parse(reader.ReadString()));
                            }
                            reader.ReadToFollowing("Player_Pubs_Clients_PrefSweet_Num_" + k.ToString() + "_" + i.ToString());
                            num = int.Parse(reader.ReadString());
                            for (int x = 0; x < num; x++) {
                                reader.ReadToFollowing("Player_Pubs_Clients_PrefSweet_" + x.ToString() + "_" + k.ToString() + "_" + i.ToString());
                                clientGroup.prefs_sweet.Add(int.Parse(reader.ReadString()));
                            }
                            reader.ReadToFollowing("Player_Pubs_Clients_PrefCrea_Num_" + k.ToString() + "_" + i.ToString());
                            num = int.Parse(reader.ReadString());
                            for (int x = 0; x < num; x++) {
                                reader.ReadToFollowing("Player_Pubs_Clients_PrefCrea_" + x.ToString() + "_" + k.ToString() + "_" + i.ToString());
                                clientGroup.prefs_crea.Add(int.Parse(reader.ReadString()));
                            }
                            // The pub's group array takes the new object at the same position k as
                            // the district group it was copied from.
                            pub.clients[k] = clientGroup;
                        }

                        // Six staff slots follow. Each is a flag element and, when the flag is not
                        // "0", an index into player.employees. The bartender slot also decides
                        // _open: no bartender loads the pub closed, a bartender loads it open.
                        // Each filled slot sets the employee's cur_pub back to this pub.
                        reader.ReadToFollowing("_Player_Pubs_Bartender_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.bartender = null;
                            pub._open = false;
                        } else {
                            reader.ReadToFollowing("Player_Pubs_Bartender_" + i.ToString());
                            pub.bartender = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub._open = true;
                            pub.bartender.cur_pub = pub;
                        }
                        // The security slot has no effect on _open. Its index 0 means the first
                        // player employee, not an empty slot, because emptiness is carried by the
                        // flag.
                        reader.ReadToFollowing("_Player_Pubs_Security_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.security = null;
                        } else {
                            reader.ReadToFollowing("Player_Pubs_Security_" + i.ToString());
                            pub.security = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.security.cur_pub = pub;
                        }
                        // The cleaner slot uses the same flag-then-index layout and
                        // back-reference.
                        reader.ReadToFollowing("_Player_Pubs_Cleaner_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.cleaner = null;
                        } else {
                            reader.ReadToFollowing("Player_Pubs_Cleaner_" + i.ToString());
                            pub.cleaner = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.cleaner.cur_pub = pub;
                        }
                        // The antitax slot uses the same layout.
                        reader.ReadToFollowing("_Player_Pubs_Antitax_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.antitax = null;
                        } else {
                            reader.ReadToFollowing("Player_Pubs_Antitax_" + i.ToString());
                            pub.antitax = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.antitax.cur_pub = pub;
                        }
                        // The PR slot uses the same layout.
                        reader.ReadToFollowing("_Player_Pubs_PR_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.pr = null;
                        } else {
                            reader.ReadToFollowing("Player_Pubs_PR_" + i.ToString());
                            pub.pr = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.pr.cur_pub = pub;
                        }
                        // The briber slot is the last of the six player staff slots.
                        reader.ReadToFollowing("_Player_Pubs_Briber_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.briber = null;
                        } else {
                            reader.ReadToFollowing("Player_Pubs_Briber_" + i.ToString());
                            pub.briber = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.briber.cur_pub = pub;
                        }
                        // Three activity flags, each false only for exactly "0".
                        reader.ReadToFollowing("Player_Pubs_ActiveBrawl_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._active_brawl = false;
                        } else {
                            pub._active_brawl = true;
                        }
                        reader.ReadToFollowing("Player_Pubs_ActiveProverka_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._active_proverka = false;
                        } else {
                            pub._active_proverka = true;
                        }
                        reader.ReadToFollowing("Player_Pubs_ActiveVisit_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._active_visit = false;
                        } else {
                            pub._active_visit = true;
                        }
                        // The day count and new_counter are integers; the just-open, just-close
                        // and penalty-close flags that follow share the "0" rule.
                        reader.ReadToFollowing("Player_Pubs_Days_" + i.ToString());
                        pub.days = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_NewCounter_" + i.ToString());
                        pub.new_counter = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_JustOpen_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._justopen = false;
                        } else {
                            pub._justopen = true;
                        }
                        reader.ReadToFollowing("Player_Pubs_JustClose_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._justclose = false;
                        } else {
                            pub._justclose = true;
                        }
                        reader.ReadToFollowing("Player_Pubs_PenaltyClose_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._penalty_close = false;
                        } else {
                            pub._penalty_close = true;
                        }
                        // Free time, the like and dislike timers and no_portion are integers;
                        // antitax_koef is a float.
                        reader.ReadToFollowing("Player_Pubs_FreeTime_" + i.ToString());
                        pub.free_time = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_AntitaxKoef_" + i.ToString());
                        pub.antitax_koef = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_LikeTime_" + i.ToString());
                        pub.like_time = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_DislikeTime_" + i.ToString());
                        pub.dislike_time = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_NoPortion_" + i.ToString());
                        pub.no_portion = int.Parse(reader.ReadString());
                        // Three more flags. For rival pubs, _razvedka later decides whether the
                        // map shows the real client total or "??"; for player pubs it is only
                        // stored here.
                        reader.ReadToFollowing("Player_Pubs_Razvedka_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._razvedka = false;
                        } else {
                            pub._razvedka = true;
                        }
                        reader.ReadToFollowing("Player_Pubs_Proverka_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._proverka = false;
                        } else {
                            pub._proverka = true;
                        }
                        reader.ReadToFollowing("Player_Pubs_Brawl_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._brawl = false;
                        } else {
                            pub._brawl = true;
                        }
                        // Penalty is a float.
                        reader.ReadToFollowing("Player_Pubs_Penalty_" + i.ToString());
                        pub.penalty = float.Parse(reader.ReadString());
                        // Hostile agents placed in this pub by rivals. Each has a flag, then a
                        // Chief index into Game.Instance.enemies (0 to 5, not companies), then an
                        // employee index into that rival's list. For example, Chief 2 with index 1
                        // resolves to enemies[2].employees[1], which works only because all rival
                        // staff loaded earlier.
                        reader.ReadToFollowing("_Player_Pubs_Scout_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.scout = null;
                        }
                        else {
                            reader.ReadToFollowing("Player_Pubs_Scout_Chief_" + i.ToString());
                            int p = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Player_Pubs_Scout_" + i.ToString());
                            pub.scout = Game.Instance.enemies[p].employees[int.Parse(reader.ReadString())];
                            pub.scout.cur_pub = pub;
                        }
                        // The thief slot uses the same chief-then-employee layout and sets the
                        // agent's cur_pub to this pub.
                        reader.ReadToFollowing("_Player_Pubs_Thief_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.thief = null;
                        }
                        else {
                            reader.ReadToFollowing("Player_Pubs_Thief_Chief_" + i.ToString());
                            int p = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Player_Pubs_Thief_" + i.ToString());
                            pub.thief = Game.Instance.enemies[p].employees[int.Parse(reader.ReadString())];
                            pub.thief.cur_pub = pub;
                        }
                        // The BProvoker slot uses the same layout.
                        reader.ReadToFollowing("_Player_Pubs_BProvoker_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.bprovoker = null;
                        }
                        else {
                            reader.ReadToFollowing("Player_Pubs_BProvoker_Chief_" + i.ToString());
                            int p = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Player_Pubs_BProvoker_" + i.ToString());
                            pub.bprovoker = Game.Instance.enemies[p].employees[int.Parse(reader.ReadString())];
                            pub.bprovoker.cur_pub = pub;
                        }
                        // The PProvoker slot uses the same layout.
                        reader.ReadToFollowing("_Player_Pubs_PProvoker_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.pprovoker = null;
                        }
                        else {
                            reader.ReadToFollowing("Player_Pubs_PProvoker_Chief_" + i.ToString());
                            int p = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Player_Pubs_PProvoker_" + i.ToString());
                            pub.pprovoker = Game.Instance.enemies[p].employees[int.Parse(reader.ReadString())];
                            pub.pprovoker.cur_pub = pub;
                        }
                        // The AntiPR slot uses the same layout.
                        reader.ReadToFollowing("_Player_Pubs_AntiPR_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.antipr = null;
                        }
                        else {
                            reader.ReadToFollowing("Player_Pubs_AntiPR_Chief_" + i.ToString());
                            int p = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Player_Pubs_AntiPR_" + i.ToString());
                            pub.antipr = Game.Instance.enemies[p].employees[int.Parse(reader.ReadString())];
                            pub.antipr.cur_pub = pub;
                        }
                        // The spoiler slot is the last of the six hostile agent slots.
                        reader.ReadToFollowing("_Player_Pubs_Spoiler_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub.spoiler = null;
                        }
                        else {
                            reader.ReadToFollowing("Player_Pubs_Spoiler_Chief_" + i.ToString());
                            int p = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Player_Pubs_Spoiler_" + i.ToString());
                            pub.spoiler = Game.Instance.enemies[p].employees[int.Parse(reader.ReadString())];
                            pub.spoiler.cur_pub = pub;
                        }
                        // Change rates for popularity, mess and rent are floats; beer_drink is an
                        // integer.
                        reader.ReadToFollowing("Player_Pubs_PopulChange_" + i.ToString());
                        pub.popul_change = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_MessChange_" + i.ToString());
                        pub.mess_change = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_RentChange_" + i.ToString());
                        pub.rent_change = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_BeerDrink_" + i.ToString());
                        pub.beer_drink = int.Parse(reader.ReadString());

                        // The spy count is an integer, followed by two "0"-means-false flags.
                        reader.ReadToFollowing("Player_Pubs_Spy_" + i.ToString());
                        pub.spy_detected = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_SuccesSpy_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._succes_spy = false;
                        }
                        else {
                            pub._succes_spy = true;
                        }
                        reader.ReadToFollowing("Player_Pubs_NeedCapac_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._need_up_capacity = false;
                        }
                        else {
                            pub._need_up_capacity = true;
                        }

                        // Four rating tallies, from very bad to very good, all integers.
                        reader.ReadToFollowing("Player_Pubs_VeryBad_" + i.ToString());
                        pub.verybad_num = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_Bad_" + i.ToString());
                        pub.bad_num = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_Good_" + i.ToString());
                        pub.good_num = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_VeryGood_" + i.ToString());
                        pub.verygood_num = int.Parse(reader.ReadString());

                        // For each client group k, FromRival is always present. The escape and
                        // drink-count tallies are optional per pub and group: when
                        // Player_Pubs_<i>_Escape_<k> is missing, all four are zeroed, and its
                        // presence stands for NoDrink, OneDrink and TwoDrink too.
                        for (int k = 0; k < 12; k++) {
                            reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_FromRival_" + k.ToString());
                            pub.clients_from_rival[k] = int.Parse(reader.ReadString());

                            if (save.SelectSingleNode("SaveData/Player_Pubs_" + i.ToString() + "_Escape_" + k.ToString()) == null) {
                                pub.client_escape[k] = 0;
                                pub.client_no_drink[k] = 0;
                                pub.client_one_drink[k] = 0;
                                pub.client_two_drink[k] = 0;
                            } else {
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_Escape_" + k.ToString());
                                pub.client_escape[k] = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_NoDrink_" + k.ToString());
                                pub.client_no_drink[k] = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_OneDrink_" + k.ToString());
                                pub.client_one_drink[k] = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_TwoDrink_" + k.ToString());
                                pub.client_two_drink[k] = int.Parse(reader.ReadString());
                            }
                        }

                        // The no-beer message flag uses the "0" rule.
                        reader.ReadToFollowing("Player_Pubs_NoBeerMessage_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            pub._no_beer_message = false;
                        }
                        else {
                            pub._no_beer_message = true;
                        }

                        // The small-event counter is an integer.
                        reader.ReadToFollowing("Player_Pubs_SmallEventCounter_" + i.ToString());
                        pub.small_event_counter = int.Parse(reader.ReadString());

                        // Auto-assignment slots use -1 for none instead of a flag element; any
                        // other value indexes player.employees, so 2 assigns employees[2]. Unlike
                        // the staff slots, these assignments do not set cur_pub on the employee.
                        reader.ReadToFollowing("Player_Pubs_AutoBartender_" + i.ToString());
                        int auto_bart = int.Parse(reader.ReadString());
                        if (auto_bart == -1) pub.auto_bartender = null;
                        else pub.auto_bartender = Game.Instance.player.employees[auto_bart];

                        reader.ReadToFollowing("Player_Pubs_AutoCleaner_" + i.ToString());
                        int auto_clean = int.Parse(reader.ReadString());
                        if (auto_clean == -1) pub.auto_cleaner = null;
                        else pub.auto_cleaner = Game.Instance.player.employees[auto_clean];

                        reader.ReadToFollowing("Player_Pubs_AutoSecurity_" + i.ToString());
                        int auto_sec = int.Parse(reader.ReadString());
                        if (auto_sec == -1) pub.auto_security = null;
                        else pub.auto_security = Game.Instance.player.employees[auto_sec];

                        reader.ReadToFollowing("Player_Pubs_AutoPR_" + i.ToString());
                        int auto_pr = int.Parse(reader.ReadString());
                        if (auto_pr == -1) pub.auto_pr = null;
                        else pub.auto_pr = Game.Instance.player.employees[auto_pr];
                        
                        // Period statistics come in pairs of current and previous period: hour
                        // (CH, OH), day (CD, OD), week (CW, OW) and month (CM, OM), then current
                        // chapter (CC) and all time (AT). Each block reads clients and beer as
                        // integers, then quality, income and cost as floats, in exactly that
                        // order.
                        reader.ReadToFollowing("Player_Pubs_CHClients_" + i.ToString());
                        pub.cur_hour_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CHBeer_" + i.ToString());
                        pub.cur_hour_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CHQual_" + i.ToString());
                        pub.cur_hour_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CHIncome_" + i.ToString());
                        pub.cur_hour_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CHCost_" + i.ToString());
                        pub.cur_hour_cost = float.Parse(reader.ReadString());

                        // The previous-hour block has the same five fields.
                        reader.ReadToFollowing("Player_Pubs_OHClients_" + i.ToString());
                        pub.old_hour_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OHBeer_" + i.ToString());
                        pub.old_hour_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OHQual_" + i.ToString());
                        pub.old_hour_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OHIncome_" + i.ToString());
                        pub.old_hour_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OHCost_" + i.ToString());
                        pub.old_hour_cost = float.Parse(reader.ReadString());




                        // The current-day block.
                        reader.ReadToFollowing("Player_Pubs_CDClients_" + i.ToString());
                        pub.cur_day_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CDBeer_" + i.ToString());
                        pub.cur_day_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CDQual_" + i.ToString());
                        pub.cur_day_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CDIncome_" + i.ToString());
                        pub.cur_day_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CDCost_" + i.ToString());
                        pub.cur_day_cost = float.Parse(reader.ReadString());

                        // The previous-day block.
                        reader.ReadToFollowing("Player_Pubs_ODClients_" + i.ToString());
                        pub.old_day_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_ODBeer_" + i.ToString());
                        pub.old_day_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_ODQual_" + i.ToString());
                        pub.old_day_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_ODIncome_" + i.ToString());
                        pub.old_day_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_ODCost_" + i.ToString());
                        pub.old_day_cost = float.Parse(reader.ReadString());



                        // The current-week block.
                        reader.ReadToFollowing("Player_Pubs_CWClients_" + i.ToString());
                        pub.cur_week_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CWBeer_" + i.ToString());
                        pub.cur_week_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CWQual_" + i.ToString());
                        pub.cur_week_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CWIncome_" + i.ToString());
                        pub.cur_week_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CWCost_" + i.ToString());
                        pub.cur_week_cost = float.Parse(reader.ReadString());

                        // The previous-week block.
                        reader.ReadToFollowing("Player_Pubs_OWClients_" + i.ToString());
                        pub.old_week_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OWBeer_" + i.ToString());
                        pub.old_week_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OWQual_" + i.ToString());
                        pub.old_week_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OWIncome_" + i.ToString());
                        pub.old_week_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OWCost_" + i.ToString());
                        pub.old_week_cost = float.Parse(reader.ReadString());




                        // The current-month block.
                        reader.ReadToFollowing("Player_Pubs_CMClients_" + i.ToString());
                        pub.cur_month_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CMBeer_" + i.ToString());
                        pub.cur_month_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CMQual_" + i.ToString());
                        pub.cur_month_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CMIncome_" + i.ToString());
                        pub.cur_month_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CMCost_" + i.ToString());
                        pub.cur_month_cost = float.Parse(reader.ReadString());

                        // The previous-month block.
                        reader.ReadToFollowing("Player_Pubs_OMClients_" + i.ToString());
                        pub.old_month_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OMBeer_" + i.ToString());
                        pub.old_month_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OMQual_" + i.ToString());
                        pub.old_month_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OMIncome_" + i.ToString());
                        pub.old_month_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_OMCost_" + i.ToString());
                        pub.old_month_cost = float.Parse(reader.ReadString());




                        // The current-chapter block has no previous-period partner; it is followed
                        // directly by the all-time totals.
                        reader.ReadToFollowing("Player_Pubs_CCClients_" + i.ToString());
                        pub.cur_chapter_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CCBeer_" + i.ToString());
                        pub.cur_chapter_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CCQual_" + i.ToString());
                        pub.cur_chapter_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CCIncome_" + i.ToString());
                        pub.cur_chapter_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_CCCost_" + i.ToString());
                        pub.cur_chapter_cost = float.Parse(reader.ReadString());

                        // All-time totals, the last statistics block.
                        reader.ReadToFollowing("Player_Pubs_ATClients_" + i.ToString());
                        pub.all_time_clients = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_ATBeer_" + i.ToString());
                        pub.all_time_beer = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_ATQual_" + i.ToString());
                        pub.all_time_qual = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_ATIncome_" + i.ToString());
                        pub.all_time_income = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Player_Pubs_ATCost_" + i.ToString());
                        pub.all_time_cost = float.Parse(reader.ReadString());

                        // Per-slot drink history for seven periods, 70 slots each. Presence is
                        // judged from pub 0, slot 0 only. Without Player_Pubs_0_Drink_CurDay_0,
                        // every pub zeroes all seven arrays; with it, every pub reads 490 values
                        // slot by slot, CurDay through AllTime for slot 0, then slot 1.
                        if (save.SelectSingleNode("SaveData/Player_Pubs_0_Drink_CurDay_0") == null) {
                            for (int k = 0; k < 70; k++) {
                                pub.beers_cur_day[k] = 0;
                                pub.beers_old_day[k] = 0;
                                pub.beers_cur_week[k] = 0;
                                pub.beers_old_week[k] = 0;
                                pub.beers_cur_month[k] = 0;
                                pub.beers_old_month[k] = 0;
                                pub.beers_all_time[k] = 0;
                            }
                        } else {
                            for (int k = 0; k < 70; k++) {
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_Drink_CurDay_" + k.ToString());
                                pub.beers_cur_day[k] = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_Drink_OldDay_" + k.ToString());
                                pub.beers_old_day[k] = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_Drink_CurWeek_" + k.ToString());
                                pub.beers_cur_week[k] = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_Drink_OldWeek_" + k.ToString());
                                pub.beers_old_week[k] = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_Drink_CurMonth_" + k.ToString());
                                pub.beers_cur_month[k] = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_Drink_OldMonth_" + k.ToString());
                                pub.beers_old_month[k] = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Pubs_" + i.ToString() + "_Drink_AllTime_" + k.ToString());
                                pub.beers_all_time[k] = int.Parse(reader.ReadString());
                            }
                        }
                        // Appended last, so player.pubs keeps save order; car destinations index
                        // into this list.
                        Game.Instance.player.pubs.Add(pub);
                    }
                }

                // At most one pub per rival is restored. A "0" flag marks the rival _dead and
                // reads nothing else for it. Otherwise a single pub is built whose keys end in a
                // bare underscore instead of a pub index, for example Enemy_3_Pubs_Popul_.
                for (int x = 0; x < 6; x++) {
                    reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pub_");
                    if (reader.ReadString() == "0") {
                        Game.Instance.enemies[x]._dead = true;
                    } else {
                        Pub pub = Instantiate(Game.Instance.pubPrefab, GameObject.Find("Pubs").transform).GetComponent<Pub>();
                        // The owner is companies[x + 1], so the name set below comes from that
                        // rival's company entry.
                        pub.chief = Game.Instance.companies[x + 1];
                        // a rival's pub bears its company's name, as in a new game
                        pub.pub_name = pub.chief.company_name;
                        // The catch flag's key puts the rival index last, unlike the other rival
                        // pub keys.
                        reader.ReadToFollowing("_Enemy_Pubs_Catch_" + x.ToString());
                        if (reader.ReadString() == "0") {
                            pub._proverka_catch = false;
                        } else {
                            pub._proverka_catch = true;
                        }
                        // The rival index picks the district field for the back-reference: 0 to 5
                        // set bocksPub, navticaPub, demidoffPub, tavernPub, alePub and pivovarPub
                        // in turn.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_District_");
                        pub.district = Game.Instance.districts[int.Parse(reader.ReadString())];
                        if (x == 0) pub.district.bocksPub = pub;
                        else if (x == 1) pub.district.navticaPub = pub;
                        else if (x == 2) pub.district.demidoffPub = pub;
                        else if (x == 3) pub.district.tavernPub = pub;
                        else if (x == 4) pub.district.alePub = pub;
                        else if (x == 5) pub.district.pivovarPub = pub;
                        // Popularity, mess, rent and capacity are parsed as for player pubs.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Popul_");
                        pub.popularity = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Mess_");
                        pub.mess = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Rent_");
                        pub.rent = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Capac_");
                        pub.capacity = int.Parse(reader.ReadString());
                        // Rival sale stock has no note keys; notes are empty and authorship is
                        // companies[x + 1].
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Num_");
                        int beers = int.Parse(reader.ReadString());
                        if (beers > 0) {
                            for (int j = 0; j < beers; j++) {
                                Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Sort_" + j.ToString() + "_");
                                beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Pints_" + j.ToString() + "_");
                                beer.pints = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Qual_" + j.ToString() + "_");
                                beer.quality = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Alco_" + j.ToString() + "_");
                                beer.beer_alcohol = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Sweet_" + j.ToString() + "_");
                                beer.beer_sweetness = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Crea_" + j.ToString() + "_");
                                beer.beer_creativity = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Srok_" + j.ToString() + "_");
                                beer.current_srok = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Price_" + j.ToString() + "_");
                                beer.current_price = float.Parse(reader.ReadString());
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Beer_Name_" + j.ToString() + "_");
                                beer.beer_name = reader.ReadString();
                                beer.author = Game.Instance.companies[x + 1];
                                beer.beer_note = string.Empty;
                                pub.beer_sale.Add(beer);
                            }
                        }
                        // Four upgrades take template data from pub_upgrades and saved levels
                        // keyed Enemy_<x>_Pubs_Upgrades_<k>_.
                        for (int k = 0; k < 4; k++) {
                            PubUpgrade pubupgrade = Instantiate(Game.Instance.pubupgradePrefab, GameObject.Find("PubUpgrades").transform).GetComponent<PubUpgrade>();
                            pubupgrade.pubupgrade_name = Game.Instance.pub_upgrades[k].pubupgrade_name;
                            pubupgrade.price = Game.Instance.pub_upgrades[k].price;
                            pubupgrade.pubupgradeSprite = Game.Instance.pub_upgrades[k].pubupgradeSprite;
                            pubupgrade.info = Game.Instance.pub_upgrades[k].info;
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Upgrades_" + k.ToString() + "_");
                            pubupgrade.current_level = int.Parse(reader.ReadString());

                            pub.pubups[k] = pubupgrade;
                        }
                        // Twelve client groups are copied from the district's loaded groups. Keys
                        // end in the group index and a trailing underscore, so
                        // Enemy_0_Pubs_Clients_Drink_7_5_ is slot 7 of group 5.
                        for (int k = 0; k < 12; k++) {
                            ClientGroup clientGroup = Instantiate(Game.Instance.clientgroupPrefab, GameObject.Find("ClientGroups").transform).GetComponent<ClientGroup>();
                            clientGroup.group_name = pub.district.clientgroups[k].group_name;
                            clientGroup.groupSprite = pub.district.clientgroups[k].groupSprite;

                            foreach (BeerCategory category in pub.district.clientgroups[k].group_category) {
                                clientGroup.group_category.Add(category);
                            }
                            clientGroup.group_alcohol_1[0] = pub.district.clientgroups[k].group_alcohol_1[0];
                            clientGroup.group_alcohol_1[1] = pub.district.clientgroups[k].group_alcohol_1[1];
                            clientGroup.group_alcohol_2[0] = pub.district.clientgroups[k].group_alcohol_2[0];
                            clientGroup.group_alcohol_2[1] = pub.district.clientgroups[k].group_alcohol_2[1];

                            clientGroup.group_sweetness_1[0] = pub.district.clientgroups[k].group_sweetness_1[0];
                            clientGroup.group_sweetness_1[1] = pub.district.clientgroups[k].group_sweetness_1[1];
                            clientGroup.group_sweetness_2[0] = pub.district.clientgroups[k].group_sweetness_2[0];
                            clientGroup.group_sweetness_2[1] = pub.district.clientgroups[k].group_sweetness_2[1];

                            clientGroup.group_creativity_1[0] = pub.district.clientgroups[k].group_creativity_1[0];
                            clientGroup.group_creativity_1[1] = pub.district.clientgroups[k].group_creativity_1[1];
                            clientGroup.group_creativity_2[0] = pub.district.clientgroups[k].group_creativity_2[0];
                            clientGroup.group_creativity_2[1] = pub.district.clientgroups[k].group_creativity_2[1];
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_Num_" + k.ToString() + "_");
                            clientGroup.num = int.Parse(reader.ReadString());

                            for (int y = 0; y < 70; y++) {
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_Drink_" + y.ToString() + "_" + k.ToString() + "_");
                                clientGroup.drink[y] = int.Parse(reader.ReadString());
                            }
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefBeer_Num_" + k.ToString() + "_");
                            // Counts again go through the num parameter.
                            num = int.Parse(reader.ReadString());
                            if (num > 0) {
                                for (int y = 0; y < num; y++) {
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefBeer_" + y.ToString() + "_" + k.ToString() + "_");
                                    clientGroup.prefs_beer.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                                }
                            }
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefColor_Num_" + k.ToString() + "_");
                            num = int.Parse(reader.ReadString());
                            for (int y = 0; y < num; y++) {
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefColor_" + y.ToString() + "_" + k.ToString() + "_");
                                clientGroup.prefs_color.Add(Game.Instance.colors[int.Parse(reader.ReadString())]);
                            }
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefCategory_Num_" + k.ToString() + "_");
                            num = int.Parse(reader.ReadString());
                            for (int y = 0; y < num; y++) {
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefCategory_" + y.ToString() + "_" + k.ToString() + "_");
                                clientGroup.prefs_category.Add(Game.Instance.categories[int.Parse(reader.ReadString())]);
                            }
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefAlco_Num_" + k.ToString() + "_");
                            num = int.Parse(reader.ReadString());
                            for (int y = 0; y < num; y++) {
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefAlco_" + y.ToString() + "_" + k.ToString() + "_");
                                clientGroup.prefs_alco.Add(int.Parse(reader.ReadString()));
                            }
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefSweet_Num_" + k.ToString() + "_");
                            num = int.Parse(reader.ReadString());
                            for (int y = 0; y < num; y++) {
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefSweet_" + y.ToString() + "_" + k.ToString() + "_");
                                clientGroup.prefs_sweet.Add(int.Parse(reader.ReadString()));
                            }
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefCrea_Num_" + k.ToString() + "_");
                            num = int.Parse(reader.ReadString());
                            for (int y = 0; y < num; y++) {
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Clients_PrefCrea_" + y.ToString() + "_" + k.ToString() + "_");
                                clientGroup.prefs_crea.Add(int.Parse(reader.ReadString()));
                            }
                            pub.clients[k] = clientGroup;
                        }

                        // Rival staff slots index enemies[x].employees with the same
                        // flag-then-index layout, and _open follows the bartender slot exactly as
                        // for player pubs.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_Bartender_");
                        if (reader.ReadString() == "0") {
                            pub.bartender = null;
                            pub._open = false;
                        } else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Bartender_");
                            pub.bartender = Game.Instance.enemies[x].employees[int.Parse(reader.ReadString())];
                            pub._open = true;
                            pub.bartender.cur_pub = pub;
                        }
                        // The security slot for a rival pub.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_Security_");
                        if (reader.ReadString() == "0") {
                            pub.security = null;
                        } else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Security_");
                            pub.security = Game.Instance.enemies[x].employees[int.Parse(reader.ReadString())];
                            pub.security.cur_pub = pub;
                        }
                        // The cleaner slot for a rival pub.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_Cleaner_");
                        if (reader.ReadString() == "0") {
                            pub.cleaner = null;
                        } else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Cleaner_");
                            pub.cleaner = Game.Instance.enemies[x].employees[int.Parse(reader.ReadString())];
                            pub.cleaner.cur_pub = pub;
                        }
                        // The antitax slot for a rival pub.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_Antitax_");
                        if (reader.ReadString() == "0") {
                            pub.antitax = null;
                        } else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Antitax_");
                            pub.antitax = Game.Instance.enemies[x].employees[int.Parse(reader.ReadString())];
                            pub.antitax.cur_pub = pub;
                        }
                        // The PR slot for a rival pub.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_PR_");
                        if (reader.ReadString() == "0") {
                            pub.pr = null;
                        } else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_PR_");
                            pub.pr = Game.Instance.enemies[x].employees[int.Parse(reader.ReadString())];
                            pub.pr.cur_pub = pub;
                        }
                        // The briber slot for a rival pub.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_Briber_");
                        if (reader.ReadString() == "0") {
                            pub.briber = null;
                        } else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Briber_");
                            pub.briber = Game.Instance.enemies[x].employees[int.Parse(reader.ReadString())];
                            pub.briber.cur_pub = pub;
                        }
                        // The activity flags use the "0" rule.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_ActiveBrawl_");
                        if (reader.ReadString() == "0") {
                            pub._active_brawl = false;
                        } else {
                            pub._active_brawl = true;
                        }
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_ActiveProverka_");
                        if (reader.ReadString() == "0") {
                            pub._active_proverka = false;
                        } else {
                            pub._active_proverka = true;
                        }
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_ActiveVisit_");
                        if (reader.ReadString() == "0") {
                            pub._active_visit = false;
                        } else {
                            pub._active_visit = true;
                        }
                        // Days and new_counter are integers, followed by three open and close
                        // flags.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Days_");
                        pub.days = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_NewCounter_");
                        pub.new_counter = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_JustOpen_");
                        if (reader.ReadString() == "0") {
                            pub._justopen = false;
                        } else {
                            pub._justopen = true;
                        }
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_JustClose_");
                        if (reader.ReadString() == "0") {
                            pub._justclose = false;
                        } else {
                            pub._justclose = true;
                        }
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_PenaltyClose_");
                        if (reader.ReadString() == "0") {
                            pub._penalty_close = false;
                        } else {
                            pub._penalty_close = true;
                        }
                        // Timers, no_portion and antitax_koef match the player pub fields.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_FreeTime_");
                        pub.free_time = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_AntitaxKoef_");
                        pub.antitax_koef = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_LikeTime_");
                        pub.like_time = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_DislikeTime_");
                        pub.dislike_time = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_NoPortion_");
                        pub.no_portion = int.Parse(reader.ReadString());
                        // For a rival pub, this _razvedka value decides the map text after
                        // loading.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Razvedka_");
                        if (reader.ReadString() == "0") {
                            pub._razvedka = false;
                        } else {
                            pub._razvedka = true;
                        }
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Proverka_");
                        if (reader.ReadString() == "0") {
                            pub._proverka = false;
                        } else {
                            pub._proverka = true;
                        }
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Brawl_");
                        if (reader.ReadString() == "0") {
                            pub._brawl = false;
                        } else {
                            pub._brawl = true;
                        }
                        // Penalty is a float.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Penalty_");
                        pub.penalty = float.Parse(reader.ReadString());
                        // Agents inside a rival's pub always come from player.employees, so there
                        // is no chief index here, unlike the agent slots of player pubs.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_Scout_");
                        if (reader.ReadString() == "0") {
                            pub.scout = null;
                        }
                        else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Scout_");
                            pub.scout = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.scout.cur_pub = pub;
                        }
                        // The thief slot for a rival pub, indexing player.employees.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_Thief_");
                        if (reader.ReadString() == "0") {
                            pub.thief = null;
                        }
                        else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Thief_");
                            pub.thief = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.thief.cur_pub = pub;
                        }
                        // The BProvoker slot, indexing player.employees.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_BProvoker_");
                        if (reader.ReadString() == "0") {
                            pub.bprovoker = null;
                        }
                        else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_BProvoker_");
                            pub.bprovoker = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.bprovoker.cur_pub = pub;
                        }
                        // The PProvoker slot, indexing player.employees.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_PProvoker_");
                        if (reader.ReadString() == "0") {
                            pub.pprovoker = null;
                        }
                        else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_PProvoker_");
                            pub.pprovoker = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.pprovoker.cur_pub = pub;
                        }
                        // The AntiPR slot, indexing player.employees.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_AntiPR_");
                        if (reader.ReadString() == "0") {
                            pub.antipr = null;
                        }
                        else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_AntiPR_");
                            pub.antipr = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.antipr.cur_pub = pub;
                        }
                        // The spoiler slot, indexing player.employees.
                        reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Pubs_Spoiler_");
                        if (reader.ReadString() == "0") {
                            pub.spoiler = null;
                        }
                        else {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Spoiler_");
                            pub.spoiler = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            pub.spoiler.cur_pub = pub;
                        }
                        // Change rates and beer_drink are parsed as for player pubs.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_PopulChange_");
                        pub.popul_change = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_MessChange_");
                        pub.mess_change = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_RentChange_");
                        pub.rent_change = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_BeerDrink_");
                        pub.beer_drink = int.Parse(reader.ReadString());

                        // The spy count and two "0"-means-false flags.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_Spy_");
                        pub.spy_detected = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_SuccesSpy_");
                        if (reader.ReadString() == "0") {
                            pub._succes_spy = false;
                        }
                        else {
                            pub._succes_spy = true;
                        }
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Pubs_NeedCapac_");
                        if (reader.ReadString() == "0") {
                            pub._need_up_capacity = false;
                        }
                        else {
                            pub._need_up_capacity = true;
                        }

                        // The pub joins the rival's list before its rating tallies are read; the
                        // later writes reach the same object. This is the only place in LoadGame
                        // that adds a rival pub, and after loading rivals are handled through
                        // pubs[0].
                        Game.Instance.enemies[x].pubs.Add(pub);

                        // Rating tallies and the twelve FromRival counters use rival-only keys
                        // without Pubs_. Rival pubs have no escape, drink-count, auto-slot or
                        // statistics fields.
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_VeryBad_");
                        pub.verybad_num = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Bad_");
                        pub.bad_num = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_Good_");
                        pub.good_num = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Enemy_" + x.ToString() + "_VeryGood_");
                        pub.verygood_num = int.Parse(reader.ReadString());
                        for (int k = 0; k < 12; k++) {
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_FromRival_" + k.ToString());
                            pub.clients_from_rival[k] = int.Parse(reader.ReadString());
                        }
                    }
                }

                // Player kettles under "Boilers", owned by companies[0]. The saved pint size
                // selects the template for name, price and sprite: 40 uses kettles[0], 160 uses
                // kettles[1] and 400 uses kettles[2]. Any other value, for example 1000, falls
                // through to kettles[3].
                reader.ReadToFollowing("Player_Boilers_Num");
                int boiler = int.Parse(reader.ReadString());
                if (boiler > 0) {
                    for (int i = 0; i < boiler; i++) {
                        BrewingKettle kettle = Instantiate(Game.Instance.kettlePrefab, GameObject.Find("Boilers").transform).GetComponent<BrewingKettle>();
                        kettle.chief = Game.Instance.companies[0];
                        reader.ReadToFollowing("Player_Boilers_Pints_" + i.ToString());
                        kettle.kettle_pints = int.Parse(reader.ReadString());
                        if (kettle.kettle_pints == 40) {
                            kettle.kettle_name = Game.Instance.kettles[0].kettle_name;
                            kettle.kettle_price = Game.Instance.kettles[0].kettle_price;
                            kettle.kettleSprite = Game.Instance.kettles[0].kettleSprite;
                        }
                        else if (kettle.kettle_pints == 160) {
                            kettle.kettle_name = Game.Instance.kettles[1].kettle_name;
                            kettle.kettle_price = Game.Instance.kettles[1].kettle_price;
                            kettle.kettleSprite = Game.Instance.kettles[1].kettleSprite;
                        }
                        else if (kettle.kettle_pints == 400) {
                            kettle.kettle_name = Game.Instance.kettles[2].kettle_name;
                            kettle.kettle_price = Game.Instance.kettles[2].kettle_price;
                            kettle.kettleSprite = Game.Instance.kettles[2].kettleSprite;
                        }
                        else {
                            kettle.kettle_name = Game.Instance.kettles[3].kettle_name;
                            kettle.kettle_price = Game.Instance.kettles[3].kettle_price;
                            kettle.kettleSprite = Game.Instance.kettles[3].kettleSprite;
                        }
                        // Impurity is an integer, read after the template is chosen.
                        reader.ReadToFollowing("Player_Boilers_Impur_" + i.ToString());
                        kettle.impurity = int.Parse(reader.ReadString());
                        // A brewing kettle selects player.suslo by index and takes brew_beer from
                        // that suslo. It links worker, worker.cur_boiler and suslo.brewer to one
                        // player employee, so suslo and staff must load first. A kettle that is
                        // not brewing has both brew references null.
                        reader.ReadToFollowing("Player_Boilers_Brewing_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            kettle._brewing = false;
                            kettle.brew_beer = null;
                            kettle.brew_suslo = null;
                        } else {
                            kettle._brewing = true;
                            reader.ReadToFollowing("Player_Boilers_Suslo_" + i.ToString());
                            kettle.brew_suslo = Game.Instance.player.suslo[int.Parse(reader.ReadString())];
                            kettle.brew_beer = kettle.brew_suslo.beer;
                            reader.ReadToFollowing("Player_Boilers_Brewer_" + i.ToString());
                            kettle.worker = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            kettle.worker.cur_boiler = kettle;
                            kettle.brew_suslo.brewer = kettle.worker;
                        }
                        // Cleaning also assigns worker and cur_boiler. If a save marks a kettle as
                        // both brewing and cleaning, the cleaner replaces the brewer in worker
                        // while brew_suslo.brewer still names the brewer.
                        reader.ReadToFollowing("Player_Boilers_Cleaning_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            kettle._cleaning = false;
                        } else {
                            kettle._cleaning = true;
                            reader.ReadToFollowing("Player_Boilers_Cleaner_" + i.ToString());
                            kettle.worker = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            kettle.worker.cur_boiler = kettle;
                        }

                        // Appended in saved order to player.boilers.
                        Game.Instance.player.boilers.Add(kettle);
                    }
                }
                // Rival kettles use the same template choice and flags, with suslo and workers
                // indexed into enemies[x].
                for (int x = 0; x < 6; x++) {
                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Boilers_Num");
                    int boiler2 = int.Parse(reader.ReadString());
                    if (boiler2 > 0) {
                        for (int i = 0; i < boiler2; i++) {
                            BrewingKettle kettle = Instantiate(Game.Instance.kettlePrefab, GameObject.Find("Boilers").transform).GetComponent<BrewingKettle>();
                            kettle.chief = Game.Instance.companies[x + 1];
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Boilers_Pints_" + i.ToString());
                            kettle.kettle_pints = int.Parse(reader.ReadString());
                            if (kettle.kettle_pints == 40) {
                                kettle.kettle_name = Game.Instance.kettles[0].kettle_name;
                                kettle.kettle_price = Game.Instance.kettles[0].kettle_price;
                                kettle.kettleSprite = Game.Instance.kettles[0].kettleSprite;
                            }
                            else if (kettle.kettle_pints == 160) {
                                kettle.kettle_name = Game.Instance.kettles[1].kettle_name;
                                kettle.kettle_price = Game.Instance.kettles[1].kettle_price;
                                kettle.kettleSprite = Game.Instance.kettles[1].kettleSprite;
                            }
                            else if (kettle.kettle_pints == 400) {
                                kettle.kettle_name = Game.Instance.kettles[2].kettle_name;
                                kettle.kettle_price = Game.Instance.kettles[2].kettle_price;
                                kettle.kettleSprite = Game.Instance.kettles[2].kettleSprite;
                            }
                            else {
                                kettle.kettle_name = Game.Instance.kettles[3].kettle_name;
                                kettle.kettle_price = Game.Instance.kettles[3].kettle_price;
                                kettle.kettleSprite = Game.Instance.kettles[3].kettleSprite;
                            }
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Boilers_Impur_" + i.ToString());
                            kettle.impurity = int.Parse(reader.ReadString());
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Boilers_Brewing_" + i.ToString());
                            if (reader.ReadString() == "0") {
                                kettle._brewing = false;
                                kettle.brew_beer = null;
                                kettle.brew_suslo = null;
                            }
                            else {
                                kettle._brewing = true;
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Boilers_Suslo_" + i.ToString());
                                // The suslo index resolves in the rival's own list, which was
                                // filled in the rival suslo section.
                                kettle.brew_suslo = Game.Instance.enemies[x].suslo[int.Parse(reader.ReadString())];
                                kettle.brew_beer = kettle.brew_suslo.beer;
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Boilers_Brewer_" + i.ToString());
                                kettle.worker = Game.Instance.enemies[x].employees[int.Parse(reader.ReadString())];
                                kettle.worker.cur_boiler = kettle;
                                kettle.brew_suslo.brewer = kettle.worker;
                            }
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Boilers_Cleaning_" + i.ToString());
                            if (reader.ReadString() == "0") {
                                kettle._cleaning = false;
                            }
                            else {
                                kettle._cleaning = true;
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Boilers_Cleaner_" + i.ToString());
                                kettle.worker = Game.Instance.enemies[x].employees[int.Parse(reader.ReadString())];
                                kettle.worker.cur_boiler = kettle;
                            }
                            Game.Instance.enemies[x].boilers.Add(kettle);
                        }
                    }
                }

                // Player cars under "Cars", owned by companies[0]. Cargo keys put the car index
                // before the beer index (Player_Cars_Cargo_Sort_1_0 is car 1, beer 0), the
                // opposite of pub sale keys. Each cargo beer tests its own note key.
                reader.ReadToFollowing("Player_Cars_Num");
                int cars = int.Parse(reader.ReadString());
                if (cars > 0) {
                    for (int i = 0; i < cars; i++) {
                        Car car = Instantiate(Game.Instance.carPrefab, GameObject.Find("Cars").transform).GetComponent<Car>();
                        car.chief = Game.Instance.companies[0];
                        reader.ReadToFollowing("Player_Cars_Cargo_Num_" + i.ToString());
                        int carbeer = int.Parse(reader.ReadString());
                        if (carbeer > 0) {
                            for (int j = 0; j < carbeer; j++) {
                                Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                                reader.ReadToFollowing("Player_Cars_Cargo_Sort_" + i.ToString() + "_" + j.ToString());
                                beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                                reader.ReadToFollowing("Player_Cars_Cargo_Pints_" + i.ToString() + "_" + j.ToString());
                                beer.pints = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Cars_Cargo_Qual_" + i.ToString() + "_" + j.ToString());
                                beer.quality = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Cars_Cargo_Alco_" + i.ToString() + "_" + j.ToString());
                                beer.beer_alcohol = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Cars_Cargo_Sweet_" + i.ToString() + "_" + j.ToString());
                                beer.beer_sweetness = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Cars_Cargo_Crea_" + i.ToString() + "_" + j.ToString());
                                beer.beer_creativity = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Cars_Cargo_Srok_" + i.ToString() + "_" + j.ToString());
                                beer.current_srok = int.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Cars_Cargo_Price_" + i.ToString() + "_" + j.ToString());
                                beer.current_price = float.Parse(reader.ReadString());
                                reader.ReadToFollowing("Player_Cars_Cargo_Name_" + i.ToString() + "_" + j.ToString());
                                beer.beer_name = reader.ReadString();
                                if (save.SelectSingleNode("SaveData/Player_Cars_Cargo_Note_" + i.ToString() + "_" + j.ToString()) == null) {
                                    if (Game.Instance._russian) beer.beer_note = "Для заметок";
                                    else if (Game.Instance._english || Game.Instance._french) beer.beer_note = "Note";
                                    else if (Game.Instance._german) beer.beer_note = "Notiz";
                                    else if (Game.Instance._spanish) beer.beer_note = "Nota";
                                } else {
                                    reader.ReadToFollowing("Player_Cars_Cargo_Note_" + i.ToString() + "_" + j.ToString());
                                    beer.beer_note = reader.ReadString();
                                }
                                beer.author = Game.Instance.companies[0];
                                car.cargo.Add(beer);
                            }
                        }
                        // A transporting car resolves its destination in player.pubs and its
                        // driver in player.employees. Each cargo beer is also added to the
                        // destination's beer_trans, so the same Beer objects sit in both lists. A
                        // car that is not transporting keeps its cargo, with no destination or
                        // driver.
                        reader.ReadToFollowing("Player_Cars_Transporting_" + i.ToString());
                        if (reader.ReadString() == "0") {
                            car.destination_pub = null;
                            car.driver = null;
                        } else {
                            reader.ReadToFollowing("Player_Cars_Pub_" + i.ToString());
                            car.destination_pub = Game.Instance.player.pubs[int.Parse(reader.ReadString())];

                            foreach (Beer beer in car.cargo) {
                                car.destination_pub.beer_trans.Add(beer);
                            }

                            reader.ReadToFollowing("Player_Cars_Driver_" + i.ToString());
                            car.driver = Game.Instance.player.employees[int.Parse(reader.ReadString())];
                            // The driver's cur_car points back at this car.
                            car.driver.cur_car = car;
                        }
                        // Saved order is kept; message car references index into player.cars.
                        Game.Instance.player.cars.Add(car);
                    }
                }
                // Rival cars mirror the player layout with Enemy_<x>_ prefixes; destinations index
                // enemies[x].pubs and drivers enemies[x].employees.
                for (int x = 0; x < 6; x++) {
                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Num");
                    int cars2 = int.Parse(reader.ReadString());
                    if (cars2 > 0) {
                        for (int i = 0; i < cars2; i++) {
                            Car car = Instantiate(Game.Instance.carPrefab, GameObject.Find("Cars").transform).GetComponent<Car>();
                            car.chief = Game.Instance.companies[x + 1];
                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Num_" + i.ToString());
                            int carbeer = int.Parse(reader.ReadString());
                            if (carbeer > 0) {
                                for (int j = 0; j < carbeer; j++) {
                                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Sort_" + i.ToString() + "_" + j.ToString());
                                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Pints_" + i.ToString() + "_" + j.ToString());
                                    beer.pints = int.Parse(reader.ReadString());
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Qual_" + i.ToString() + "_" + j.ToString());
                                    beer.quality = int.Parse(reader.ReadString());
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Alco_" + i.ToString() + "_" + j.ToString());
                                    beer.beer_alcohol = int.Parse(reader.ReadString());
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Sweet_" + i.ToString() + "_" + j.ToString());
                                    beer.beer_sweetness = int.Parse(reader.ReadString());
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Crea_" + i.ToString() + "_" + j.ToString());
                                    beer.beer_creativity = int.Parse(reader.ReadString());
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Srok_" + i.ToString() + "_" + j.ToString());
                                    beer.current_srok = int.Parse(reader.ReadString());
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Price_" + i.ToString() + "_" + j.ToString());
                                    beer.current_price = float.Parse(reader.ReadString());
                                    reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Cargo_Name_" + i.ToString() + "_" + j.ToString());
                                    beer.beer_name = reader.ReadString();
                                    beer.author = Game.Instance.companies[x + 1];
                                    beer.beer_note = string.Empty;
                                    car.cargo.Add(beer);
                                }
                            }

                            reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Transporting_" + i.ToString());
                            if (reader.ReadString() == "0") {
                                car.destination_pub = null;
                                car.driver = null;
                            } else {
                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Pub_" + i.ToString());
                                car.destination_pub = Game.Instance.enemies[x].pubs[int.Parse(reader.ReadString())];

                                // As for the player, cargo objects are shared with the destination
                                // pub's beer_trans list.
                                foreach (Beer beer in car.cargo) {
                                    car.destination_pub.beer_trans.Add(beer);
                                }

                                reader.ReadToFollowing("Enemy_" + x.ToString() + "_Cars_Driver_" + i.ToString());
                                car.driver = Game.Instance.enemies[x].employees[int.Parse(reader.ReadString())];
                                car.driver.cur_car = car;
                            }
                            Game.Instance.enemies[x].cars.Add(car);
                        }
                    }
                }

                // Win_Nomin is stored on the player as an integer.
                reader.ReadToFollowing("Win_Nomin");
                Game.Instance.player.win_nomin = int.Parse(reader.ReadString());

                // Five optional festival entries for the player. Each is a flag where "0" leaves
                // the slot null; otherwise nine fields follow, whose keys carry no index. The
                // author is always the player's company and the note is empty.
                reader.ReadToFollowing("_Player_Fest_Bitter_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.player.fest_bitter_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Player_Fest_Bitter_Sort");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Player_Fest_Bitter_Pints");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Bitter_Qual");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Bitter_Alco");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Bitter_Sweet");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Bitter_Crea");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Bitter_Srok");
                    beer.current_srok = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Bitter_Price");
                    beer.current_price = float.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Bitter_Name");
                    beer.beer_name = reader.ReadString();
                    beer.author = Game.Instance.companies[0];
                    beer.beer_note = string.Empty;
                    Game.Instance.player.fest_bitter_beer = beer;
                }

                // The creativity festival entry has the same layout.
                reader.ReadToFollowing("_Player_Fest_Crea_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.player.fest_crea_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Player_Fest_Crea_Sort");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Player_Fest_Crea_Pints");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Crea_Qual");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Crea_Alco");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Crea_Sweet");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Crea_Crea");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Crea_Srok");
                    beer.current_srok = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Crea_Price");
                    beer.current_price = float.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Crea_Name");
                    beer.beer_name = reader.ReadString();
                    beer.author = Game.Instance.companies[0];
                    beer.beer_note = string.Empty;
                    Game.Instance.player.fest_crea_beer = beer;
                }

                // The light festival entry has the same layout.
                reader.ReadToFollowing("_Player_Fest_Light_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.player.fest_light_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Player_Fest_Light_Sort");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Player_Fest_Light_Pints");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Light_Qual");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Light_Alco");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Light_Sweet");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Light_Crea");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Light_Srok");
                    beer.current_srok = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Light_Price");
                    beer.current_price = float.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Light_Name");
                    beer.beer_name = reader.ReadString();
                    beer.author = Game.Instance.companies[0];
                    beer.beer_note = string.Empty;
                    Game.Instance.player.fest_light_beer = beer;
                }

                // The strong festival entry has the same layout.
                reader.ReadToFollowing("_Player_Fest_Strong_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.player.fest_strong_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Player_Fest_Strong_Sort");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Player_Fest_Strong_Pints");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Strong_Qual");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Strong_Alco");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Strong_Sweet");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Strong_Crea");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Strong_Srok");
                    beer.current_srok = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Strong_Price");
                    beer.current_price = float.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Strong_Name");
                    beer.beer_name = reader.ReadString();
                    beer.author = Game.Instance.companies[0];
                    beer.beer_note = string.Empty;
                    Game.Instance.player.fest_strong_beer = beer;
                }
                // The sweet festival entry is the last of the five.
                reader.ReadToFollowing("_Player_Fest_Sweet_Beer");
                if (reader.ReadString() == "0") {
                    Game.Instance.player.fest_sweet_beer = null;
                } else {
                    Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
                    reader.ReadToFollowing("Player_Fest_Sweet_Sort");
                    beer.sort = Game.Instance.sorts[int.Parse(reader.ReadString())];
                    reader.ReadToFollowing("Player_Fest_Sweet_Pints");
                    beer.pints = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Sweet_Qual");
                    beer.quality = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Sweet_Alco");
                    beer.beer_alcohol = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Sweet_Sweet");
                    beer.beer_sweetness = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Sweet_Crea");
                    beer.beer_creativity = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Sweet_Srok");
                    beer.current_srok = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Sweet_Price");
                    beer.current_price = float.Parse(reader.ReadString());
                    reader.ReadToFollowing("Player_Fest_Sweet_Name");
                    beer.beer_name = reader.ReadString();
                    beer.beer_note = string.Empty;
                    beer.author = Game.Instance.companies[0];
                    Game.Instance.player.fest_sweet_beer = beer;
                }

                // Player economy statistics in eight blocks: current and previous day, week and
                // month, then current chapter and all time. Each block reads five produce counts
                // and a float quality, five sell counts and a quality, six income floats, ten cost
                // floats and the Itog float. That makes 29 values per block, 232 in total, all in
                // fixed order.
                reader.ReadToFollowing("Player_CDProduceSwill");
                Game.Instance.player.cur_day_produce_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDProduceCheap");
                Game.Instance.player.cur_day_produce_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDProduceSelected");
                Game.Instance.player.cur_day_produce_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDProduceElite");
                Game.Instance.player.cur_day_produce_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDProduceExclusive");
                Game.Instance.player.cur_day_produce_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDProduceQual");
                Game.Instance.player.cur_day_produce_qual = float.Parse(reader.ReadString());
                // Sell counts use the same five tiers as the produce counts, again followed by a
                // float quality.
                reader.ReadToFollowing("Player_CDSellSwill");
                Game.Instance.player.cur_day_sell_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDSellCheap");
                Game.Instance.player.cur_day_sell_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDSellSelected");
                Game.Instance.player.cur_day_sell_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDSellElite");
                Game.Instance.player.cur_day_sell_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDSellExclusive");
                Game.Instance.player.cur_day_sell_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDSellQual");
                Game.Instance.player.cur_day_sell_qual = float.Parse(reader.ReadString());

                // Income has six floats: the five tiers plus Other.
                reader.ReadToFollowing("Player_CDIncomeSwill");
                Game.Instance.player.cur_day_income_swill = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDIncomeCheap");
                Game.Instance.player.cur_day_income_cheap = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDIncomeSelected");
                Game.Instance.player.cur_day_income_selected = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDIncomeElite");
                Game.Instance.player.cur_day_income_elite = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDIncomeExclusive");
                Game.Instance.player.cur_day_income_exclusive = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDIncomeOther");
                Game.Instance.player.cur_day_income_other = float.Parse(reader.ReadString());

                // Costs are ten floats, ending with Other.
                reader.ReadToFollowing("Player_CDCostRaw");
                Game.Instance.player.cur_day_cost_raw = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDCostStaff");
                Game.Instance.player.cur_day_cost_staff = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDCostUpgrades");
                Game.Instance.player.cur_day_cost_upgrades = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDCostPubs");
                Game.Instance.player.cur_day_cost_pubs = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDCostEmployees");
                Game.Instance.player.cur_day_cost_employees = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDCostCars");
                Game.Instance.player.cur_day_cost_cars = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDCostEnergy");
                Game.Instance.player.cur_day_cost_energy = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDCostAgents");
                Game.Instance.player.cur_day_cost_agents = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDCostTaxes");
                Game.Instance.player.cur_day_cost_taxes = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CDCostOther");
                Game.Instance.player.cur_day_cost_other = float.Parse(reader.ReadString());

                // Itog closes the current-day block.
                reader.ReadToFollowing("Player_CDItog");
                Game.Instance.player.cur_day_itog = float.Parse(reader.ReadString());








                // The previous-day block, with OD keys.
                reader.ReadToFollowing("Player_ODProduceSwill");
                Game.Instance.player.old_day_produce_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODProduceCheap");
                Game.Instance.player.old_day_produce_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODProduceSelected");
                Game.Instance.player.old_day_produce_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODProduceElite");
                Game.Instance.player.old_day_produce_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODProduceExclusive");
                Game.Instance.player.old_day_produce_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODProduceQual");
                Game.Instance.player.old_day_produce_qual = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODSellSwill");
                Game.Instance.player.old_day_sell_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODSellCheap");
                Game.Instance.player.old_day_sell_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODSellSelected");
                Game.Instance.player.old_day_sell_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODSellElite");
                Game.Instance.player.old_day_sell_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODSellExclusive");
                Game.Instance.player.old_day_sell_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODSellQual");
                Game.Instance.player.old_day_sell_qual = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_ODIncomeSwill");
                Game.Instance.player.old_day_income_swill = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODIncomeCheap");
                Game.Instance.player.old_day_income_cheap = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODIncomeSelected");
                Game.Instance.player.old_day_income_selected = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODIncomeElite");
                Game.Instance.player.old_day_income_elite = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODIncomeExclusive");
                Game.Instance.player.old_day_income_exclusive = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODIncomeOther");
                Game.Instance.player.old_day_income_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_ODCostRaw");
                Game.Instance.player.old_day_cost_raw = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODCostStaff");
                Game.Instance.player.old_day_cost_staff = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODCostUpgrades");
                Game.Instance.player.old_day_cost_upgrades = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODCostPubs");
                Game.Instance.player.old_day_cost_pubs = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODCostEmployees");
                Game.Instance.player.old_day_cost_employees = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODCostCars");
                Game.Instance.player.old_day_cost_cars = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODCostEnergy");
                Game.Instance.player.old_day_cost_energy = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODCostAgents");
                Game.Instance.player.old_day_cost_agents = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODCostTaxes");
                Game.Instance.player.old_day_cost_taxes = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ODCostOther");
                Game.Instance.player.old_day_cost_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_ODItog");
                Game.Instance.player.old_day_itog = float.Parse(reader.ReadString());







                // The current-week block, with CW keys.
                reader.ReadToFollowing("Player_CWProduceSwill");
                Game.Instance.player.cur_week_produce_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWProduceCheap");
                Game.Instance.player.cur_week_produce_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWProduceSelected");
                Game.Instance.player.cur_week_produce_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWProduceElite");
                Game.Instance.player.cur_week_produce_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWProduceExclusive");
                Game.Instance.player.cur_week_produce_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWProduceQual");
                Game.Instance.player.cur_week_produce_qual = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWSellSwill");
                Game.Instance.player.cur_week_sell_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWSellCheap");
                Game.Instance.player.cur_week_sell_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWSellSelected");
                Game.Instance.player.cur_week_sell_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWSellElite");
                Game.Instance.player.cur_week_sell_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWSellExclusive");
                Game.Instance.player.cur_week_sell_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWSellQual");
                Game.Instance.player.cur_week_sell_qual = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_CWIncomeSwill");
                Game.Instance.player.cur_week_income_swill = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWIncomeCheap");
                Game.Instance.player.cur_week_income_cheap = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWIncomeSelected");
                Game.Instance.player.cur_week_income_selected = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWIncomeElite");
                Game.Instance.player.cur_week_income_elite = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWIncomeExclusive");
                Game.Instance.player.cur_week_income_exclusive = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWIncomeOther");
                Game.Instance.player.cur_week_income_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_CWCostRaw");
                Game.Instance.player.cur_week_cost_raw = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWCostStaff");
                Game.Instance.player.cur_week_cost_staff = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWCostUpgrades");
                Game.Instance.player.cur_week_cost_upgrades = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWCostPubs");
                Game.Instance.player.cur_week_cost_pubs = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWCostEmployees");
                Game.Instance.player.cur_week_cost_employees = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWCostCars");
                Game.Instance.player.cur_week_cost_cars = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWCostEnergy");
                Game.Instance.player.cur_week_cost_energy = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWCostAgents");
                Game.Instance.player.cur_week_cost_agents = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWCostTaxes");
                Game.Instance.player.cur_week_cost_taxes = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CWCostOther");
                Game.Instance.player.cur_week_cost_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_CWItog");
                Game.Instance.player.cur_week_itog = float.Parse(reader.ReadString());





                // The previous-week block, with OW keys.
                reader.ReadToFollowing("Player_OWProduceSwill");
                Game.Instance.player.old_week_produce_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWProduceCheap");
                Game.Instance.player.old_week_produce_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWProduceSelected");
                Game.Instance.player.old_week_produce_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWProduceElite");
                Game.Instance.player.old_week_produce_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWProduceExclusive");
                Game.Instance.player.old_week_produce_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWProduceQual");
                Game.Instance.player.old_week_produce_qual = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWSellSwill");
                Game.Instance.player.old_week_sell_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWSellCheap");
                Game.Instance.player.old_week_sell_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWSellSelected");
                Game.Instance.player.old_week_sell_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWSellElite");
                Game.Instance.player.old_week_sell_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWSellExclusive");
                Game.Instance.player.old_week_sell_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWSellQual");
                Game.Instance.player.old_week_sell_qual = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_OWIncomeSwill");
                Game.Instance.player.old_week_income_swill = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWIncomeCheap");
                Game.Instance.player.old_week_income_cheap = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWIncomeSelected");
                Game.Instance.player.old_week_income_selected = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWIncomeElite");
                Game.Instance.player.old_week_income_elite = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWIncomeExclusive");
                Game.Instance.player.old_week_income_exclusive = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWIncomeOther");
                Game.Instance.player.old_week_income_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_OWCostRaw");
                Game.Instance.player.old_week_cost_raw = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWCostStaff");
                Game.Instance.player.old_week_cost_staff = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWCostUpgrades");
                Game.Instance.player.old_week_cost_upgrades = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWCostPubs");
                Game.Instance.player.old_week_cost_pubs = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWCostEmployees");
                Game.Instance.player.old_week_cost_employees = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWCostCars");
                Game.Instance.player.old_week_cost_cars = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWCostEnergy");
                Game.Instance.player.old_week_cost_energy = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWCostAgents");
                Game.Instance.player.old_week_cost_agents = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWCostTaxes");
                Game.Instance.player.old_week_cost_taxes = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OWCostOther");
                Game.Instance.player.old_week_cost_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_OWItog");
                Game.Instance.player.old_week_itog = float.Parse(reader.ReadString());






                // The current-month block, with CM keys.
                reader.ReadToFollowing("Player_CMProduceSwill");
                Game.Instance.player.cur_month_produce_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMProduceCheap");
                Game.Instance.player.cur_month_produce_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMProduceSelected");
                Game.Instance.player.cur_month_produce_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMProduceElite");
                Game.Instance.player.cur_month_produce_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMProduceExclusive");
                Game.Instance.player.cur_month_produce_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMProduceQual");
                Game.Instance.player.cur_month_produce_qual = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMSellSwill");
                Game.Instance.player.cur_month_sell_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMSellCheap");
                Game.Instance.player.cur_month_sell_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMSellSelected");
                Game.Instance.player.cur_month_sell_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMSellElite");
                Game.Instance.player.cur_month_sell_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMSellExclusive");
                Game.Instance.player.cur_month_sell_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMSellQual");
                Game.Instance.player.cur_month_sell_qual = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_CMIncomeSwill");
                Game.Instance.player.cur_month_income_swill = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMIncomeCheap");
                Game.Instance.player.cur_month_income_cheap = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMIncomeSelected");
                Game.Instance.player.cur_month_income_selected = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMIncomeElite");
                Game.Instance.player.cur_month_income_elite = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMIncomeExclusive");
                Game.Instance.player.cur_month_income_exclusive = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMIncomeOther");
                Game.Instance.player.cur_month_income_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_CMCostRaw");
                Game.Instance.player.cur_month_cost_raw = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMCostStaff");
                Game.Instance.player.cur_month_cost_staff = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMCostUpgrades");
                Game.Instance.player.cur_month_cost_upgrades = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMCostPubs");
                Game.Instance.player.cur_month_cost_pubs = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMCostEmployees");
                Game.Instance.player.cur_month_cost_employees = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMCostCars");
                Game.Instance.player.cur_month_cost_cars = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMCostEnergy");
                Game.Instance.player.cur_month_cost_energy = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMCostAgents");
                Game.Instance.player.cur_month_cost_agents = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMCostTaxes");
                Game.Instance.player.cur_month_cost_taxes = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CMCostOther");
                Game.Instance.player.cur_month_cost_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_CMItog");
                Game.Instance.player.cur_month_itog = float.Parse(reader.ReadString());





                // The previous-month block, with OM keys.
                reader.ReadToFollowing("Player_OMProduceSwill");
                Game.Instance.player.old_month_produce_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMProduceCheap");
                Game.Instance.player.old_month_produce_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMProduceSelected");
                Game.Instance.player.old_month_produce_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMProduceElite");
                Game.Instance.player.old_month_produce_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMProduceExclusive");
                Game.Instance.player.old_month_produce_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMProduceQual");
                Game.Instance.player.old_month_produce_qual = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMSellSwill");
                Game.Instance.player.old_month_sell_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMSellCheap");
                Game.Instance.player.old_month_sell_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMSellSelected");
                Game.Instance.player.old_month_sell_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMSellElite");
                Game.Instance.player.old_month_sell_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMSellExclusive");
                Game.Instance.player.old_month_sell_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMSellQual");
                Game.Instance.player.old_month_sell_qual = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_OMIncomeSwill");
                Game.Instance.player.old_month_income_swill = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMIncomeCheap");
                Game.Instance.player.old_month_income_cheap = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMIncomeSelected");
                Game.Instance.player.old_month_income_selected = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMIncomeElite");
                Game.Instance.player.old_month_income_elite = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMIncomeExclusive");
                Game.Instance.player.old_month_income_exclusive = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMIncomeOther");
                Game.Instance.player.old_month_income_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_OMCostRaw");
                Game.Instance.player.old_month_cost_raw = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMCostStaff");
                Game.Instance.player.old_month_cost_staff = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMCostUpgrades");
                Game.Instance.player.old_month_cost_upgrades = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMCostPubs");
                Game.Instance.player.old_month_cost_pubs = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMCostEmployees");
                Game.Instance.player.old_month_cost_employees = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMCostCars");
                Game.Instance.player.old_month_cost_cars = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMCostEnergy");
                Game.Instance.player.old_month_cost_energy = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMCostAgents");
                Game.Instance.player.old_month_cost_agents = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMCostTaxes");
                Game.Instance.player.old_month_cost_taxes = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_OMCostOther");
                Game.Instance.player.old_month_cost_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_OMItog");
                Game.Instance.player.old_month_itog = float.Parse(reader.ReadString());




                // The current-chapter block, with CC keys.
                reader.ReadToFollowing("Player_CCProduceSwill");
                Game.Instance.player.cur_chapter_produce_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCProduceCheap");
                Game.Instance.player.cur_chapter_produce_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCProduceSelected");
                Game.Instance.player.cur_chapter_produce_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCProduceElite");
                Game.Instance.player.cur_chapter_produce_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCProduceExclusive");
                Game.Instance.player.cur_chapter_produce_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCProduceQual");
                Game.Instance.player.cur_chapter_produce_qual = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCSellSwill");
                Game.Instance.player.cur_chapter_sell_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCSellCheap");
                Game.Instance.player.cur_chapter_sell_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCSellSelected");
                Game.Instance.player.cur_chapter_sell_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCSellElite");
                Game.Instance.player.cur_chapter_sell_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCSellExclusive");
                Game.Instance.player.cur_chapter_sell_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCSellQual");
                Game.Instance.player.cur_chapter_sell_qual = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_CCIncomeSwill");
                Game.Instance.player.cur_chapter_income_swill = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCIncomeCheap");
                Game.Instance.player.cur_chapter_income_cheap = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCIncomeSelected");
                Game.Instance.player.cur_chapter_income_selected = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCIncomeElite");
                Game.Instance.player.cur_chapter_income_elite = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCIncomeExclusive");
                Game.Instance.player.cur_chapter_income_exclusive = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCIncomeOther");
                Game.Instance.player.cur_chapter_income_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_CCCostRaw");
                Game.Instance.player.cur_chapter_cost_raw = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCCostStaff");
                Game.Instance.player.cur_chapter_cost_staff = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCCostUpgrades");
                Game.Instance.player.cur_chapter_cost_upgrades = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCCostPubs");
                Game.Instance.player.cur_chapter_cost_pubs = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCCostEmployees");
                Game.Instance.player.cur_chapter_cost_employees = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCCostCars");
                Game.Instance.player.cur_chapter_cost_cars = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCCostEnergy");
                Game.Instance.player.cur_chapter_cost_energy = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCCostAgents");
                Game.Instance.player.cur_chapter_cost_agents = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCCostTaxes");
                Game.Instance.player.cur_chapter_cost_taxes = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_CCCostOther");
                Game.Instance.player.cur_chapter_cost_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_CCItog");
                Game.Instance.player.cur_chapter_itog = float.Parse(reader.ReadString());





                // The all-time block, with AT keys, ends the statistics.
                reader.ReadToFollowing("Player_ATProduceSwill");
                Game.Instance.player.all_time_produce_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATProduceCheap");
                Game.Instance.player.all_time_produce_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATProduceSelected");
                Game.Instance.player.all_time_produce_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATProduceElite");
                Game.Instance.player.all_time_produce_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATProduceExclusive");
                Game.Instance.player.all_time_produce_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATProduceQual");
                Game.Instance.player.all_time_produce_qual = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATSellSwill");
                Game.Instance.player.all_time_sell_swill = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATSellCheap");
                Game.Instance.player.all_time_sell_cheap = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATSellSelected");
                Game.Instance.player.all_time_sell_selected = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATSellElite");
                Game.Instance.player.all_time_sell_elite = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATSellExclusive");
                Game.Instance.player.all_time_sell_exclusive = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATSellQual");
                Game.Instance.player.all_time_sell_qual = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_ATIncomeSwill");
                Game.Instance.player.all_time_income_swill = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATIncomeCheap");
                Game.Instance.player.all_time_income_cheap = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATIncomeSelected");
                Game.Instance.player.all_time_income_selected = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATIncomeElite");
                Game.Instance.player.all_time_income_elite = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATIncomeExclusive");
                Game.Instance.player.all_time_income_exclusive = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATIncomeOther");
                Game.Instance.player.all_time_income_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_ATCostRaw");
                Game.Instance.player.all_time_cost_raw = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATCostStaff");
                Game.Instance.player.all_time_cost_staff = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATCostUpgrades");
                Game.Instance.player.all_time_cost_upgrades = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATCostPubs");
                Game.Instance.player.all_time_cost_pubs = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATCostEmployees");
                Game.Instance.player.all_time_cost_employees = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATCostCars");
                Game.Instance.player.all_time_cost_cars = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATCostEnergy");
                Game.Instance.player.all_time_cost_energy = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATCostAgents");
                Game.Instance.player.all_time_cost_agents = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATCostTaxes");
                Game.Instance.player.all_time_cost_taxes = float.Parse(reader.ReadString());
                reader.ReadToFollowing("Player_ATCostOther");
                Game.Instance.player.all_time_cost_other = float.Parse(reader.ReadString());

                reader.ReadToFollowing("Player_ATItog");
                Game.Instance.player.all_time_itog = float.Parse(reader.ReadString());

                // Raw material stocks. Malt and additive slots take malttypes[m + 1] and
                // additypes[m + 1], so index 0 of those tables is skipped: player.malt[0] takes
                // malttypes[1]. Hop and yeast start at index 0. Each slot then receives its saved
                // num and price.
                for (int m = 0; m < 5; m++) {
                    Game.Instance.player.malt[m] = Game.Instance.malttypes[m + 1];
                    reader.ReadToFollowing("Player_Malt_" + m.ToString());
                    Game.Instance.player.malt[m].num = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Malt_Price_" + m.ToString());
                    Game.Instance.player.malt[m].malt_price = float.Parse(reader.ReadString());
                }
                for (int m = 0; m < 3; m++) {
                    Game.Instance.player.hop[m] = Game.Instance.hoptypes[m];
                    reader.ReadToFollowing("Player_Hop_" + m.ToString());
                    Game.Instance.player.hop[m].num = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Hop_Price_" + m.ToString());
                    Game.Instance.player.hop[m].hop_price = float.Parse(reader.ReadString());
                }
                for (int m = 0; m < 3; m++) {
                    Game.Instance.player.yeast[m] = Game.Instance.yeasttypes[m];
                    reader.ReadToFollowing("Player_Yeast_" + m.ToString());
                    Game.Instance.player.yeast[m].num = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Yeast_Price_" + m.ToString());
                    Game.Instance.player.yeast[m].yeast_price = float.Parse(reader.ReadString());
                }
                for (int m = 0; m < 3; m++) {
                    Game.Instance.player.addis[m] = Game.Instance.additypes[m + 1];
                    reader.ReadToFollowing("Player_Addis_" + m.ToString());
                    Game.Instance.player.addis[m].num = int.Parse(reader.ReadString());
                    reader.ReadToFollowing("Addis_Price_" + m.ToString());
                    Game.Instance.player.addis[m].addi_price = float.Parse(reader.ReadString());
                }
                // Four skills: each slot takes Game.Instance.skills[k] and then its saved
                // current_level.
                for (int k = 0; k < 4; k++) {
                    Game.Instance.player.skills[k] = Game.Instance.skills[k];
                    reader.ReadToFollowing("Player_Skills_" + k.ToString());
                    Game.Instance.player.skills[k].current_level = int.Parse(reader.ReadString());
                }
                // Twelve customer-type drink tables with 70 entries each, keyed
                // <Type>_Drink_<slot>.
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Students_Drink_" + k.ToString());
                    Game.Instance.students_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Hipsters_Drink_" + k.ToString());
                    Game.Instance.hipsters_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Clubbers_Drink_" + k.ToString());
                    Game.Instance.clubbers_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Women_Drink_" + k.ToString());
                    Game.Instance.women_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Workers_Drink_" + k.ToString());
                    Game.Instance.workers_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Officers_Drink_" + k.ToString());
                    Game.Instance.officers_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Fans_Drink_" + k.ToString());
                    Game.Instance.fans_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Vips_Drink_" + k.ToString());
                    Game.Instance.vips_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Alcoholics_Drink_" + k.ToString());
                    Game.Instance.alcoholics_drink[k] = int.Parse(reader.ReadString());
                }
                // The Europeans, Americans and Asians keys feed spilburgers_drink,
                // maylanders_drink and haimyners_drink; key names and field names differ only for
                // these three.
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Europeans_Drink_" + k.ToString());
                    Game.Instance.spilburgers_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Americans_Drink_" + k.ToString());
                    Game.Instance.maylanders_drink[k] = int.Parse(reader.ReadString());
                }
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("Asians_Drink_" + k.ToString());
                    Game.Instance.haimyners_drink[k] = int.Parse(reader.ReadString());
                }

                // Preferred sorts per customer type: a count, then indices into
                // Game.Instance.sorts, appended with Add rather than replacing the lists.
                reader.ReadToFollowing("Students_Prefs_Num");
                int prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Students_Prefs_" + i.ToString());
                        Game.Instance.students_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Hipsters_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Hipsters_Prefs_" + i.ToString());
                        Game.Instance.hipsters_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Clubbers_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Clubbers_Prefs_" + i.ToString());
                        Game.Instance.clubbers_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Women_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Women_Prefs_" + i.ToString());
                        Game.Instance.women_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Workers_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Workers_Prefs_" + i.ToString());
                        Game.Instance.workers_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Officers_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Officers_Prefs_" + i.ToString());
                        Game.Instance.officers_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Fans_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Fans_Prefs_" + i.ToString());
                        Game.Instance.fans_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Vips_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Vips_Prefs_" + i.ToString());
                        Game.Instance.vips_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Alcoholics_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Alcoholics_Prefs_" + i.ToString());
                        Game.Instance.alcoholics_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                // As with the drink tables, Europeans, Americans and Asians fill
                // spilburgers_prefs, maylanders_prefs and haimyners_prefs.
                reader.ReadToFollowing("Europeans_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Europeans_Prefs_" + i.ToString());
                        Game.Instance.spilburgers_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Americans_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Americans_Prefs_" + i.ToString());
                        Game.Instance.maylanders_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }
                reader.ReadToFollowing("Asians_Prefs_Num");
                prefs_num = int.Parse(reader.ReadString());
                if (prefs_num > 0) {
                    for (int i = 0; i < prefs_num; i++) {
                        reader.ReadToFollowing("Asians_Prefs_" + i.ToString());
                        Game.Instance.haimyners_prefs.Add(Game.Instance.sorts[int.Parse(reader.ReadString())]);
                    }
                }

                // The dead flags for the player and each rival use the "0"-means-false rule.
                reader.ReadToFollowing("_Player_Dead");
                if (reader.ReadString() == "0") {
                    Game.Instance.player._dead = false;
                } else {
                    Game.Instance.player._dead = true;
                }
                // Every rival's _dead is assigned here from _Enemy_<x>_Dead.
                for (int x = 0; x < 6; x++) {
                    reader.ReadToFollowing("_Enemy_" + x.ToString() + "_Dead");
                    if (reader.ReadString() == "0") {
                        Game.Instance.enemies[x]._dead = false;
                    } else {
                        Game.Instance.enemies[x]._dead = true;
                    }
                }

                // Task progress: cur_task, then completion flags for tasks 0 to 10. Tasks 2, 3, 4,
                // 6 and 9 drive the post-load step that reopens sorts and shows or hides map
                // layers.
                reader.ReadToFollowing("Cur_Task");
                Game.Instance.tasksSystem.cur_task = int.Parse(reader.ReadString());
                for (int k = 0; k < 11; k++) {
                    reader.ReadToFollowing("_Task_" + k.ToString() + "_Complete");
                    if (reader.ReadString() == "0") {
                        Game.Instance.tasksSystem.task_comlete[k] = false;
                    } else {
                        Game.Instance.tasksSystem.task_comlete[k] = true;
                    }
                }
                // 125 tutorial flags, keyed _Tutorial_<k>.
                for (int k = 0; k < 125; k++) {
                    reader.ReadToFollowing("_Tutorial_" + k.ToString());
                    if (reader.ReadString() == "0") {
                        Game.Instance.tutorialSystem._info[k] = false;
                    } else {
                        Game.Instance.tutorialSystem._info[k] = true;
                    }
                }
                // Whether the tutorial is active; CheckInfotips after loading runs only when this
                // is true.
                reader.ReadToFollowing("_Active_Tutorial");
                if (reader.ReadString() == "0") {
                    Game.Instance.tutorialSystem._tutorial = false;
                } else {
                    Game.Instance.tutorialSystem._tutorial = true;
                }

                // FT_Income is a float; GosPints8 and GosPints10 are integers.
                reader.ReadToFollowing("FT_Income");
                Game.Instance.player.ft_income = float.Parse(reader.ReadString());
                reader.ReadToFollowing("GosPints8");
                Game.Instance.player.gospints8 = int.Parse(reader.ReadString());
                reader.ReadToFollowing("GosPints10");
                Game.Instance.player.gospints10 = int.Parse(reader.ReadString());

                // Four start flags, each using the "0" rule.
                reader.ReadToFollowing("_Start_Small_Events");
                if (reader.ReadString() == "0") {
                    Game.Instance._start_small_events = false;
                } else {
                    Game.Instance._start_small_events = true;
                }
                reader.ReadToFollowing("_Start_Big_Events");
                if (reader.ReadString() == "0") {
                    Game.Instance._start_big_events = false;
                } else {
                    Game.Instance._start_big_events = true;
                }
                reader.ReadToFollowing("_Start_Zakazes");
                if (reader.ReadString() == "0") {
                    Game.Instance._start_zakazes = false;
                } else {
                    Game.Instance._start_zakazes = true;
                }
                reader.ReadToFollowing("_Start_Trends");
                if (reader.ReadString() == "0") {
                    Game.Instance._start_trends = false;
                } else {
                    Game.Instance._start_trends = true;
                }

                // Three counters and two colour indices, stored as plain integers and not resolved
                // into colour objects here.
                reader.ReadToFollowing("Taxes_Counter");
                Game.Instance.taxes_counter = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Prices_Counter");
                Game.Instance.prices_counter = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Colors_Counter");
                Game.Instance.colors_counter = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Ind_Color1");
                Game.Instance.ind_color1 = int.Parse(reader.ReadString());
                reader.ReadToFollowing("Ind_Color2");
                Game.Instance.ind_color2 = int.Parse(reader.ReadString());

                // Saved names are appended to Game.Instance.namelist in order.
                reader.ReadToFollowing("List_Name_Num");
                int name_num = int.Parse(reader.ReadString());
                if (name_num > 0) {
                    for (int i = 0; i < name_num; i++) {
                        reader.ReadToFollowing("List_Name_" + i.ToString());
                        Game.Instance.namelist.Add(reader.ReadString());
                    }
                }

                // Active messages under "Messages". Each refers to loaded objects by index, with
                // -1 meaning none: district into districts, car into player.cars, rival company
                // into companies and two colours into colors. Cars loaded above, so a _Car of 0
                // points at the player's first car.
                reader.ReadToFollowing("Messages_Num");
                int mess_num = int.Parse(reader.ReadString());
                if (mess_num > 0) {
                    for (int i = 0; i < mess_num; i++) {
                        Message message = Instantiate(Game.Instance.messagePrefab, GameObject.Find("Messages").transform).GetComponent<Message>();
                        reader.ReadToFollowing("Message_Number_" + i.ToString());
                        message.message_number = int.Parse(reader.ReadString());
                        // Message keys join i directly and put it in the middle, for example
                        // Message_2_BeerName.
                        reader.ReadToFollowing("Message_" + i + "_BeerName");
                        message.beer_name = reader.ReadString();
                        reader.ReadToFollowing("Message_" + i + "_District");
                        int num_dis = int.Parse(reader.ReadString());
                        if (num_dis == -1) {
                            message.event_district = null;
                        } else {
                            message.event_district = Game.Instance.districts[num_dis];
                        }
                        reader.ReadToFollowing("Message_" + i + "_Car");
                        int num_car = int.Parse(reader.ReadString());
                        if (num_car == -1) {
                            message.car_spoil = null;
                        } else {
                            message.car_spoil = Game.Instance.player.cars[num_car];
                        }
                        reader.ReadToFollowing("Message_" + i + "_RivalCompany");
                        int num_riv = int.Parse(reader.ReadString());
                        if (num_riv == -1) {
                            message.rival_company = null;
                        } else {
                            message.rival_company = Game.Instance.companies[num_riv];
                        }
                        // Koef is a float; RawNum is an integer.
                        reader.ReadToFollowing("Message_" + i + "_Koef");
                        message.koef = float.Parse(reader.ReadString());
                        reader.ReadToFollowing("Message_" + i + "_RawNum");
                        message.raw_num = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Message_" + i + "_Color1");
                        int num_col1 = int.Parse(reader.ReadString());
                        if (num_col1 == -1) {
                            message.color1 = null;
                        } else {
                            message.color1 = Game.Instance.colors[num_col1];
                        }
                        reader.ReadToFollowing("Message_" + i + "_Color2");
                        int num_col2 = int.Parse(reader.ReadString());
                        if (num_col2 == -1) {
                            message.color2 = null;
                        } else {
                            message.color2 = Game.Instance.colors[num_col2];
                        }
                        // The event number and the date fields (day, week, month and time) are
                        // integers.
                        reader.ReadToFollowing("Message_" + i + "_EventNumber");
                        message.event_number = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Message_" + i + "_Day");
                        message.day = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Message_" + i + "_Week");
                        message.week = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Message_" + i + "_Month");
                        message.month = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Message_" + i + "_Time");
                        message.time = int.Parse(reader.ReadString());

                        Game.Instance.active_messages.Add(message);
                    }
                }

                // Zakaz objects are instantiated without a parent transform, unlike the other
                // rebuilt objects, and appended to Game.Instance.zakazes. Each carries pints,
                // quality, srok, two values each for alcohol, sweetness and creativity, time left
                // and pints already sent.
                reader.ReadToFollowing("Zakazes_Num");
                int zak_num = int.Parse(reader.ReadString());
                if (zak_num > 0) {
                    for (int i = 0; i < zak_num; i++) {
                        Zakaz zakaz = Instantiate(Game.Instance.zakazPrefab).GetComponent<Zakaz>();
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Pints");
                        zakaz.pints = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Qual");
                        zakaz.qual = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Srok");
                        zakaz.srok = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Alco1");
                        zakaz.alco1 = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Alco2");
                        zakaz.alco2 = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Sweet1");
                        zakaz.sweet1 = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Sweet2");
                        zakaz.sweet2 = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Crea1");
                        zakaz.crea1 = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Crea2");
                        zakaz.crea2 = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_Time");
                        zakaz.time_left = int.Parse(reader.ReadString());
                        reader.ReadToFollowing("Zakaz_" + i.ToString() + "_SentPints");
                        zakaz.sent_pints = int.Parse(reader.ReadString());

                        Game.Instance.zakazes.Add(zakaz);
                    }
                }

                // Achievement keys are 1-based while the array is 0-based: _Achievement_1 sets
                // achievements[0] and _Achievement_12 sets achievements[11].
                for (int k = 0; k < 12; k++) {
                    reader.ReadToFollowing("_Achievement_" + (k + 1).ToString());
                    if (reader.ReadString() == "0") {
                        Game.Instance.tasksSystem.achievements[k] = false;
                    } else {
                        Game.Instance.tasksSystem.achievements[k] = true;
                    }
                }

                // Seventy sold-beer counters for the task system.
                for (int k = 0; k < 70; k++) {
                    reader.ReadToFollowing("BeerSold_" + k.ToString());
                    Game.Instance.tasksSystem.sold_beer[k] = int.Parse(reader.ReadString());
                }
                // Task counters, all integers.
                reader.ReadToFollowing("MergedEnemies");
                Game.Instance.tasksSystem.merged_enemies = int.Parse(reader.ReadString());
                reader.ReadToFollowing("HonestCounter");
                Game.Instance.tasksSystem.honest_counter = int.Parse(reader.ReadString());
                reader.ReadToFollowing("ManualCounter");
                Game.Instance.tasksSystem.manual_counter = int.Parse(reader.ReadString());
                reader.ReadToFollowing("ColorCounter");
                Game.Instance.tasksSystem.color_counter = int.Parse(reader.ReadString());
                // FavoriteColor indexes Game.Instance.colors and, unlike message colours, has no
                // -1 case, so it must be a valid index.
                reader.ReadToFollowing("FavoriteColor");
                int f_col = int.Parse(reader.ReadString());
                Game.Instance.tasksSystem.favorite_color = Game.Instance.colors[f_col];

                // Automation data is optional and is judged by _Employee_0_OverAuto alone. Without
                // it, every player employee gets _overauto false and 15 rows of five -1 entries.
                // With it, the loop expects one block per entry of player.employees, in list
                // order.
                if (save.SelectSingleNode("SaveData/_Employee_0_OverAuto") == null) {
                    foreach (Employee emp in Game.Instance.player.employees) {
                        emp._overauto = false;
                        for (int i = 0; i < 15; i++) {
                            emp.autoworks[i] = new int[5];
                            for (int k = 0; k < 5; k++) {
                                emp.autoworks[i][k] = -1;
                            }
                        }
                    }
                } else {
                    // The count comes from the loaded list, not from the file, so the save needs
                    // at least that many blocks; any further blocks are never read.
                    for (int i = 0; i < Game.Instance.player.employees.Count; i++) {
                        reader.ReadToFollowing("_Employee_" + i.ToString() + "_OverAuto");
                        if (reader.ReadString() == "0") {
                            Game.Instance.player.employees[i]._overauto = false;
                        }
                        else {
                            Game.Instance.player.employees[i]._overauto = true;
                        }

                        // Each row is a fresh five-element array filled from
                        // Employee_<i>_AutoWork_<row>_<col>.
                        for (int k = 0; k < 15; k++) {
                            Game.Instance.player.employees[i].autoworks[k] = new int[5];
                            for (int j = 0; j < 5; j++) {
                                reader.ReadToFollowing("Employee_" + i.ToString() + "_AutoWork_" + k.ToString() + "_" + j.ToString());
                                Game.Instance.player.employees[i].autoworks[k][j] = int.Parse(reader.ReadString());
                            }
                        }

                        // Auto-transport routes: a count, then for each route a volume n and n
                        // triples of recipe index, brand value and pints. The triples are appended
                        // to three parallel lists, so entry a of each list belongs together.
                        reader.ReadToFollowing("Employee_" + i.ToString() + "_AutoTrans_Num");
                        int autot_num = int.Parse(reader.ReadString());
                        if (autot_num > 0) {
                            for (int y = 0; y < autot_num; y++) {
                                // Calling .gameObject on a GameObject returns the object itself,
                                // so the parent is the "AutoTransports" transform.
                                AutoTransport autoTransport = Instantiate(Game.Instance.autotransportPrefab, GameObject.Find("AutoTransports").gameObject.transform).GetComponent<AutoTransport>();

                                reader.ReadToFollowing("Employee_" + i.ToString() + "_AutoTrans_" + y.ToString() + "_Volume");
                                int n = int.Parse(reader.ReadString());
                                if (n > 0) {
                                    for (int a = 0; a < n; a++) {
                                        reader.ReadToFollowing("Employee_" + i.ToString() + "_AutoTrans_" + y.ToString() + "_Recipe_" + a.ToString());
                                        autoTransport.ind_recipes.Add(int.Parse(reader.ReadString()));
                                        reader.ReadToFollowing("Employee_" + i.ToString() + "_AutoTrans_" + y.ToString() + "_Brand_" + a.ToString());
                                        autoTransport._brand.Add(int.Parse(reader.ReadString()));
                                        reader.ReadToFollowing("Employee_" + i.ToString() + "_AutoTrans_" + y.ToString() + "_Pints_" + a.ToString());
                                        autoTransport.num.Add(int.Parse(reader.ReadString()));
                                    }
                                }

                                Game.Instance.player.employees[i].autotrans.Add(autoTransport);
                            }
                        }
                    }
                }

                // Closes the file; everything after this works only on the rebuilt objects.
                reader.Close();

                // Makes up to 20 passes over every district group and every player and rival pub
                // group. Each pass drops the first group_category entry when it is null, so a list
                // starting with three nulls loses all three within three passes, and up to 20
                // leading nulls go in total.
                for (int k = 0; k < 20; k++) {
                    foreach (District district in Game.Instance.districts) {
                        for (int i = 0; i < district.clientgroups.Length; i++) {
                            if (district.clientgroups[i].group_category[0] == null)
                                district.clientgroups[i].group_category.RemoveAt(0);
                        }
                    }

                    foreach (Pub pub in Game.Instance.player.pubs) {
                        for (int i = 0; i < pub.clients.Length; i++) {
                            if (pub.clients[i].group_category[0] == null)
                                pub.clients[i].group_category.RemoveAt(0);
                        }
                    }
                    foreach (Player enemy in Game.Instance.enemies) {
                        foreach (Pub pub in enemy.pubs) {
                            for (int i = 0; i < pub.clients.Length; i++) {
                                if (pub.clients[i].group_category[0] == null)
                                    pub.clients[i].group_category.RemoveAt(0);
                            }
                        }
                    }
                }

                // Null entries in empty_groups are skipped; each other entry has its GameObject
                // destroyed.
                foreach (ClientGroup clientGroup in Game.Instance.empty_groups) {
                    if (clientGroup != null) Destroy(clientGroup.gameObject);
                }

                // -2 is set before CheckTutorial runs; infotips are checked afterwards only when
                // the number is no longer -1.
                Game.Instance.tutorialSystem.cur_infotip_number = -2;

                // Hour 0 or 24 shows the night button and hides the turn button; any other hour
                // does the reverse, so cur_time 9 shows the turn button.
                if (Game.Instance.cur_time == 24 || Game.Instance.cur_time == 0) {
                    Game.Instance.turnButton.SetActive(false);
                    Game.Instance.nightButton.SetActive(true);
                } else {
                    Game.Instance.turnButton.SetActive(true);
                    Game.Instance.nightButton.SetActive(false);
                }

                // DayLight runs once cur_time is restored. Then every player pub gets a waypoint
                // whose text shows the SumClients total.
                Game.Instance.DayLight();
                foreach (Pub pub in Game.Instance.player.pubs) {
                    Game.Instance.player.ShowWaypoint(pub);
                    pub.waypoint.clientsText.text = pub.SumClients().ToString();
                }
                // Only rivals with a pub get a waypoint, always for pubs[0]. Its text is the real
                // client total when that pub's _razvedka is set and "??" otherwise.
                // ChangeAISortLists is called on the component fetched from the rival's GameObject
                // in the same branch, so a rival without a pub skips that call.
                for (int i = 0; i < 6; i++) {
                    if (Game.Instance.enemies[i].pubs.Count > 0) {
                        Game.Instance.enemies[i].ShowWaypoint(Game.Instance.enemies[i].pubs[0]);
                        if (Game.Instance.enemies[i].pubs[0]._razvedka) {
                            Game.Instance.enemies[i].pubs[0].waypoint.clientsText.text = Game.Instance.enemies[i].pubs[0].SumClients().ToString();
                        } else {
                            Game.Instance.enemies[i].pubs[0].waypoint.clientsText.text = "??";
                        }
                        Game.Instance.enemies[i].gameObject.GetComponent<AI>().ChangeAISortLists();
                    }
                }



                // active_sorts is extended from progress: sorts[2] and sorts[24] are offered
                // whenever the player has not learned them.
                if (!Game.Instance.player.SortLearned(Game.Instance.sorts[2])) {
                    Game.Instance.active_sorts.Add(Game.Instance.sorts[2]);
                }
                if (!Game.Instance.player.SortLearned(Game.Instance.sorts[24])) {
                    Game.Instance.active_sorts.Add(Game.Instance.sorts[24]);
                }

                // With task 2 complete, every unlearned sort of category 0 is offered except
                // sorts[0], sorts[2] and sorts[24]. Sorts and categories are matched by comparing
                // sprites, not object references. Excluding sorts[2] and sorts[24] keeps them from
                // being added a second time after the checks above.
                if (Game.Instance.tasksSystem.task_comlete[2]) {
                    foreach (BeerSort sort in Game.Instance.sorts) {
                        if (sort.sort_category.categorySprite == Game.Instance.categories[0].categorySprite && sort.logoSprite != Game.Instance.sorts[0].logoSprite && !Game.Instance.player.SortLearned(sort) && sort.logoSprite != Game.Instance.sorts[2].logoSprite && sort.logoSprite != Game.Instance.sorts[24].logoSprite) {
                            Game.Instance.active_sorts.Add(sort);
                        }
                    }
                }
                // Task 4 opens unlearned sorts of category 1, with no exclusions.
                if (Game.Instance.tasksSystem.task_comlete[4]) {
                    foreach (BeerSort sort in Game.Instance.sorts) {
                        if (sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite && !Game.Instance.player.SortLearned(sort)) {
                            Game.Instance.active_sorts.Add(sort);
                        }
                    }
                }
                // Task 6 does the same for category 2.
                if (Game.Instance.tasksSystem.task_comlete[6]) {
                    foreach (BeerSort sort in Game.Instance.sorts) {
                        if (sort.sort_category.categorySprite == Game.Instance.categories[2].categorySprite && !Game.Instance.player.SortLearned(sort)) {
                            Game.Instance.active_sorts.Add(sort);
                        }
                    }
                }
                // Task 9 adds sorts[23], sorts[46] and sorts[69] without a learned check.
                if (Game.Instance.tasksSystem.task_comlete[9]) {
                    Game.Instance.active_sorts.Add(Game.Instance.sorts[23]);
                    Game.Instance.active_sorts.Add(Game.Instance.sorts[46]);
                    Game.Instance.active_sorts.Add(Game.Instance.sorts[69]);
                }
                // CheckTutorial may change cur_infotip_number. CheckInfotips then needs an active
                // tutorial and a number other than -1, so it also runs while the number is still
                // -2.
                Game.Instance.tutorialSystem.CheckTutorial();
                if (Game.Instance.tutorialSystem._tutorial && Game.Instance.tutorialSystem.cur_infotip_number != -1) {
                    Game.Instance.tutorialSystem.CheckInfotips(); 
                }




                // Map layers follow task progress: before task 2 both maps show; after task 2 map2
                // hides, and map1 stays visible until task 3 is done. SetCamera on the map
                // camera's CameraMove runs in all three cases, after visibility is set.
                if (!Game.Instance.tasksSystem.task_comlete[2]) {
                    Game.Instance.map1.gameObject.SetActive(true);
                    Game.Instance.map2.gameObject.SetActive(true);
                    Game.Instance.mapCamera.GetComponent<CameraMove>().SetCamera();
                } else {
                    Game.Instance.map2.gameObject.SetActive(false);
                    if (!Game.Instance.tasksSystem.task_comlete[3]) {
                        Game.Instance.map1.gameObject.SetActive(true);
                        Game.Instance.mapCamera.GetComponent<CameraMove>().SetCamera();
                    } else {
                        Game.Instance.map1.gameObject.SetActive(false);
                        Game.Instance.mapCamera.GetComponent<CameraMove>().SetCamera();
                    }
                }

                // In an English session, one stored employee name is replaced with another across
                // player and rival staff; other languages keep names as saved.
                if (Game.Instance._english) {
                    foreach (Employee emp in Game.Instance.player.employees) {
                        if (emp.emp_name == "Dick") {
                            emp.emp_name = "Russell";
                        }
                    }
                    foreach (Player player in Game.Instance.enemies) {
                        foreach (Employee emp in player.employees) {
                            if (emp.emp_name == "Dick") {
                                emp.emp_name = "Russell";
                            }
                        }
                    }
                }

                // The language flags read at the start are applied only now, once every object
                // exists.
                Game.Instance.tasksSystem.SetLanguage(_rst, _en, _ger, _fra, _esp);

                // The first player employee always ends with _overauto true, whatever was saved.
                // This needs at least one player employee; otherwise the index throws into the
                // catch.
                Game.Instance.player.employees[0]._overauto = true;
            } else {
                // The error text is shown in the session's language; with none of the five flags
                // set, no window appears.
                if (Game.Instance._english) {
                    Game.Instance.ShowOneButtonWindow("Loading error!");
                } else if (Game.Instance._russian) {
                    Game.Instance.ShowOneButtonWindow("Ошибка загрузки!");
                } else if (Game.Instance._german) {
                    Game.Instance.ShowOneButtonWindow("Fehler beim laden!");
                } else if (Game.Instance._french) {
                    Game.Instance.ShowOneButtonWindow("Erreur de chargement!");
                } else if (Game.Instance._spanish) {
                    Game.Instance.ShowOneButtonWindow("Error de carga!");
                }
            }
            // Reached after a full load or after the missing-file message; the catch path never
            // clears the flag.
            Game.Instance._loading = false;
        } catch (System.Exception err) {
            // Every exception from the try block ends here. The error text is appended to
            // ERROR.txt only if that file already exists, so nothing is written otherwise. The
            // application then quits, a call that is ignored inside the Unity editor.
            if (File.Exists(Application.dataPath + "/ERROR.txt")) {
                StreamWriter sw;
                FileInfo fi1 = new FileInfo(Application.dataPath + "/ERROR.txt");
                // AppendText opens the file for appending; the blank lines keep successive errors
                // apart.
                sw = fi1.AppendText();
                sw.WriteLine("\r\n\r\n" + err.ToString());
                sw.Close();
            }
            Application.Quit();
        }
    }
}
