/*
 * Copies the running game's state into one flat XML document, reading everything through the
 * Game.Instance singleton, and writes it to a save-slot file under Application.dataPath. SaveGame
 * creates a single SaveData root and appends every value to it as a direct child element, so an
 * element's name, built from a category, a field and numeric indices, is the only key for its
 * value. Most flags are written as "1" or "0", object references as positions in shared arrays or
 * owner lists, and each variable-length list as a count element followed by its items. If any step
 * throws, the error is appended to ERROR.txt when that file exists, and the application quits.
 */
using UnityEngine;
using System;
using System.Xml;
using System.IO;

public partial class SaveLoadSystem: MonoBehaviour {
	/// <summary>
	/// num is a 1-based slot number: slot 1 reads savename[0] and slot 10 is handled as the
	/// autosave slot. now is the label recorded for every other slot, both in the File_Name element
	/// and in save_cell_name. A num of 0, or one past the end of savename, throws on the first line
	/// of the try block, so control goes straight to the catch handler, which ends by quitting.
	/// </summary>
	public void SaveGame(int num, string now) {
		// One try block covers everything from reading the slot name to writing the file and
		// saving settings. Because the old file is deleted only near the end, a null reference or
		// an out-of-range index anywhere in the building phase abandons the save with the previous
		// slot file still on disk. The tree exists only in memory until xmlDoc.Save runs.
		try {
			// Converts the 1-based slot number to an index. For example, num = 3 reads
			// savename[2], and that string becomes the file's base name before ".xml" is appended
			// further down.
			string fileName = savename [num - 1];
			// The document is built entirely in memory. Nothing reaches the disk until xmlDoc.Save
			// is called after the last element has been appended, so the large size of the tree
			// only costs memory and time and does not leave a half-written file.
			XmlDocument xmlDoc = new XmlDocument ();
			// SaveData is the single root. Every element created below is appended to n1 and
			// nothing is nested deeper, so a reader finds any value by searching the root's
			// children for its exact name.
			XmlNode n1 = xmlDoc.CreateElement ("SaveData");
			// The root has to be attached to the document before the file is saved, because
			// XmlDocument writes only the nodes that are attached to it. Children can still be
			// added to n1 after this call.
			xmlDoc.AppendChild (n1);
			// n2 is a scratch reference that is reused for every element. Each CreateElement call
			// returns a new node, and AppendChild has already attached the previous one to n1, so
			// reassigning n2 does not disturb any element written earlier.
			XmlNode n2;
			// Each language has its own flag element rather than one selected-language index. The
			// five flags are written independently, so the file records exactly the combination
			// held in memory, even if more than one flag is set or none is.
			n2 = xmlDoc.CreateElement ("_English");
			// The `== true` comparison here and the bare boolean tests in the neighbouring blocks
			// produce the same result. In every case the element text is "1" when the flag is set
			// and "0" otherwise.
			if (Game.Instance._english == true) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("_Russian");
			if (Game.Instance._russian) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("_German");
			if (Game.Instance._german == true) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("_French");
			if (Game.Instance._french) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("_Spanish");
			if (Game.Instance._spanish) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			// The difficulty flag uses the same 1/0 encoding as the language flags. A restored
			// game depends on it matching the difficulty at the moment of saving.
			n2 = xmlDoc.CreateElement ("_Easy");
			if (Game.Instance._easy == true) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			// This flag is read from a UI object's state rather than from a game field.
			// activeInHierarchy is false whenever the object or any of its parents is inactive, so
			// the saved value reflects the whole parent chain at save time, not just the button's
			// own active setting.
			n2 = xmlDoc.CreateElement ("_Active_DopTask");
			if (Game.Instance.doptaskButton.activeInHierarchy) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			// The player's swill flag is stored as 1/0 next to the global flags, ahead of the
			// money and name fields.
			n2 = xmlDoc.CreateElement ("_Player_Swill");
			if (Game.Instance.player._swill) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			// Free-text names go in as InnerText. XmlDocument escapes characters such as <, > and
			// & when it writes the file, so a company name containing them stays well-formed XML.
			n2 = xmlDoc.CreateElement ("Player_Company_Name");
			n2.InnerText = Game.Instance.player_company_name;
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Boss_Name");
			n2.InnerText = Game.Instance.boss_name;
			n1.AppendChild (n2);
			// The money values for the player and the rivals are written with their default
			// ToString, so the text takes whatever format the numeric type produces.
			n2 = xmlDoc.CreateElement ("Money_Player");
			n2.InnerText = Game.Instance.player.money.ToString ();
			n1.AppendChild (n2);
			// Rival money is tied to fixed positions in the enemies array: index 0 is written
			// under Money_Bocks and index 5 under Money_Pivovar. Reordering the enemies array
			// would change which company each stored value belongs to, and fewer than six entries
			// would throw and abort the save.
			n2 = xmlDoc.CreateElement ("Money_Bocks");
			n2.InnerText = Game.Instance.enemies [0].money.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Money_Nautica");
			n2.InnerText = Game.Instance.enemies [1].money.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Money_Demidoff");
			n2.InnerText = Game.Instance.enemies [2].money.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Money_Tavern");
			n2.InnerText = Game.Instance.enemies [3].money.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Money_Ale");
			n2.InnerText = Game.Instance.enemies [4].money.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Money_Pivovar");
			n2.InnerText = Game.Instance.enemies [5].money.ToString ();
			n1.AppendChild (n2);
			// The player's unspent recipe points, experience points and brewery size are stored as
			// plain numbers straight from their fields.
			n2 = xmlDoc.CreateElement ("RecipePoints_Player");
			n2.InnerText = Game.Instance.player.newrecipe_free.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("ExpaPoints_Player");
			n2.InnerText = Game.Instance.player.expa_free.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("BrewerySize_Player");
			n2.InnerText = Game.Instance.player.brewery_size.ToString ();
			n1.AppendChild (n2);
			// The calendar fields (time, day, week, month) are written as separate counters, not
			// as a single timestamp, so each one is restored independently.
			n2 = xmlDoc.CreateElement ("Cur_Time");
			n2.InnerText = Game.Instance.cur_time.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Cur_Day");
			n2.InnerText = Game.Instance.cur_day.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Cur_Week");
			n2.InnerText = Game.Instance.cur_week.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Cur_Month");
			n2.InnerText = Game.Instance.cur_month.ToString ();
			n1.AppendChild (n2);
			// The tax rate and the festival timer are written as the raw values of their fields,
			// before the festival-ended flag.
			n2 = xmlDoc.CreateElement ("Taxes");
			n2.InnerText = Game.Instance.taxes.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Fest_Time");
			n2.InnerText = Game.Instance.fest_time.ToString ();
			n1.AppendChild (n2);
			// The festival-ended flag follows the usual 1/0 encoding and sits immediately after
			// Fest_Time.
			n2 = xmlDoc.CreateElement ("_End_Fest");
			if (Game.Instance._endfest) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			// File_Name carries the label that is shown for the slot. It is written into the
			// document and also copied into the in-memory save_cell_name array.
			n2 = xmlDoc.CreateElement ("File_Name");
			// Slot 10 is labelled with the fixed text "AutoSave" whatever now contains. For
			// example, SaveGame(10, x) writes AutoSave and sets save_cell_name[9], while
			// SaveGame(4, x) writes x and sets save_cell_name[3].
			if (num == 10) {
				n2.InnerText = "AutoSave";
				// The slot label in save_cell_name changes here, before the file has been written.
				// If a later step throws, the in-memory label already shows the new value even
				// though the slot file was never replaced.
				Game.Instance.slSystem.save_cell_name [num - 1] = "AutoSave";
			} else {
				n2.InnerText = now;
				Game.Instance.slSystem.save_cell_name [num - 1] = now;
			}
			n1.AppendChild (n2);
			// There are fifteen districts, and each has twelve client groups with seventy drink
			// counters. This loop therefore writes 15 × 12 × 70 = 12,600 drink elements, in
			// addition to the counts and preference lists. Fewer districts or groups than these
			// fixed bounds would throw and abort the save.
			for (int i = 0; i < 15; i++) {
				// District element names put the district index in the middle and end with an
				// underscore. For example, district 4 produces District_4_BribeCost_ and
				// District_4_Bankrupt_.
				n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_BribeCost_");
				n2.InnerText = Game.Instance.districts [i].bribe_cost.ToString ();
				n1.AppendChild (n2);
				// bankrupt is written with its own ToString instead of the 1/0 branching used for
				// the other flags, so its text is whatever its type produces.
				n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_Bankrupt_");
				n2.InnerText = Game.Instance.districts [i].bankrupt.ToString ();
				n1.AppendChild (n2);
				for (int j = 0; j < 12; j++) {
					// The group's client count is keyed by both indices. District 2, group 5 gives
					// District_2_ClientsNum_5.
					n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_ClientsNum_" + j.ToString ());
					n2.InnerText = Game.Instance.districts [i].clientgroups [j].num.ToString ();
					n1.AppendChild (n2);
					for (int k = 0; k < 70; k++) {
						// Drink names add the drink index last. District 2, group 5, drink 69
						// gives District_2_ClientsDrink_5_69, which is the last of that group's
						// seventy elements.
						n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_ClientsDrink_" + j.ToString () + "_" + k.ToString ());
						n2.InnerText = Game.Instance.districts [i].clientgroups [j].drink [k].ToString ();
						n1.AppendChild (n2);
					}
					// Each preference list follows the same pattern: a count element first, then
					// one element per item, with the item index m appended to the name. The count
					// is written even when it is zero, so a reader can always tell an empty list
					// apart from a missing one.
					int prefsBeerCount = Game.Instance.districts[i].clientgroups[j].prefs_beer.Count;
					n2 = xmlDoc.CreateElement("District_" + i.ToString() + "_ClientsPrefBeerNum_" + j.ToString());
					n2.InnerText = prefsBeerCount.ToString();
					n1.AppendChild(n2);
					// When the list is empty the inner loop would not run anyway. With a count of
					// 0, only the ClientsPrefBeerNum element is written for this group.
					if (prefsBeerCount > 0) {
						for (int m = 0; m < prefsBeerCount; m++) {
							n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_ClientsPrefBeerSort_" + j.ToString () + "_" + m.ToString ());
							// Preferred beers are stored as positions in Game.Instance.sorts, not
							// as objects. If a sort is not in that array, Array.IndexOf returns -1
							// and -1 is saved. Reordering sorts changes what every stored index
							// refers to.
							n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.districts [i].clientgroups [j].prefs_beer [m]).ToString ();
							n1.AppendChild (n2);
						}
					}
					int prefsColorCount = Game.Instance.districts[i].clientgroups[j].prefs_color.Count;
					n2 = xmlDoc.CreateElement("District_" + i.ToString() + "_ClientsPrefColorNum_" + j.ToString());
					n2.InnerText = prefsColorCount.ToString();
					n1.AppendChild(n2);
					for (int m = 0; m < prefsColorCount; m++) {
						n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_ClientsPrefColor_" + j.ToString () + "_" + m.ToString ());
						// Colour preferences are stored as indices into Game.Instance.colors,
						// which follows the same rule as the sort indices: an entry that is not in
						// the array comes out as -1.
						n2.InnerText = Array.IndexOf (Game.Instance.colors, Game.Instance.districts [i].clientgroups [j].prefs_color [m]).ToString ();
						n1.AppendChild (n2);
					}
					int prefsCategoryCount = Game.Instance.districts[i].clientgroups[j].prefs_category.Count;
					n2 = xmlDoc.CreateElement("District_" + i.ToString() + "_ClientsPrefCategoryNum_" + j.ToString());
					n2.InnerText = prefsCategoryCount.ToString();
					n1.AppendChild(n2);
					for (int m = 0; m < prefsCategoryCount; m++) {
						n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_ClientsPrefCategory_" + j.ToString () + "_" + m.ToString ());
						// Category preferences are stored as indices into
						// Game.Instance.categories, with -1 for an entry that is not in that
						// array.
						n2.InnerText = Array.IndexOf (Game.Instance.categories, Game.Instance.districts [i].clientgroups [j].prefs_category [m]).ToString ();
						n1.AppendChild (n2);
					}
					int prefsAlcoCount = Game.Instance.districts[i].clientgroups[j].prefs_alco.Count;
					n2 = xmlDoc.CreateElement("District_" + i.ToString() + "_ClientsPrefAlcoNum_" + j.ToString());
					n2.InnerText = prefsAlcoCount.ToString();
					n1.AppendChild(n2);
					for (int m = 0; m < prefsAlcoCount; m++) {
						n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_ClientsPrefAlco_" + j.ToString () + "_" + m.ToString ());
						// Unlike the three lists before it, the alcohol, sweetness and creativity
						// preferences are written as their raw values rather than as lookup
						// indices.
						n2.InnerText = Game.Instance.districts [i].clientgroups [j].prefs_alco [m].ToString ();
						n1.AppendChild (n2);
					}
					int prefsSweetCount = Game.Instance.districts[i].clientgroups[j].prefs_sweet.Count;
					n2 = xmlDoc.CreateElement("District_" + i.ToString() + "_ClientsPrefSweetNum_" + j.ToString());
					n2.InnerText = prefsSweetCount.ToString();
					n1.AppendChild(n2);
					for (int m = 0; m < prefsSweetCount; m++) {
						n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_ClientsPrefSweet_" + j.ToString () + "_" + m.ToString ());
						n2.InnerText = Game.Instance.districts [i].clientgroups [j].prefs_sweet [m].ToString ();
						n1.AppendChild (n2);
					}
					int prefsCrea = Game.Instance.districts[i].clientgroups[j].prefs_crea.Count;
					n2 = xmlDoc.CreateElement("District_" + i.ToString() + "_ClientsPrefCreaNum_" + j.ToString());
					n2.InnerText = prefsCrea.ToString();
					n1.AppendChild(n2);
					for (int m = 0; m < prefsCrea; m++) {
						n2 = xmlDoc.CreateElement ("District_" + i.ToString () + "_ClientsPrefCrea_" + j.ToString () + "_" + m.ToString ());
						n2.InnerText = Game.Instance.districts [i].clientgroups [j].prefs_crea [m].ToString ();
						n1.AppendChild (n2);
					}
				}
			}
			// The player's finished beer stock is a count element followed by ten fields per
			// entry: sort index, pints, quality, alcohol, sweetness, creativity, srok, price, name
			// and note.
			int readybeerCount = Game.Instance.player.readybeer.Count;
			n2 = xmlDoc.CreateElement("Player_ReadyBeer_Num");
			n2.InnerText = readybeerCount.ToString();
			n1.AppendChild(n2);
			if (readybeerCount > 0) {
				for (int i = 0; i < readybeerCount; i++) {
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Sort_" + i.ToString ());
					// Each entry's sort is reduced to its position in Game.Instance.sorts, and its
					// name and note are saved as text. Entry i is therefore fully described by the
					// elements whose names end in _i.
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.readybeer [i].sort).ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Pints_" + i.ToString ());
					n2.InnerText = Game.Instance.player.readybeer [i].pints.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Qual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.readybeer [i].quality.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Alco_" + i.ToString ());
					n2.InnerText = Game.Instance.player.readybeer [i].beer_alcohol.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Sweet_" + i.ToString ());
					n2.InnerText = Game.Instance.player.readybeer [i].beer_sweetness.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Crea_" + i.ToString ());
					n2.InnerText = Game.Instance.player.readybeer [i].beer_creativity.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Srok_" + i.ToString ());
					n2.InnerText = Game.Instance.player.readybeer [i].current_srok.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Price_" + i.ToString ());
					n2.InnerText = Game.Instance.player.readybeer [i].current_price.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Name_" + i.ToString ());
					n2.InnerText = Game.Instance.player.readybeer [i].beer_name;
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("ReadyBeer_Player_Note_" + i.ToString ());
					// The note is the tenth and last field of a player ready-beer entry. The
					// rivals' ready-beer entries further down stop at the name and have no note
					// element.
					n2.InnerText = Game.Instance.player.readybeer [i].beer_note;
					n1.AppendChild (n2);
				}
			}
			// For rivals, the enemy index comes before the field name. Enemy 3's first entry
			// produces ReadyBeer_Enemy_3_Sort_0, and that enemy's list length is stored in
			// Enemy_3_ReadyBeer_Num.
			for (int i = 0; i < 6; i++) {
				readybeerCount = Game.Instance.enemies[i].readybeer.Count;
				// The count element is written for all six rivals, including those with an empty
				// list, so each rival always has an Enemy_i_ReadyBeer_Num element.
				n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_ReadyBeer_Num");
				n2.InnerText = readybeerCount.ToString();
				n1.AppendChild(n2);
				if (readybeerCount > 0) {
					for (int j = 0; j < readybeerCount; j++) {
						n2 = xmlDoc.CreateElement ("ReadyBeer_Enemy_" + i.ToString () + "_Sort_" + j.ToString ());
						n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.enemies [i].readybeer [j].sort).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("ReadyBeer_Enemy_" + i.ToString () + "_Pints_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].readybeer [j].pints.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("ReadyBeer_Enemy_" + i.ToString () + "_Qual_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].readybeer [j].quality.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("ReadyBeer_Enemy_" + i.ToString () + "_Alco_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].readybeer [j].beer_alcohol.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("ReadyBeer_Enemy_" + i.ToString () + "_Sweet_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].readybeer [j].beer_sweetness.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("ReadyBeer_Enemy_" + i.ToString () + "_Crea_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].readybeer [j].beer_creativity.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("ReadyBeer_Enemy_" + i.ToString () + "_Srok_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].readybeer [j].current_srok.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("ReadyBeer_Enemy_" + i.ToString () + "_Price_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].readybeer [j].current_price.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("ReadyBeer_Enemy_" + i.ToString () + "_Name_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].readybeer [j].beer_name;
						n1.AppendChild (n2);
					}
				}
			}
			// For each best-beer category, a presence flag comes first and then, only when the
			// beer exists, seven numbered fields. 1 is the sort index, 2 pints, 3 quality, 4
			// alcohol, 5 sweetness, 6 creativity and 7 the author's index in
			// Game.Instance.companies. The numbers carry no meaning on their own, so this order
			// must stay the same.
			n2 = xmlDoc.CreateElement ("_Best_Strong_Beer");
			if (Game.Instance.best_strong_beer != null) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			// The same null check is repeated. When best_strong_beer is null, only
			// _Best_Strong_Beer with "0" is written and none of the numbered fields exist.
			if (Game.Instance.best_strong_beer != null) {
				n2 = xmlDoc.CreateElement ("Best_Strong_Beer_1");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.best_strong_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Strong_Beer_2");
				n2.InnerText = Game.Instance.best_strong_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Strong_Beer_3");
				n2.InnerText = Game.Instance.best_strong_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Strong_Beer_4");
				n2.InnerText = Game.Instance.best_strong_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Strong_Beer_5");
				n2.InnerText = Game.Instance.best_strong_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Strong_Beer_6");
				n2.InnerText = Game.Instance.best_strong_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Strong_Beer_7");
				// The author is stored as its position in Game.Instance.companies. An author that
				// is not in that array is saved as -1.
				n2.InnerText = Array.IndexOf (Game.Instance.companies, Game.Instance.best_strong_beer.author).ToString ();
				n1.AppendChild (n2);
			}
			// The light-beer record uses the same flag and seven-field layout as the strong-beer
			// record above.
			n2 = xmlDoc.CreateElement ("_Best_Light_Beer");
			if (Game.Instance.best_light_beer != null) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			if (Game.Instance.best_light_beer != null) {
				n2 = xmlDoc.CreateElement ("Best_Light_Beer_1");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.best_light_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Light_Beer_2");
				n2.InnerText = Game.Instance.best_light_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Light_Beer_3");
				n2.InnerText = Game.Instance.best_light_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Light_Beer_4");
				n2.InnerText = Game.Instance.best_light_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Light_Beer_5");
				n2.InnerText = Game.Instance.best_light_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Light_Beer_6");
				n2.InnerText = Game.Instance.best_light_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Light_Beer_7");
				n2.InnerText = Array.IndexOf (Game.Instance.companies, Game.Instance.best_light_beer.author).ToString ();
				n1.AppendChild (n2);
			}
			// The sweet-beer record uses the same flag and seven-field layout, with the author
			// again stored as a companies index.
			n2 = xmlDoc.CreateElement ("_Best_Sweet_Beer");
			if (Game.Instance.best_sweet_beer != null) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			if (Game.Instance.best_sweet_beer != null) {
				n2 = xmlDoc.CreateElement ("Best_Sweet_Beer_1");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.best_sweet_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Sweet_Beer_2");
				n2.InnerText = Game.Instance.best_sweet_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Sweet_Beer_3");
				n2.InnerText = Game.Instance.best_sweet_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Sweet_Beer_4");
				n2.InnerText = Game.Instance.best_sweet_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Sweet_Beer_5");
				n2.InnerText = Game.Instance.best_sweet_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Sweet_Beer_6");
				n2.InnerText = Game.Instance.best_sweet_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Sweet_Beer_7");
				n2.InnerText = Array.IndexOf (Game.Instance.companies, Game.Instance.best_sweet_beer.author).ToString ();
				n1.AppendChild (n2);
			}
			// The bitter-beer record also uses the flag-then-seven-fields layout. A reader has to
			// match each numbered element name exactly as it is spelled here.
			n2 = xmlDoc.CreateElement ("_Best_Bitter_Beer");
			if (Game.Instance.best_bitter_beer != null) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			if (Game.Instance.best_bitter_beer != null) {
				n2 = xmlDoc.CreateElement ("Best_Bitter_Beer_1");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.best_bitter_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Bitter_Beer_2");
				n2.InnerText = Game.Instance.best_bitter_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Bitter_Beer_3");
				n2.InnerText = Game.Instance.best_bitter_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Bitter_Beer_4");
				n2.InnerText = Game.Instance.best_bitter_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Bitter_Beer_5");
				n2.InnerText = Game.Instance.best_bitter_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Biiter_Beer_6");
				n2.InnerText = Game.Instance.best_bitter_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Bitter_Beer_7");
				n2.InnerText = Array.IndexOf (Game.Instance.companies, Game.Instance.best_bitter_beer.author).ToString ();
				n1.AppendChild (n2);
			}
			// The creative-beer record is the last of the five best-beer entries, with the same
			// layout as the others.
			n2 = xmlDoc.CreateElement ("_Best_Crea_Beer");
			if (Game.Instance.best_crea_beer != null) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			if (Game.Instance.best_crea_beer != null) {
				n2 = xmlDoc.CreateElement ("Best_Crea_Beer_1");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.best_crea_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Crea_Beer_2");
				n2.InnerText = Game.Instance.best_crea_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Crea_Beer_3");
				n2.InnerText = Game.Instance.best_crea_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Crea_Beer_4");
				n2.InnerText = Game.Instance.best_crea_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Crea_Beer_5");
				n2.InnerText = Game.Instance.best_crea_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Crea_Beer_6");
				n2.InnerText = Game.Instance.best_crea_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Best_Crea_Beer_7");
				n2.InnerText = Array.IndexOf (Game.Instance.companies, Game.Instance.best_crea_beer.author).ToString ();
				n1.AppendChild (n2);
			}
			// Each wort entry takes its sort from the entry itself, its measurements, name and
			// note from its beer, and its remaining time from the entry again. That makes eleven
			// elements per entry after the Suslo_Player_Num count.
			int susloCount = Game.Instance.player.suslo.Count;
			n2 = xmlDoc.CreateElement("Suslo_Player_Num");
			n2.InnerText = susloCount.ToString();
			n1.AppendChild(n2);
			if (Game.Instance.player.suslo.Count > 0) {
				for (int i = 0; i < susloCount; i++) {
					// As with the other beer lists, the sort is stored as its position in
					// Game.Instance.sorts and written first, before the beer's own fields.
					n2 = xmlDoc.CreateElement ("Suslo_Player_Sort_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.suslo [i].sort).ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Pints_" + i.ToString ());
					n2.InnerText = Game.Instance.player.suslo [i].beer.pints.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Qual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.suslo [i].beer.quality.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Alco_" + i.ToString ());
					n2.InnerText = Game.Instance.player.suslo [i].beer.beer_alcohol.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Sweet_" + i.ToString ());
					n2.InnerText = Game.Instance.player.suslo [i].beer.beer_sweetness.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Crea_" + i.ToString ());
					n2.InnerText = Game.Instance.player.suslo [i].beer.beer_creativity.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Srok_" + i.ToString ());
					n2.InnerText = Game.Instance.player.suslo [i].beer.current_srok.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Price_" + i.ToString ());
					n2.InnerText = Game.Instance.player.suslo [i].beer.current_price.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Name_" + i.ToString ());
					n2.InnerText = Game.Instance.player.suslo [i].beer.beer_name;
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Note_" + i.ToString ());
					n2.InnerText = Game.Instance.player.suslo [i].beer.beer_note;
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Suslo_Player_Time_" + i.ToString ());
					// The time element is the only one in the group that comes from the wort entry
					// rather than from its beer.
					n2.InnerText = Game.Instance.player.suslo [i].time.ToString ();
					n1.AppendChild (n2);
				}
			}
			// The rivals' worts use Suslo_Enemy_i_ prefixes and have no note element. Each rival's
			// count is written even when it is 0.
			for (int i = 0; i < 6; i++) {
				susloCount = Game.Instance.enemies[i].suslo.Count;
				n2 = xmlDoc.CreateElement("Suslo_Enemy_" + i.ToString() + "_Num");
				n2.InnerText = susloCount.ToString();
				n1.AppendChild(n2);
				if (Game.Instance.enemies[i].suslo.Count > 0) {
					for (int j = 0; j < susloCount; j++) {
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Sort_" + j.ToString ());
						n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.enemies [i].suslo [j].sort).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Pints_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].suslo [j].beer.pints.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Qual_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].suslo [j].beer.quality.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Alco_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].suslo [j].beer.beer_alcohol.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Sweet_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].suslo [j].beer.beer_sweetness.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Crea_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].suslo [j].beer.beer_creativity.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Srok_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].suslo [j].beer.current_srok.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Price_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].suslo [j].beer.current_price.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Name_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].suslo [j].beer.beer_name;
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Suslo_Enemy_" + i.ToString () + "_Time_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].suslo [j].time.ToString ();
						n1.AppendChild (n2);
					}
				}
			}
			// For a recipe only its sort index is stored, so restoring a recipe depends entirely
			// on the order of Game.Instance.sorts.
			int recipesCount = Game.Instance.player.recipes.Count;
			n2 = xmlDoc.CreateElement("Recipes_Player_Num");
			n2.InnerText = recipesCount.ToString();
			n1.AppendChild(n2);
			for (int i = 0; i < recipesCount; i++) {
				n2 = xmlDoc.CreateElement ("Recipes_Player_Sort_" + i.ToString ());
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.recipes [i].sort).ToString ();
				n1.AppendChild (n2);
			}
			// Every rival gets a Recipes_Enemy_i_Num count followed by one sort index per recipe.
			// The loop bound of 6 matches the other rival sections.
			for (int i = 0; i < 6; i++) {
				int recipesEnemyCount = Game.Instance.enemies[i].recipes.Count;
				n2 = xmlDoc.CreateElement("Recipes_Enemy_" + i.ToString() + "_Num");
				n2.InnerText = recipesEnemyCount.ToString();
				n1.AppendChild(n2);
				for (int j = 0; j < recipesEnemyCount; j++) {
					n2 = xmlDoc.CreateElement ("Recipes_Enemy_" + i.ToString () + "_Sort_" + j.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.enemies [i].recipes [j].sort).ToString ();
					n1.AppendChild (n2);
				}
			}
			// A brand stores its sort index, its quality, its alcohol, sweetness and creativity
			// values, and its brand name as text. The count element comes first.
			int brandsCount = Game.Instance.player.brands.Count;
			n2 = xmlDoc.CreateElement("Brands_Player_Num");
			n2.InnerText = brandsCount.ToString();
			n1.AppendChild(n2);
			if (Game.Instance.player.brands.Count > 0) {
				for (int i = 0; i < brandsCount; i++) {
					n2 = xmlDoc.CreateElement ("Brands_Player_Sort_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.brands [i].sort).ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Brands_Player_Qual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.brands [i].quality.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Brands_Player_Alco_" + i.ToString ());
					n2.InnerText = Game.Instance.player.brands [i].alco.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Brands_Player_Sweet_" + i.ToString ());
					n2.InnerText = Game.Instance.player.brands [i].sweet.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Brands_Player_Crea_" + i.ToString ());
					n2.InnerText = Game.Instance.player.brands [i].crea.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Brands_Player_Name_" + i.ToString ());
					n2.InnerText = Game.Instance.player.brands [i].brand;
					n1.AppendChild (n2);
				}
			}
			// An employee entry holds the name, note, last time, work time and six experience
			// values. The current job and current action are each written as a presence flag,
			// followed by a value only when present. Other sections of the save refer to employees
			// by their position in this list.
			int employeesCount = Game.Instance.player.employees.Count;
			n2 = xmlDoc.CreateElement("Player_Employees_Num");
			n2.InnerText = employeesCount.ToString();
			n1.AppendChild(n2);
			if (Game.Instance.player.employees.Count > 0) {
				for (int i = 0; i < employeesCount; i++) {
					n2 = xmlDoc.CreateElement ("Player_Employees_Name_" + i.ToString ());
					n2.InnerText = Game.Instance.player.employees [i].emp_name;
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Employees_Note_" + i.ToString ());
					n2.InnerText = Game.Instance.player.employees [i].note;
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Employees_TimeLast_" + i.ToString ());
					n2.InnerText = Game.Instance.player.employees [i].time_last.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Employees_WorkTime_" + i.ToString ());
					n2.InnerText = Game.Instance.player.employees [i].work_time.ToString ();
					n1.AppendChild (n2);
					for (int j = 0; j < 6; j++) {
						// The experience element names put the slot index before the employee
						// index, which is the reverse of the loop nesting. Employee 4's experience
						// slot 2 is written as Player_Employees_XP_2_4. Six slots per employee are
						// assumed, and a shorter xp array would throw.
						n2 = xmlDoc.CreateElement ("Player_Employees_XP_" + j.ToString () + "_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees [i].xp [j].ToString ();
						n1.AppendChild (n2);
					}
					// Here the null test comes first, so "0" means there is no job, which is the
					// same meaning as in the other presence flags. The leading underscore is what
					// separates the flag's name from the value element's name.
					n2 = xmlDoc.CreateElement ("_Player_Employees_Job_" + i.ToString ());
					if (Game.Instance.player.employees [i].cur_job == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.employees [i].cur_job != null) {
						n2 = xmlDoc.CreateElement ("Player_Employees_Job_" + i.ToString ());
						// The job is saved by its numer field, not by its position in any list, so
						// restoring it depends on job numbers staying stable.
						n2.InnerText = Game.Instance.player.employees [i].cur_job.numer.ToString ();
						n1.AppendChild (n2);
					}
					// The current action uses the same flag-then-value pattern as the job, but its
					// value comes from its num field.
					n2 = xmlDoc.CreateElement ("_Player_Employees_AAction_" + i.ToString ());
					if (Game.Instance.player.employees [i].cur_aa == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.employees [i].cur_aa != null) {
						n2 = xmlDoc.CreateElement ("Player_Employees_AAction_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees [i].cur_aa.num.ToString ();
						n1.AppendChild (n2);
					}
				}
			}
			// Rival employees have the same fields as the player's, prefixed Enemy_i_. For
			// example, rival 1's employee 0 gets Enemy_1_Employees_Name_0, and its experience slot
			// 5 gets Enemy_1_Employees_XP_5_0.
			for (int i = 0; i < 6; i++) {
				employeesCount = Game.Instance.enemies [i].employees.Count;
				n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Employees_Num");
				n2.InnerText = employeesCount.ToString ();
				n1.AppendChild (n2);
				if (Game.Instance.enemies [i].employees.Count > 0) {
					for (int j = 0; j < employeesCount; j++) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Employees_Name_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].employees [j].emp_name;
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Employees_Note_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].employees [j].note;
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Employees_TimeLast_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].employees [j].time_last.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Employees_WorkTime_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].employees [j].work_time.ToString ();
						n1.AppendChild (n2);
						for (int k = 0; k < 6; k++) {
							// As with the player, the experience slot index comes before the
							// employee index in the element name.
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Employees_XP_" + k.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.enemies [i].employees [j].xp [k].ToString ();
							n1.AppendChild (n2);
						}
						n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Employees_Job_" + j.ToString ());
						if (Game.Instance.enemies [i].employees [j].cur_job == null) {
							n2.InnerText = "0";
						} else {
							n2.InnerText = "1";
						}
						n1.AppendChild (n2);
						if (Game.Instance.enemies [i].employees [j].cur_job != null) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Employees_Job_" + j.ToString ());
							n2.InnerText = Game.Instance.enemies [i].employees [j].cur_job.numer.ToString ();
							n1.AppendChild (n2);
						}
						n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Employees_AAction_" + j.ToString ());
						if (Game.Instance.enemies [i].employees [j].cur_aa == null) {
							n2.InnerText = "0";
						} else {
							n2.InnerText = "1";
						}
						n1.AppendChild (n2);
						if (Game.Instance.enemies [i].employees [j].cur_aa != null) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Employees_AAction_" + j.ToString ());
							n2.InnerText = Game.Instance.enemies [i].employees [j].cur_aa.num.ToString ();
							n1.AppendChild (n2);
						}
					}
				}
			}
			// Each player pub writes a large, fixed set of fields in order. These are flags, its
			// district, its beer list, four upgrade levels, twelve client groups, its staff and
			// enemy-agent slots, its event state, its hour/day/week/month/chapter/all-time
			// statistics and seventy-slot drink counters for each period. Pubs are identified only
			// by their index i.
			int pubsCount = Game.Instance.player.pubs.Count;
			n2 = xmlDoc.CreateElement("Player_Pubs_Num");
			n2.InnerText = pubsCount.ToString();
			n1.AppendChild(n2);
			if (Game.Instance.player.pubs.Count > 0) {
				for (int i = 0; i < pubsCount; i++) {
					// The first fields are the achievement counter and the merge and catch flags.
					// Both flags use the `== false` test, which gives "0" for false and "1" for
					// true, the same as elsewhere.
					n2 = xmlDoc.CreateElement ("Player_Pubs_Achie2Count_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].achievement2_counter.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Merge_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._merge == false) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Catch_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._proverka_catch == false) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_District_" + i.ToString ());
					// The pub's district is stored as its position in Game.Instance.districts. A
					// district that is not in that array is saved as -1.
					n2.InnerText = Array.IndexOf (Game.Instance.districts, Game.Instance.player.pubs [i].district).ToString ();
					n1.AppendChild (n2);
					// The name element puts the pub index before the field name,
					// Player_Pubs_2_Name, unlike most pub fields, which end with the index.
					n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_Name");
					n2.InnerText = Game.Instance.player.pubs [i].pub_name;
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Popul_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].popularity.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Mess_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].mess.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Rent_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].rent.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Capac_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].capacity.ToString ();
					n1.AppendChild (n2);
					// In beer-on-sale names the beer index comes first and the pub index second.
					// Pub 1's fourth beer is Player_Pubs_Beer_Sort_3_1, and that pub's count is
					// Player_Pubs_Beer_Num_1.
					int beerSaleCount = Game.Instance.player.pubs[i].beer_sale.Count;
					n2 = xmlDoc.CreateElement("Player_Pubs_Beer_Num_" + i.ToString());
					n2.InnerText = beerSaleCount.ToString();
					n1.AppendChild(n2);
					if (Game.Instance.player.pubs[i].beer_sale.Count > 0) {
						for (int j = 0; j < beerSaleCount; j++) {
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Sort_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.pubs [i].beer_sale [j].sort).ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Pints_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].beer_sale [j].pints.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Qual_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].beer_sale [j].quality.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Alco_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].beer_sale [j].beer_alcohol.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Sweet_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].beer_sale [j].beer_sweetness.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Crea_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].beer_sale [j].beer_creativity.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Srok_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].beer_sale [j].current_srok.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Price_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].beer_sale [j].current_price.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Name_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].beer_sale [j].beer_name;
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Pubs_Beer_Note_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].beer_sale [j].beer_note;
							n1.AppendChild (n2);
						}
					}
					// Exactly four upgrade levels are saved per pub. The pubups array must hold at
					// least four entries, or the save throws.
					for (int j = 0; j < 4; j++) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Upgrades_" + j.ToString () + "_" + i.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].pubups [j].current_level.ToString ();
						n1.AppendChild (n2);
					}
					// Each pub has twelve client groups with seventy drink counters each, which is
					// 840 drink elements per pub. In the names the drink index comes first, then
					// the group, then the pub: Player_Pubs_Clients_Drink_69_11_0 is the last
					// counter of group 11 in pub 0.
					for (int j = 0; j < 12; j++) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Clients_Num_" + j.ToString () + "_" + i.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].clients [j].num.ToString ();
						n1.AppendChild (n2);
						for (int k = 0; k < 70; k++) {
							n2 = xmlDoc.CreateElement ("Player_Pubs_Clients_Drink_" + k.ToString () + "_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].clients [j].drink [k].ToString ();
							n1.AppendChild (n2);
						}
						// The pub's client preference lists are encoded as the district ones are:
						// sorts, colours and categories as lookup indices, alcohol, sweetness and
						// creativity as raw values. Each list has a _Num count element first.
						int prefsBeerCount = Game.Instance.player.pubs[i].clients[j].prefs_beer.Count;
						n2 = xmlDoc.CreateElement("Player_Pubs_Clients_PrefBeer_Num_" + j.ToString() + "_" + i.ToString());
						n2.InnerText = prefsBeerCount.ToString();
						n1.AppendChild(n2);
						if (Game.Instance.player.pubs[i].clients[j].prefs_beer.Count > 0) {
							for (int k = 0; k < prefsBeerCount; k++) {
								n2 = xmlDoc.CreateElement ("Player_Pubs_Clients_PrefBeer_" + k.ToString () + "_" + j.ToString () + "_" + i.ToString ());
								n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.pubs [i].clients [j].prefs_beer [k]).ToString ();
								n1.AppendChild (n2);
							}
						}
						int prefsColorCount = Game.Instance.player.pubs[i].clients[j].prefs_color.Count;
						n2 = xmlDoc.CreateElement("Player_Pubs_Clients_PrefColor_Num_" + j.ToString() + "_" + i.ToString());
						n2.InnerText = prefsColorCount.ToString();
						n1.AppendChild(n2);
						// This loop reads the list's Count again on each pass instead of using the
						// stored count, but the two are the same during a save, so the number of
						// items matches the count element.
						for (int k = 0; k < Game.Instance.player.pubs [i].clients [j].prefs_color.Count; k++) {
							n2 = xmlDoc.CreateElement ("Player_Pubs_Clients_PrefColor_" + k.ToString () + "_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Array.IndexOf (Game.Instance.colors, Game.Instance.player.pubs [i].clients [j].prefs_color [k]).ToString ();
							n1.AppendChild (n2);
						}
						int prefsCategoryCount = Game.Instance.player.pubs[i].clients[j].prefs_category.Count;
						n2 = xmlDoc.CreateElement("Player_Pubs_Clients_PrefCategory_Num_" + j.ToString() + "_" + i.ToString());
						n2.InnerText = prefsCategoryCount.ToString();
						n1.AppendChild(n2);
						for (int k = 0; k < Game.Instance.player.pubs [i].clients [j].prefs_category.Count; k++) {
							n2 = xmlDoc.CreateElement ("Player_Pubs_Clients_PrefCategory_" + k.ToString () + "_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Array.IndexOf (Game.Instance.categories, Game.Instance.player.pubs [i].clients [j].prefs_category [k]).ToString ();
							n1.AppendChild (n2);
						}
						int prefsAlcoCount = Game.Instance.player.pubs[i].clients[j].prefs_alco.Count;
						n2 = xmlDoc.CreateElement("Player_Pubs_Clients_PrefAlco_Num_" + j.ToString() + "_" + i.ToString());
						n2.InnerText = prefsAlcoCount.ToString();
						n1.AppendChild(n2);
						for (int k = 0; k < Game.Instance.player.pubs [i].clients [j].prefs_alco.Count; k++) {
							n2 = xmlDoc.CreateElement ("Player_Pubs_Clients_PrefAlco_" + k.ToString () + "_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].clients [j].prefs_alco [k].ToString ();
							n1.AppendChild (n2);
						}
						int prefsSweetCount = Game.Instance.player.pubs[i].clients[j].prefs_sweet.Count;
						n2 = xmlDoc.CreateElement("Player_Pubs_Clients_PrefSweet_Num_" + j.ToString() + "_" + i.ToString());
						n2.InnerText = prefsSweetCount.ToString();
						n1.AppendChild(n2);
						for (int k = 0; k < Game.Instance.player.pubs [i].clients [j].prefs_sweet.Count; k++) {
							n2 = xmlDoc.CreateElement ("Player_Pubs_Clients_PrefSweet_" + k.ToString () + "_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].clients [j].prefs_sweet [k].ToString ();
							n1.AppendChild (n2);
						}
						int prefsCrea = Game.Instance.player.pubs[i].clients[j].prefs_crea.Count;
						n2 = xmlDoc.CreateElement("Player_Pubs_Clients_PrefCrea_Num_" + j.ToString() + "_" + i.ToString());
						n2.InnerText = prefsCrea.ToString();
						n1.AppendChild(n2);
						for (int k = 0; k < Game.Instance.player.pubs [i].clients [j].prefs_crea.Count; k++) {
							n2 = xmlDoc.CreateElement ("Player_Pubs_Clients_PrefCrea_" + k.ToString () + "_" + j.ToString () + "_" + i.ToString ());
							n2.InnerText = Game.Instance.player.pubs [i].clients [j].prefs_crea [k].ToString ();
							n1.AppendChild (n2);
						}
					}
					// Each staff slot (bartender, security, cleaner, antitax, PR, briber) is
					// written as a flag followed, when filled, by the worker's position in
					// player.employees. A worker who is not in that list would be saved as -1.
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Bartender_" + i.ToString ());
					if (Game.Instance.player.pubs [i].bartender == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].bartender != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Bartender_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].bartender).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Security_" + i.ToString ());
					if (Game.Instance.player.pubs [i].security == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].security != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Security_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].security).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Cleaner_" + i.ToString ());
					if (Game.Instance.player.pubs [i].cleaner == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].cleaner != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Cleaner_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].cleaner).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Antitax_" + i.ToString ());
					if (Game.Instance.player.pubs [i].antitax == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].antitax != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Antitax_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].antitax).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_PR_" + i.ToString ());
					if (Game.Instance.player.pubs [i].pr == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].pr != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_PR_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].pr).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Briber_" + i.ToString ());
					if (Game.Instance.player.pubs [i].briber == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].briber != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Briber_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].briber).ToString ();
						n1.AppendChild (n2);
					}
					// The pub's active-event flags for brawl, inspection and visit use the normal
					// 1/0 encoding.
					n2 = xmlDoc.CreateElement ("Player_Pubs_ActiveBrawl_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._active_brawl) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ActiveProverka_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._active_proverka) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ActiveVisit_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._active_visit) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					// The day count and the new-counter are stored as plain numbers, followed by
					// the just-opened, just-closed and penalty-close flags.
					n2 = xmlDoc.CreateElement ("Player_Pubs_Days_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].days.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_NewCounter_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].new_counter.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_JustOpen_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._justopen) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_JustClose_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._justclose) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_PenaltyClose_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._penalty_close) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					// Timers and coefficients, from free time to no_portion, are written as the
					// raw values of their fields.
					n2 = xmlDoc.CreateElement ("Player_Pubs_FreeTime_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].free_time.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_AntitaxKoef_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].antitax_koef.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_LikeTime_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].like_time.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_DislikeTime_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].dislike_time.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_NoPortion_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].no_portion.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Razvedka_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._razvedka) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Proverka_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._proverka) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Brawl_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._brawl) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Penalty_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].penalty.ToString ();
					n1.AppendChild (n2);
					// The scout, thief, provoker, anti-PR and spoiler slots hold another company's
					// employees. Each is saved as two numbers: the position of its chief's
					// companySprite in Game.Instance.companylogos minus one, and its position in
					// the chief's own employee list.
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Scout_" + i.ToString ());
					if (Game.Instance.player.pubs [i].scout == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].scout != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Scout_Chief_" + i.ToString ());
						// The one is subtracted after the lookup. If the chief's sprite is at
						// companylogos[3], 2 is written. A sprite that is not in the array gives
						// -1 - 1 = -2.
						n2.InnerText = (Array.IndexOf (Game.Instance.companylogos, Game.Instance.player.pubs [i].scout.chief.companySprite) - 1).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_Scout_" + i.ToString ());
						// The second number is an index into the owning company's employee list
						// (scout.chief.pl.employees), not into the player's list.
						n2.InnerText = Game.Instance.player.pubs [i].scout.chief.pl.employees.IndexOf (Game.Instance.player.pubs [i].scout).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Thief_" + i.ToString ());
					if (Game.Instance.player.pubs [i].thief == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].thief != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Thief_Chief_" + i.ToString ());
						n2.InnerText = (Array.IndexOf (Game.Instance.companylogos, Game.Instance.player.pubs [i].thief.chief.companySprite) - 1).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_Thief_" + i.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].thief.chief.pl.employees.IndexOf (Game.Instance.player.pubs [i].thief).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_BProvoker_" + i.ToString ());
					if (Game.Instance.player.pubs [i].bprovoker == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].bprovoker != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_BProvoker_Chief_" + i.ToString ());
						n2.InnerText = (Array.IndexOf (Game.Instance.companylogos, Game.Instance.player.pubs [i].bprovoker.chief.companySprite) - 1).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_BProvoker_" + i.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].bprovoker.chief.pl.employees.IndexOf (Game.Instance.player.pubs [i].bprovoker).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_PProvoker_" + i.ToString ());
					if (Game.Instance.player.pubs [i].pprovoker == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].pprovoker != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_PProvoker_Chief_" + i.ToString ());
						n2.InnerText = (Array.IndexOf (Game.Instance.companylogos, Game.Instance.player.pubs [i].pprovoker.chief.companySprite) - 1).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_PProvoker_" + i.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].pprovoker.chief.pl.employees.IndexOf (Game.Instance.player.pubs [i].pprovoker).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_AntiPR_" + i.ToString ());
					if (Game.Instance.player.pubs [i].antipr == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].antipr != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_AntiPR_Chief_" + i.ToString ());
						n2.InnerText = (Array.IndexOf (Game.Instance.companylogos, Game.Instance.player.pubs [i].antipr.chief.companySprite) - 1).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_AntiPR_" + i.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].antipr.chief.pl.employees.IndexOf (Game.Instance.player.pubs [i].antipr).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Player_Pubs_Spoiler_" + i.ToString ());
					if (Game.Instance.player.pubs [i].spoiler == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.player.pubs [i].spoiler != null) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_Spoiler_Chief_" + i.ToString ());
						n2.InnerText = (Array.IndexOf (Game.Instance.companylogos, Game.Instance.player.pubs [i].spoiler.chief.companySprite) - 1).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_Spoiler_" + i.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].spoiler.chief.pl.employees.IndexOf (Game.Instance.player.pubs [i].spoiler).ToString ();
						n1.AppendChild (n2);
					}
					// The recent-change values for popularity, mess and rent, plus the beer-drink
					// count, are written as raw numbers.
					n2 = xmlDoc.CreateElement ("Player_Pubs_PopulChange_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].popul_change.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_MessChange_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].mess_change.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_RentChange_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].rent_change.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_BeerDrink_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].beer_drink.ToString ();
					n1.AppendChild (n2);
					// spy_detected is written with ToString, while the success flag that follows
					// uses the 1/0 branch.
					n2 = xmlDoc.CreateElement ("Player_Pubs_Spy_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].spy_detected.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_SuccesSpy_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._succes_spy) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_NeedCapac_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._need_up_capacity) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					// The four rating counters for the pub are saved directly, from very bad to
					// very good.
					n2 = xmlDoc.CreateElement ("Player_Pubs_VeryBad_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].verybad_num.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Bad_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].bad_num.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_Good_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].good_num.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_VeryGood_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].verygood_num.ToString ();
					n1.AppendChild (n2);
					// For each of the twelve client groups there are five counters. The pub index
					// sits in the middle of the name and the group index at the end, as in
					// Player_Pubs_0_Escape_11.
					for (int j = 0; j < 12; j++) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_FromRival_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].clients_from_rival [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_Escape_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].client_escape [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_NoDrink_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].client_no_drink [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_OneDrink_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].client_one_drink [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_TwoDrink_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].client_two_drink [j].ToString ();
						n1.AppendChild (n2);
					}
					// The no-beer message flag and the small-event counter come before the
					// automatic staff assignments.
					n2 = xmlDoc.CreateElement ("Player_Pubs_NoBeerMessage_" + i.ToString ());
					if (Game.Instance.player.pubs [i]._no_beer_message) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_SmallEventCounter_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].small_event_counter.ToString ();
					n1.AppendChild (n2);
					// The automatic assignments use a different rule from the staff slots: there
					// is no separate flag, and "-1" marks an empty slot. An assigned employee who
					// is not in player.employees also comes out as -1, so a reader cannot tell
					// that case apart from an empty slot.
					n2 = xmlDoc.CreateElement ("Player_Pubs_AutoBartender_" + i.ToString ());
					if (Game.Instance.player.pubs [i].auto_bartender == null) {
						n2.InnerText = "-1";
					} else {
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].auto_bartender).ToString ();
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_AutoCleaner_" + i.ToString ());
					if (Game.Instance.player.pubs [i].auto_cleaner == null) {
						n2.InnerText = "-1";
					} else {
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].auto_cleaner).ToString ();
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_AutoSecurity_" + i.ToString ());
					if (Game.Instance.player.pubs [i].auto_security == null) {
						n2.InnerText = "-1";
					} else {
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].auto_security).ToString ();
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_AutoPR_" + i.ToString ());
					if (Game.Instance.player.pubs [i].auto_pr == null) {
						n2.InnerText = "-1";
					} else {
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.pubs [i].auto_pr).ToString ();
					}
					n1.AppendChild (n2);
					// The pub statistics cover ten periods, abbreviated in the names: CH/OH
					// current and previous hour, CD/OD day, CW/OW week, CM/OM month, CC current
					// chapter and AT all time. Each period has clients, beer, quality, income and
					// cost, which makes 50 elements per pub.
					n2 = xmlDoc.CreateElement ("Player_Pubs_CHClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_hour_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CHBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_hour_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CHQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_hour_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CHIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_hour_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CHCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_hour_cost.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OHClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_hour_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OHBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_hour_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OHQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_hour_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OHIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_hour_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OHCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_hour_cost.ToString ();
					n1.AppendChild (n2);
					// The day-level figures begin here, in the same five-field order as the hour
					// figures: clients, beer, quality, income, cost.
					n2 = xmlDoc.CreateElement ("Player_Pubs_CDClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_day_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CDBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_day_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CDQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_day_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CDIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_day_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CDCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_day_cost.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ODClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_day_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ODBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_day_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ODQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_day_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ODIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_day_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ODCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_day_cost.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CWClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_week_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CWBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_week_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CWQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_week_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CWIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_week_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CWCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_week_cost.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OWClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_week_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OWBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_week_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OWQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_week_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OWIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_week_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OWCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_week_cost.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CMClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_month_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CMBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_month_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CMQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_month_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CMIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_month_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CMCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_month_cost.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OMClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_month_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OMBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_month_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OMQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_month_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OMIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_month_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_OMCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].old_month_cost.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CCClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_chapter_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CCBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_chapter_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CCQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_chapter_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CCIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_chapter_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_CCCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].cur_chapter_cost.ToString ();
					n1.AppendChild (n2);
					// The all-time totals close the statistics block. No previous-chapter set is
					// written to go with the current-chapter figures.
					n2 = xmlDoc.CreateElement ("Player_Pubs_ATClients_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].all_time_clients.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ATBeer_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].all_time_beer.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ATQual_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].all_time_qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ATIncome_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].all_time_income.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Pubs_ATCost_" + i.ToString ());
					n2.InnerText = Game.Instance.player.pubs [i].all_time_cost.ToString ();
					n1.AppendChild (n2);
					// For each of seventy drink slots, seven per-period counters are written,
					// which is 490 elements per pub. The pub index sits in the middle:
					// Player_Pubs_1_Drink_AllTime_69 is the last slot of pub 1.
					for (int j = 0; j < 70; j++) {
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_Drink_CurDay_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].beers_cur_day [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_Drink_OldDay_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].beers_old_day [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_Drink_CurWeek_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].beers_cur_week [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_Drink_OldWeek_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].beers_old_week [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_Drink_CurMonth_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].beers_cur_month [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_Drink_OldMonth_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].beers_old_month [j].ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Pubs_" + i.ToString () + "_Drink_AllTime_" + j.ToString ());
						n2.InnerText = Game.Instance.player.pubs [i].beers_all_time [j].ToString ();
						n1.AppendChild (n2);
					}
				}
			}
			// For each rival, at most one pub is saved. The flag says whether its pub list is
			// non-empty, and only pubs[0] is written, even if a rival holds more than one pub.
			for (int i = 0; i < 6; i++) {
				n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pub_");
				if (Game.Instance.enemies [i].pubs.Count > 0) {
					n2.InnerText = "1";
				} else {
					n2.InnerText = "0";
				}
				n1.AppendChild (n2);
				// The whole rival-pub block is skipped when the list is empty, so a rival whose
				// flag is "0" has none of the Enemy_i_Pubs_ elements.
				if (Game.Instance.enemies [i].pubs.Count > 0) {
					// This flag's name follows its own pattern, _Enemy_Pubs_Catch_ followed by the
					// rival index, unlike the Enemy_i_Pubs_ names around it.
					n2 = xmlDoc.CreateElement ("_Enemy_Pubs_Catch_" + i.ToString ());
					if (Game.Instance.enemies [i].pubs [0]._proverka_catch == false) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					// The rival pub's element names end with an underscore where the player's pubs
					// have a pub index. Rival 2's district is Enemy_2_Pubs_District_.
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_District_");
					n2.InnerText = Array.IndexOf (Game.Instance.districts, Game.Instance.enemies [i].pubs [0].district).ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Popul_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].popularity.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Mess_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].mess.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Rent_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].rent.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Capac_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].capacity.ToString ();
					n1.AppendChild (n2);
					// The rival pub's beers omit the note field. Each name ends with the beer
					// index and an underscore: Enemy_2_Pubs_Beer_Sort_0_.
					int beerSaleCount = Game.Instance.enemies[i].pubs[0].beer_sale.Count;
					n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_Pubs_Beer_Num_");
					n2.InnerText = beerSaleCount.ToString();
					n1.AppendChild(n2);
					if (Game.Instance.enemies[i].pubs[0].beer_sale.Count > 0) {
						for (int j = 0; j < beerSaleCount; j++) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Beer_Sort_" + j.ToString () + "_");
							n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.enemies [i].pubs [0].beer_sale [j].sort).ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Beer_Pints_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].beer_sale [j].pints.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Beer_Qual_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].beer_sale [j].quality.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Beer_Alco_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].beer_sale [j].beer_alcohol.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Beer_Sweet_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].beer_sale [j].beer_sweetness.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Beer_Crea_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].beer_sale [j].beer_creativity.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Beer_Srok_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].beer_sale [j].current_srok.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Beer_Price_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].beer_sale [j].current_price.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Beer_Name_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].beer_sale [j].beer_name;
							n1.AppendChild (n2);
						}
					}
					// Four upgrade levels and twelve client groups of seventy drink counters
					// follow, the same as for a player pub but with the rival index in place of
					// the pub index.
					for (int j = 0; j < 4; j++) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Upgrades_" + j.ToString () + "_");
						n2.InnerText = Game.Instance.enemies [i].pubs [0].pubups [j].current_level.ToString ();
						n1.AppendChild (n2);
					}
					// Client names for rival pubs put the drink index before the group:
					// Enemy_2_Pubs_Clients_Drink_69_11_ is the last counter of group 11.
					for (int j = 0; j < 12; j++) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Clients_Num_" + j.ToString () + "_");
						n2.InnerText = Game.Instance.enemies [i].pubs [0].clients [j].num.ToString ();
						n1.AppendChild (n2);
						for (int k = 0; k < 70; k++) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Clients_Drink_" + k.ToString () + "_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].clients [j].drink [k].ToString ();
							n1.AppendChild (n2);
						}
						int prefsBeerCount = Game.Instance.enemies[i].pubs[0].clients[j].prefs_beer.Count;
						n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_Pubs_Clients_PrefBeer_Num_" + j.ToString() + "_");
						n2.InnerText = prefsBeerCount.ToString();
						n1.AppendChild(n2);
						if (Game.Instance.enemies[i].pubs[0].clients[j].prefs_beer.Count > 0) {
							for (int k = 0; k < Game.Instance.enemies [i].pubs [0].clients [j].prefs_beer.Count; k++) {
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Clients_PrefBeer_" + k.ToString () + "_" + j.ToString () + "_");
								n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.enemies [i].pubs [0].clients [j].prefs_beer [k]).ToString ();
								n1.AppendChild (n2);
							}
						}
						int prefsColorCount = Game.Instance.enemies[i].pubs[0].clients[j].prefs_color.Count;
						n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_Pubs_Clients_PrefColor_Num_" + j.ToString() + "_");
						n2.InnerText = prefsColorCount.ToString();
						n1.AppendChild(n2);
						for (int k = 0; k < Game.Instance.enemies [i].pubs [0].clients [j].prefs_color.Count; k++) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Clients_PrefColor_" + k.ToString () + "_" + j.ToString () + "_");
							n2.InnerText = Array.IndexOf (Game.Instance.colors, Game.Instance.enemies [i].pubs [0].clients [j].prefs_color [k]).ToString ();
							n1.AppendChild (n2);
						}
						int prefsCategoryCount = Game.Instance.enemies[i].pubs[0].clients[j].prefs_category.Count;
						n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_Pubs_Clients_PrefCategory_Num_" + j.ToString() + "_");
						n2.InnerText = prefsCategoryCount.ToString();
						n1.AppendChild(n2);
						for (int k = 0; k < Game.Instance.enemies [i].pubs [0].clients [j].prefs_category.Count; k++) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Clients_PrefCategory_" + k.ToString () + "_" + j.ToString () + "_");
							n2.InnerText = Array.IndexOf (Game.Instance.categories, Game.Instance.enemies [i].pubs [0].clients [j].prefs_category [k]).ToString ();
							n1.AppendChild (n2);
						}
						int prefsAlcoCount = Game.Instance.enemies[i].pubs[0].clients[j].prefs_alco.Count;
						n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_Pubs_Clients_PrefAlco_Num_" + j.ToString() + "_");
						n2.InnerText = prefsAlcoCount.ToString();
						n1.AppendChild(n2);
						for (int k = 0; k < Game.Instance.enemies [i].pubs [0].clients [j].prefs_alco.Count; k++) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Clients_PrefAlco_" + k.ToString () + "_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].clients [j].prefs_alco [k].ToString ();
							n1.AppendChild (n2);
						}
						int prefsSweetCount = Game.Instance.enemies[i].pubs[0].clients[j].prefs_sweet.Count;
						n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_Pubs_Clients_PrefSweet_Num_" + j.ToString() + "_");
						n2.InnerText = prefsSweetCount.ToString();
						n1.AppendChild(n2);
						for (int k = 0; k < Game.Instance.enemies [i].pubs [0].clients [j].prefs_sweet.Count; k++) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Clients_PrefSweet_" + k.ToString () + "_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].clients [j].prefs_sweet [k].ToString ();
							n1.AppendChild (n2);
						}
						int prefsCrea = Game.Instance.enemies[i].pubs[0].clients[j].prefs_crea.Count;
						n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_Pubs_Clients_PrefCrea_Num_" + j.ToString() + "_");
						n2.InnerText = prefsCrea.ToString();
						n1.AppendChild(n2);
						for (int k = 0; k < Game.Instance.enemies [i].pubs [0].clients [j].prefs_crea.Count; k++) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Clients_PrefCrea_" + k.ToString () + "_" + j.ToString () + "_");
							n2.InnerText = Game.Instance.enemies [i].pubs [0].clients [j].prefs_crea [k].ToString ();
							n1.AppendChild (n2);
						}
					}
					// For rival staff slots, the flag and the value differ only by the leading
					// underscore: _Enemy_2_Pubs_Bartender_ holds the flag and
					// Enemy_2_Pubs_Bartender_ holds the worker's position.
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_Bartender_");
					if (Game.Instance.enemies [i].pubs [0].bartender == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].bartender != null) {
						// A rival pub's staff are looked up in that rival's own employee list,
						// enemies[i].employees, not in the player's list.
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Bartender_");
						n2.InnerText = Game.Instance.enemies [i].employees.IndexOf (Game.Instance.enemies [i].pubs [0].bartender).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_Security_");
					if (Game.Instance.enemies [i].pubs [0].security == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].security != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Security_");
						n2.InnerText = Game.Instance.enemies [i].employees.IndexOf (Game.Instance.enemies [i].pubs [0].security).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_Cleaner_");
					if (Game.Instance.enemies [i].pubs [0].cleaner == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].cleaner != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Cleaner_");
						n2.InnerText = Game.Instance.enemies [i].employees.IndexOf (Game.Instance.enemies [i].pubs [0].cleaner).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_Antitax_");
					if (Game.Instance.enemies [i].pubs [0].antitax == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].antitax != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Antitax_");
						n2.InnerText = Game.Instance.enemies [i].employees.IndexOf (Game.Instance.enemies [i].pubs [0].antitax).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_PR_");
					if (Game.Instance.enemies [i].pubs [0].pr == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].pr != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_PR_");
						n2.InnerText = Game.Instance.enemies [i].employees.IndexOf (Game.Instance.enemies [i].pubs [0].pr).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_Briber_");
					if (Game.Instance.enemies [i].pubs [0].briber == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].briber != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Briber_");
						n2.InnerText = Game.Instance.enemies [i].employees.IndexOf (Game.Instance.enemies [i].pubs [0].briber).ToString ();
						n1.AppendChild (n2);
					}
					// The rival pub's event flags, counters and timers mirror the player-pub
					// fields in the same order, using the rival index in each name.
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_ActiveBrawl_");
					if (Game.Instance.enemies [i].pubs [0]._active_brawl) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_ActiveProverka_");
					if (Game.Instance.enemies [i].pubs [0]._active_proverka) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_ActiveVisit_");
					if (Game.Instance.enemies [i].pubs [0]._active_visit) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Days_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].days.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_NewCounter_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].new_counter.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_JustOpen_");
					if (Game.Instance.enemies [i].pubs [0]._justopen) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_JustClose_");
					if (Game.Instance.enemies [i].pubs [0]._justclose) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_PenaltyClose_");
					if (Game.Instance.enemies [i].pubs [0]._penalty_close) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_FreeTime_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].free_time.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_AntitaxKoef_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].antitax_koef.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_LikeTime_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].like_time.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_DislikeTime_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].dislike_time.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_NoPortion_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].no_portion.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Razvedka_");
					if (Game.Instance.enemies [i].pubs [0]._razvedka) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Proverka_");
					if (Game.Instance.enemies [i].pubs [0]._proverka) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Brawl_");
					if (Game.Instance.enemies [i].pubs [0]._brawl) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Penalty_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].penalty.ToString ();
					n1.AppendChild (n2);
					// The agent slots in a rival pub are written as a flag and one index into
					// player.employees, with no chief element as the player's pubs have. An agent
					// who is not in the player's list is saved as -1.
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_Scout_");
					if (Game.Instance.enemies [i].pubs [0].scout == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].scout != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Scout_");
						// This lookup uses Game.Instance.player.employees, so a restored scout can
						// only be matched to one of the player's employees.
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.enemies [i].pubs [0].scout).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_Thief_");
					if (Game.Instance.enemies [i].pubs [0].thief == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].thief != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Thief_");
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.enemies [i].pubs [0].thief).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_BProvoker_");
					if (Game.Instance.enemies [i].pubs [0].bprovoker == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].bprovoker != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_BProvoker_");
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.enemies [i].pubs [0].bprovoker).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_PProvoker_");
					if (Game.Instance.enemies [i].pubs [0].pprovoker == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].pprovoker != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_PProvoker_");
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.enemies [i].pubs [0].pprovoker).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_AntiPR_");
					if (Game.Instance.enemies [i].pubs [0].antipr == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].antipr != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_AntiPR_");
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.enemies [i].pubs [0].antipr).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Pubs_Spoiler_");
					if (Game.Instance.enemies [i].pubs [0].spoiler == null) {
						n2.InnerText = "0";
					} else {
						n2.InnerText = "1";
					}
					n1.AppendChild (n2);
					if (Game.Instance.enemies [i].pubs [0].spoiler != null) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Spoiler_");
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.enemies [i].pubs [0].spoiler).ToString ();
						n1.AppendChild (n2);
					}
					// The rival pub's change values and spy figures use the same encoding as the
					// player pub's.
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_PopulChange_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].popul_change.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_MessChange_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].mess_change.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_RentChange_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].rent_change.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_BeerDrink_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].beer_drink.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_Spy_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].spy_detected.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_SuccesSpy_");
					if (Game.Instance.enemies [i].pubs [0]._succes_spy) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Pubs_NeedCapac_");
					if (Game.Instance.enemies [i].pubs [0]._need_up_capacity) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					// These rating counters leave "Pubs" out of the name (Enemy_2_VeryBad_),
					// unlike the rest of the rival pub's fields.
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_VeryBad_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].verybad_num.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Bad_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].bad_num.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Good_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].good_num.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_VeryGood_");
					n2.InnerText = Game.Instance.enemies [i].pubs [0].verygood_num.ToString ();
					n1.AppendChild (n2);
					// Only the twelve from-rival counters are saved for a rival pub. The escape
					// and drink-count arrays kept for player pubs are not written here.
					for (int j = 0; j < 12; j++) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_FromRival_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].pubs [0].clients_from_rival [j].ToString ();
						n1.AppendChild (n2);
					}
				}
			}
			// Each boiler entry stores its pints and impurity, then a brewing flag and a cleaning
			// flag. Each flag is followed by references that are written only when the flag is
			// set.
			int boilersCount = Game.Instance.player.boilers.Count;
			n2 = xmlDoc.CreateElement("Player_Boilers_Num");
			n2.InnerText = boilersCount.ToString();
			n1.AppendChild(n2);
			if (Game.Instance.player.boilers.Count > 0) {
				for (int i = 0; i < boilersCount; i++) {
					// Boilers are identified only by their position i in player.boilers, and every
					// field name ends with that index.
					n2 = xmlDoc.CreateElement ("Player_Boilers_Pints_" + i.ToString ());
					n2.InnerText = Game.Instance.player.boilers [i].kettle_pints.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Boilers_Impur_" + i.ToString ());
					n2.InnerText = Game.Instance.player.boilers [i].impurity.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Player_Boilers_Brewing_" + i.ToString ());
					if (Game.Instance.player.boilers [i]._brewing == true) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					// A brewing boiler stores two indices: its wort's position in player.suslo,
					// which was written earlier in this file, and its worker's position in
					// player.employees. A wort or worker that is not in its list is saved as -1.
					if (Game.Instance.player.boilers [i]._brewing) {
						n2 = xmlDoc.CreateElement ("Player_Boilers_Suslo_" + i.ToString ());
						n2.InnerText = Game.Instance.player.suslo.IndexOf (Game.Instance.player.boilers [i].brew_suslo).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Boilers_Brewer_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.boilers [i].worker).ToString ();
						n1.AppendChild (n2);
					}
					n2 = xmlDoc.CreateElement ("Player_Boilers_Cleaning_" + i.ToString ());
					if (Game.Instance.player.boilers [i]._cleaning == true) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					// A cleaning boiler stores the same worker field under the Cleaner name. If
					// both flags are set, the worker's index is written twice, under both names.
					if (Game.Instance.player.boilers [i]._cleaning) {
						n2 = xmlDoc.CreateElement ("Player_Boilers_Cleaner_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.boilers [i].worker).ToString ();
						n1.AppendChild (n2);
					}
				}
			}
			// Rival boilers follow the player's layout. Wort and worker indices refer to that
			// rival's own suslo and employees lists.
			for (int i = 0; i < 6; i++) {
				boilersCount = Game.Instance.enemies[i].boilers.Count;
				n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_Boilers_Num");
				n2.InnerText = boilersCount.ToString();
				n1.AppendChild(n2);
				if (Game.Instance.enemies[i].boilers.Count > 0) {
					for (int j = 0; j < boilersCount; j++) {
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Boilers_Pints_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].boilers [j].kettle_pints.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Boilers_Impur_" + j.ToString ());
						n2.InnerText = Game.Instance.enemies [i].boilers [j].impurity.ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Boilers_Brewing_" + j.ToString ());
						if (Game.Instance.enemies [i].boilers [j]._brewing) {
							n2.InnerText = "1";
						} else {
							n2.InnerText = "0";
						}
						n1.AppendChild (n2);
						if (Game.Instance.enemies [i].boilers [j]._brewing) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Boilers_Suslo_" + j.ToString ());
							n2.InnerText = Game.Instance.enemies [i].suslo.IndexOf (Game.Instance.enemies [i].boilers [j].brew_suslo).ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Boilers_Brewer_" + j.ToString ());
							n2.InnerText = Game.Instance.enemies [i].employees.IndexOf (Game.Instance.enemies [i].boilers [j].worker).ToString ();
							n1.AppendChild (n2);
						}
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Boilers_Cleaning_" + j.ToString ());
						if (Game.Instance.enemies [i].boilers [j]._cleaning) {
							n2.InnerText = "1";
						} else {
							n2.InnerText = "0";
						}
						n1.AppendChild (n2);
						if (Game.Instance.enemies [i].boilers [j]._cleaning) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Boilers_Cleaner_" + j.ToString ());
							n2.InnerText = Game.Instance.enemies [i].employees.IndexOf (Game.Instance.enemies [i].boilers [j].worker).ToString ();
							n1.AppendChild (n2);
						}
					}
				}
			}
			// Each car stores its cargo list, with ten beer fields per item including the note,
			// and then a transporting flag. The flag is set when destination_pub is not null.
			int carsCount = Game.Instance.player.cars.Count;
			n2 = xmlDoc.CreateElement("Player_Cars_Num");
			n2.InnerText = carsCount.ToString();
			n1.AppendChild(n2);
			if (Game.Instance.player.cars.Count > 0) {
				for (int i = 0; i < carsCount; i++) {
					int carsCargoCount = Game.Instance.player.cars[i].cargo.Count;
					n2 = xmlDoc.CreateElement("Player_Cars_Cargo_Num_" + i.ToString());
					n2.InnerText = carsCargoCount.ToString();
					n1.AppendChild(n2);
					if (Game.Instance.player.cars[i].cargo.Count > 0) {
						for (int j = 0; j < carsCargoCount; j++) {
							// Cargo names put the car index before the item index. Car 0's third
							// item is Player_Cars_Cargo_Sort_0_2.
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Sort_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.cars [i].cargo [j].sort).ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Pints_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.player.cars [i].cargo [j].pints.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Qual_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.player.cars [i].cargo [j].quality.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Alco_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.player.cars [i].cargo [j].beer_alcohol.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Sweet_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.player.cars [i].cargo [j].beer_sweetness.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Crea_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.player.cars [i].cargo [j].beer_creativity.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Srok_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.player.cars [i].cargo [j].current_srok.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Price_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.player.cars [i].cargo [j].current_price.ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Name_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.player.cars [i].cargo [j].beer_name;
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Player_Cars_Cargo_Note_" + i.ToString () + "_" + j.ToString ());
							n2.InnerText = Game.Instance.player.cars [i].cargo [j].beer_note;
							n1.AppendChild (n2);
						}
					}
					n2 = xmlDoc.CreateElement ("Player_Cars_Transporting_" + i.ToString ());
					if (Game.Instance.player.cars [i].destination_pub != null) {
						n2.InnerText = "1";
					} else {
						n2.InnerText = "0";
					}
					n1.AppendChild (n2);
					// A transporting car also stores its destination as a position in player.pubs
					// and its driver as a position in player.employees. Both are written only
					// while destination_pub is not null.
					if (Game.Instance.player.cars [i].destination_pub != null) {
						n2 = xmlDoc.CreateElement ("Player_Cars_Pub_" + i.ToString ());
						n2.InnerText = Game.Instance.player.pubs.IndexOf (Game.Instance.player.cars [i].destination_pub).ToString ();
						n1.AppendChild (n2);
						n2 = xmlDoc.CreateElement ("Player_Cars_Driver_" + i.ToString ());
						n2.InnerText = Game.Instance.player.employees.IndexOf (Game.Instance.player.cars [i].driver).ToString ();
						n1.AppendChild (n2);
					}
				}
			}
			// Rival cars use the same layout without the cargo note. Their destination and driver
			// are looked up in that rival's own pubs and employees lists.
			for (int i = 0; i < 6; i++) {
				int carsCount2 = Game.Instance.enemies[i].cars.Count;
				n2 = xmlDoc.CreateElement("Enemy_" + i.ToString() + "_Cars_Num");
				n2.InnerText = carsCount2.ToString();
				n1.AppendChild(n2);
				if (Game.Instance.enemies[i].cars.Count > 0) {
					for (int j = 0; j < carsCount2; j++) {
						int carsCargoCount2 = Game.Instance.enemies [i].cars [j].cargo.Count;
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Num_" + j.ToString ());
						n2.InnerText = carsCargoCount2.ToString ();
						n1.AppendChild (n2);
						if (Game.Instance.enemies [i].cars [j].cargo.Count > 0) {
							for (int k = 0; k < carsCargoCount2; k++) {
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Sort_" + j.ToString () + "_" + k.ToString ());
								n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.enemies [i].cars [j].cargo [k].sort).ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Pints_" + j.ToString () + "_" + k.ToString ());
								n2.InnerText = Game.Instance.enemies [i].cars [j].cargo [k].pints.ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Qual_" + j.ToString () + "_" + k.ToString ());
								n2.InnerText = Game.Instance.enemies [i].cars [j].cargo [k].quality.ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Alco_" + j.ToString () + "_" + k.ToString ());
								n2.InnerText = Game.Instance.enemies [i].cars [j].cargo [k].beer_alcohol.ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Sweet_" + j.ToString () + "_" + k.ToString ());
								n2.InnerText = Game.Instance.enemies [i].cars [j].cargo [k].beer_sweetness.ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Crea_" + j.ToString () + "_" + k.ToString ());
								n2.InnerText = Game.Instance.enemies [i].cars [j].cargo [k].beer_creativity.ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Srok_" + j.ToString () + "_" + k.ToString ());
								n2.InnerText = Game.Instance.enemies [i].cars [j].cargo [k].current_srok.ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Price_" + j.ToString () + "_" + k.ToString ());
								n2.InnerText = Game.Instance.enemies [i].cars [j].cargo [k].current_price.ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Cargo_Name_" + j.ToString () + "_" + k.ToString ());
								n2.InnerText = Game.Instance.enemies [i].cars [j].cargo [k].beer_name;
								n1.AppendChild (n2);
							}
						}
						n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Transporting_" + j.ToString ());
						if (Game.Instance.enemies [i].cars [j].destination_pub != null) {
							n2.InnerText = "1";
						} else {
							n2.InnerText = "0";
						}
						n1.AppendChild (n2);
						if (Game.Instance.enemies [i].cars [j].destination_pub != null) {
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Pub_" + j.ToString ());
							n2.InnerText = Game.Instance.enemies [i].pubs.IndexOf (Game.Instance.enemies [i].cars [j].destination_pub).ToString ();
							n1.AppendChild (n2);
							n2 = xmlDoc.CreateElement ("Enemy_" + i.ToString () + "_Cars_Driver_" + j.ToString ());
							n2.InnerText = Game.Instance.enemies [i].employees.IndexOf (Game.Instance.enemies [i].cars [j].driver).ToString ();
							n1.AppendChild (n2);
						}
					}
				}
			}
			// The nomination counter is followed by the player's five festival entries.
			n2 = xmlDoc.CreateElement ("Win_Nomin");
			n2.InnerText = Game.Instance.player.win_nomin.ToString ();
			n1.AppendChild (n2);
			// Each festival entry is a flag followed, when present, by nine named fields: sort
			// index, pints, quality, alcohol, sweetness, creativity, srok, price and name. The
			// field names are words, not numbers as in the best-beer records.
			n2 = xmlDoc.CreateElement ("_Player_Fest_Bitter_Beer");
			if (Game.Instance.player.fest_bitter_beer == null) {
				n2.InnerText = "0";
			} else {
				n2.InnerText = "1";
			}
			n1.AppendChild (n2);
			if (Game.Instance.player.fest_bitter_beer != null) {
				n2 = xmlDoc.CreateElement ("Player_Fest_Bitter_Sort");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.fest_bitter_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Bitter_Pints");
				n2.InnerText = Game.Instance.player.fest_bitter_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Bitter_Qual");
				n2.InnerText = Game.Instance.player.fest_bitter_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Bitter_Alco");
				n2.InnerText = Game.Instance.player.fest_bitter_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Bitter_Sweet");
				n2.InnerText = Game.Instance.player.fest_bitter_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Bitter_Crea");
				n2.InnerText = Game.Instance.player.fest_bitter_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Bitter_Srok");
				n2.InnerText = Game.Instance.player.fest_bitter_beer.current_srok.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Bitter_Price");
				n2.InnerText = Game.Instance.player.fest_bitter_beer.current_price.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Bitter_Name");
				n2.InnerText = Game.Instance.player.fest_bitter_beer.beer_name;
				n1.AppendChild (n2);
			}
			n2 = xmlDoc.CreateElement ("_Player_Fest_Crea_Beer");
			if (Game.Instance.player.fest_crea_beer == null) {
				n2.InnerText = "0";
			} else {
				n2.InnerText = "1";
			}
			n1.AppendChild (n2);
			if (Game.Instance.player.fest_crea_beer != null) {
				n2 = xmlDoc.CreateElement ("Player_Fest_Crea_Sort");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.fest_crea_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Crea_Pints");
				n2.InnerText = Game.Instance.player.fest_crea_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Crea_Qual");
				n2.InnerText = Game.Instance.player.fest_crea_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Crea_Alco");
				n2.InnerText = Game.Instance.player.fest_crea_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Crea_Sweet");
				n2.InnerText = Game.Instance.player.fest_crea_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Crea_Crea");
				n2.InnerText = Game.Instance.player.fest_crea_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Crea_Srok");
				n2.InnerText = Game.Instance.player.fest_crea_beer.current_srok.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Crea_Price");
				n2.InnerText = Game.Instance.player.fest_crea_beer.current_price.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Crea_Name");
				n2.InnerText = Game.Instance.player.fest_crea_beer.beer_name;
				n1.AppendChild (n2);
			}
			n2 = xmlDoc.CreateElement ("_Player_Fest_Light_Beer");
			if (Game.Instance.player.fest_light_beer == null) {
				n2.InnerText = "0";
			} else {
				n2.InnerText = "1";
			}
			n1.AppendChild (n2);
			if (Game.Instance.player.fest_light_beer != null) {
				n2 = xmlDoc.CreateElement ("Player_Fest_Light_Sort");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.fest_light_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Light_Pints");
				n2.InnerText = Game.Instance.player.fest_light_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Light_Qual");
				n2.InnerText = Game.Instance.player.fest_light_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Light_Alco");
				n2.InnerText = Game.Instance.player.fest_light_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Light_Sweet");
				n2.InnerText = Game.Instance.player.fest_light_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Light_Crea");
				n2.InnerText = Game.Instance.player.fest_light_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Light_Srok");
				n2.InnerText = Game.Instance.player.fest_light_beer.current_srok.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Light_Price");
				n2.InnerText = Game.Instance.player.fest_light_beer.current_price.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Light_Name");
				n2.InnerText = Game.Instance.player.fest_light_beer.beer_name;
				n1.AppendChild (n2);
			}
			n2 = xmlDoc.CreateElement ("_Player_Fest_Strong_Beer");
			if (Game.Instance.player.fest_strong_beer == null) {
				n2.InnerText = "0";
			} else {
				n2.InnerText = "1";
			}
			n1.AppendChild (n2);
			if (Game.Instance.player.fest_strong_beer != null) {
				n2 = xmlDoc.CreateElement ("Player_Fest_Strong_Sort");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.fest_strong_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Strong_Pints");
				n2.InnerText = Game.Instance.player.fest_strong_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Strong_Qual");
				n2.InnerText = Game.Instance.player.fest_strong_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Strong_Alco");
				n2.InnerText = Game.Instance.player.fest_strong_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Strong_Sweet");
				n2.InnerText = Game.Instance.player.fest_strong_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Strong_Crea");
				n2.InnerText = Game.Instance.player.fest_strong_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Strong_Srok");
				n2.InnerText = Game.Instance.player.fest_strong_beer.current_srok.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Strong_Price");
				n2.InnerText = Game.Instance.player.fest_strong_beer.current_price.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Strong_Name");
				n2.InnerText = Game.Instance.player.fest_strong_beer.beer_name;
				n1.AppendChild (n2);
			}
			n2 = xmlDoc.CreateElement ("_Player_Fest_Sweet_Beer");
			if (Game.Instance.player.fest_sweet_beer == null) {
				n2.InnerText = "0";
			} else {
				n2.InnerText = "1";
			}
			n1.AppendChild (n2);
			if (Game.Instance.player.fest_sweet_beer != null) {
				n2 = xmlDoc.CreateElement ("Player_Fest_Sweet_Sort");
				n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.player.fest_sweet_beer.sort).ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Sweet_Pints");
				n2.InnerText = Game.Instance.player.fest_sweet_beer.pints.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Sweet_Qual");
				n2.InnerText = Game.Instance.player.fest_sweet_beer.quality.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Sweet_Alco");
				n2.InnerText = Game.Instance.player.fest_sweet_beer.beer_alcohol.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Sweet_Sweet");
				n2.InnerText = Game.Instance.player.fest_sweet_beer.beer_sweetness.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Sweet_Crea");
				n2.InnerText = Game.Instance.player.fest_sweet_beer.beer_creativity.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Sweet_Srok");
				n2.InnerText = Game.Instance.player.fest_sweet_beer.current_srok.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Sweet_Price");
				n2.InnerText = Game.Instance.player.fest_sweet_beer.current_price.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Player_Fest_Sweet_Name");
				n2.InnerText = Game.Instance.player.fest_sweet_beer.beer_name;
				n1.AppendChild (n2);
			}
			// The player's finance report is stored for eight periods, prefixed CD, OD, CW, OW,
			// CM, OM, CC and AT. Each period has 29 fields: six production, six sales, six income,
			// ten cost and one total. That is 232 elements in all.
			n2 = xmlDoc.CreateElement ("Player_CDProduceSwill");
			n2.InnerText = Game.Instance.player.cur_day_produce_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDProduceCheap");
			n2.InnerText = Game.Instance.player.cur_day_produce_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDProduceSelected");
			n2.InnerText = Game.Instance.player.cur_day_produce_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDProduceElite");
			n2.InnerText = Game.Instance.player.cur_day_produce_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDProduceExclusive");
			n2.InnerText = Game.Instance.player.cur_day_produce_exclusive.ToString ();
			n1.AppendChild (n2);
			// The production block ends with a quality value next to the five tier counts, and the
			// sales block has the same layout.
			n2 = xmlDoc.CreateElement ("Player_CDProduceQual");
			n2.InnerText = Game.Instance.player.cur_day_produce_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDSellSwill");
			n2.InnerText = Game.Instance.player.cur_day_sell_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDSellCheap");
			n2.InnerText = Game.Instance.player.cur_day_sell_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDSellSelected");
			n2.InnerText = Game.Instance.player.cur_day_sell_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDSellElite");
			n2.InnerText = Game.Instance.player.cur_day_sell_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDSellExclusive");
			n2.InnerText = Game.Instance.player.cur_day_sell_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDSellQual");
			n2.InnerText = Game.Instance.player.cur_day_sell_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDIncomeSwill");
			n2.InnerText = Game.Instance.player.cur_day_income_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDIncomeCheap");
			n2.InnerText = Game.Instance.player.cur_day_income_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDIncomeSelected");
			n2.InnerText = Game.Instance.player.cur_day_income_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDIncomeElite");
			n2.InnerText = Game.Instance.player.cur_day_income_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDIncomeExclusive");
			n2.InnerText = Game.Instance.player.cur_day_income_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDIncomeOther");
			n2.InnerText = Game.Instance.player.cur_day_income_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostRaw");
			n2.InnerText = Game.Instance.player.cur_day_cost_raw.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostStaff");
			n2.InnerText = Game.Instance.player.cur_day_cost_staff.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostUpgrades");
			n2.InnerText = Game.Instance.player.cur_day_cost_upgrades.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostPubs");
			n2.InnerText = Game.Instance.player.cur_day_cost_pubs.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostEmployees");
			n2.InnerText = Game.Instance.player.cur_day_cost_employees.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostCars");
			n2.InnerText = Game.Instance.player.cur_day_cost_cars.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostEnergy");
			n2.InnerText = Game.Instance.player.cur_day_cost_energy.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostAgents");
			n2.InnerText = Game.Instance.player.cur_day_cost_agents.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostTaxes");
			n2.InnerText = Game.Instance.player.cur_day_cost_taxes.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CDCostOther");
			n2.InnerText = Game.Instance.player.cur_day_cost_other.ToString ();
			n1.AppendChild (n2);
			// Itog closes each period's 29-field group. The previous-day group starts immediately
			// after.
			n2 = xmlDoc.CreateElement ("Player_CDItog");
			n2.InnerText = Game.Instance.player.cur_day_itog.ToString ();
			n1.AppendChild (n2);
			// The previous-day figures repeat the current-day field order exactly, with OD in
			// place of CD.
			n2 = xmlDoc.CreateElement ("Player_ODProduceSwill");
			n2.InnerText = Game.Instance.player.old_day_produce_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODProduceCheap");
			n2.InnerText = Game.Instance.player.old_day_produce_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODProduceSelected");
			n2.InnerText = Game.Instance.player.old_day_produce_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODProduceElite");
			n2.InnerText = Game.Instance.player.old_day_produce_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODProduceExclusive");
			n2.InnerText = Game.Instance.player.old_day_produce_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODProduceQual");
			n2.InnerText = Game.Instance.player.old_day_produce_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODSellSwill");
			n2.InnerText = Game.Instance.player.old_day_sell_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODSellCheap");
			n2.InnerText = Game.Instance.player.old_day_sell_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODSellSelected");
			n2.InnerText = Game.Instance.player.old_day_sell_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODSellElite");
			n2.InnerText = Game.Instance.player.old_day_sell_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODSellExclusive");
			n2.InnerText = Game.Instance.player.old_day_sell_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODSellQual");
			n2.InnerText = Game.Instance.player.old_day_sell_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODIncomeSwill");
			n2.InnerText = Game.Instance.player.old_day_income_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODIncomeCheap");
			n2.InnerText = Game.Instance.player.old_day_income_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODIncomeSelected");
			n2.InnerText = Game.Instance.player.old_day_income_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODIncomeElite");
			n2.InnerText = Game.Instance.player.old_day_income_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODIncomeExclusive");
			n2.InnerText = Game.Instance.player.old_day_income_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODIncomeOther");
			n2.InnerText = Game.Instance.player.old_day_income_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostRaw");
			n2.InnerText = Game.Instance.player.old_day_cost_raw.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostStaff");
			n2.InnerText = Game.Instance.player.old_day_cost_staff.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostUpgrades");
			n2.InnerText = Game.Instance.player.old_day_cost_upgrades.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostPubs");
			n2.InnerText = Game.Instance.player.old_day_cost_pubs.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostEmployees");
			n2.InnerText = Game.Instance.player.old_day_cost_employees.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostCars");
			n2.InnerText = Game.Instance.player.old_day_cost_cars.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostEnergy");
			n2.InnerText = Game.Instance.player.old_day_cost_energy.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostAgents");
			n2.InnerText = Game.Instance.player.old_day_cost_agents.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostTaxes");
			n2.InnerText = Game.Instance.player.old_day_cost_taxes.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODCostOther");
			n2.InnerText = Game.Instance.player.old_day_cost_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ODItog");
			n2.InnerText = Game.Instance.player.old_day_itog.ToString ();
			n1.AppendChild (n2);
			// The week groups begin here and keep the same 29-field order.
			n2 = xmlDoc.CreateElement ("Player_CWProduceSwill");
			n2.InnerText = Game.Instance.player.cur_week_produce_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWProduceCheap");
			n2.InnerText = Game.Instance.player.cur_week_produce_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWProduceSelected");
			n2.InnerText = Game.Instance.player.cur_week_produce_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWProduceElite");
			n2.InnerText = Game.Instance.player.cur_week_produce_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWProduceExclusive");
			n2.InnerText = Game.Instance.player.cur_week_produce_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWProduceQual");
			n2.InnerText = Game.Instance.player.cur_week_produce_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWSellSwill");
			n2.InnerText = Game.Instance.player.cur_week_sell_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWSellCheap");
			n2.InnerText = Game.Instance.player.cur_week_sell_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWSellSelected");
			n2.InnerText = Game.Instance.player.cur_week_sell_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWSellElite");
			n2.InnerText = Game.Instance.player.cur_week_sell_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWSellExclusive");
			n2.InnerText = Game.Instance.player.cur_week_sell_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWSellQual");
			n2.InnerText = Game.Instance.player.cur_week_sell_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWIncomeSwill");
			n2.InnerText = Game.Instance.player.cur_week_income_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWIncomeCheap");
			n2.InnerText = Game.Instance.player.cur_week_income_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWIncomeSelected");
			n2.InnerText = Game.Instance.player.cur_week_income_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWIncomeElite");
			n2.InnerText = Game.Instance.player.cur_week_income_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWIncomeExclusive");
			n2.InnerText = Game.Instance.player.cur_week_income_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWIncomeOther");
			n2.InnerText = Game.Instance.player.cur_week_income_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostRaw");
			n2.InnerText = Game.Instance.player.cur_week_cost_raw.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostStaff");
			n2.InnerText = Game.Instance.player.cur_week_cost_staff.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostUpgrades");
			n2.InnerText = Game.Instance.player.cur_week_cost_upgrades.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostPubs");
			n2.InnerText = Game.Instance.player.cur_week_cost_pubs.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostEmployees");
			n2.InnerText = Game.Instance.player.cur_week_cost_employees.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostCars");
			n2.InnerText = Game.Instance.player.cur_week_cost_cars.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostEnergy");
			n2.InnerText = Game.Instance.player.cur_week_cost_energy.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostAgents");
			n2.InnerText = Game.Instance.player.cur_week_cost_agents.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostTaxes");
			n2.InnerText = Game.Instance.player.cur_week_cost_taxes.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWCostOther");
			n2.InnerText = Game.Instance.player.cur_week_cost_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CWItog");
			n2.InnerText = Game.Instance.player.cur_week_itog.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWProduceSwill");
			n2.InnerText = Game.Instance.player.old_week_produce_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWProduceCheap");
			n2.InnerText = Game.Instance.player.old_week_produce_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWProduceSelected");
			n2.InnerText = Game.Instance.player.old_week_produce_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWProduceElite");
			n2.InnerText = Game.Instance.player.old_week_produce_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWProduceExclusive");
			n2.InnerText = Game.Instance.player.old_week_produce_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWProduceQual");
			n2.InnerText = Game.Instance.player.old_week_produce_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWSellSwill");
			n2.InnerText = Game.Instance.player.old_week_sell_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWSellCheap");
			n2.InnerText = Game.Instance.player.old_week_sell_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWSellSelected");
			n2.InnerText = Game.Instance.player.old_week_sell_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWSellElite");
			n2.InnerText = Game.Instance.player.old_week_sell_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWSellExclusive");
			n2.InnerText = Game.Instance.player.old_week_sell_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWSellQual");
			n2.InnerText = Game.Instance.player.old_week_sell_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWIncomeSwill");
			n2.InnerText = Game.Instance.player.old_week_income_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWIncomeCheap");
			n2.InnerText = Game.Instance.player.old_week_income_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWIncomeSelected");
			n2.InnerText = Game.Instance.player.old_week_income_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWIncomeElite");
			n2.InnerText = Game.Instance.player.old_week_income_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWIncomeExclusive");
			n2.InnerText = Game.Instance.player.old_week_income_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWIncomeOther");
			n2.InnerText = Game.Instance.player.old_week_income_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostRaw");
			n2.InnerText = Game.Instance.player.old_week_cost_raw.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostStaff");
			n2.InnerText = Game.Instance.player.old_week_cost_staff.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostUpgrades");
			n2.InnerText = Game.Instance.player.old_week_cost_upgrades.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostPubs");
			n2.InnerText = Game.Instance.player.old_week_cost_pubs.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostEmployees");
			n2.InnerText = Game.Instance.player.old_week_cost_employees.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostCars");
			n2.InnerText = Game.Instance.player.old_week_cost_cars.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostEnergy");
			n2.InnerText = Game.Instance.player.old_week_cost_energy.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostAgents");
			n2.InnerText = Game.Instance.player.old_week_cost_agents.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostTaxes");
			n2.InnerText = Game.Instance.player.old_week_cost_taxes.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWCostOther");
			n2.InnerText = Game.Instance.player.old_week_cost_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OWItog");
			n2.InnerText = Game.Instance.player.old_week_itog.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMProduceSwill");
			n2.InnerText = Game.Instance.player.cur_month_produce_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMProduceCheap");
			n2.InnerText = Game.Instance.player.cur_month_produce_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMProduceSelected");
			n2.InnerText = Game.Instance.player.cur_month_produce_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMProduceElite");
			n2.InnerText = Game.Instance.player.cur_month_produce_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMProduceExclusive");
			n2.InnerText = Game.Instance.player.cur_month_produce_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMProduceQual");
			n2.InnerText = Game.Instance.player.cur_month_produce_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMSellSwill");
			n2.InnerText = Game.Instance.player.cur_month_sell_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMSellCheap");
			n2.InnerText = Game.Instance.player.cur_month_sell_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMSellSelected");
			n2.InnerText = Game.Instance.player.cur_month_sell_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMSellElite");
			n2.InnerText = Game.Instance.player.cur_month_sell_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMSellExclusive");
			n2.InnerText = Game.Instance.player.cur_month_sell_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMSellQual");
			n2.InnerText = Game.Instance.player.cur_month_sell_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMIncomeSwill");
			n2.InnerText = Game.Instance.player.cur_month_income_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMIncomeCheap");
			n2.InnerText = Game.Instance.player.cur_month_income_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMIncomeSelected");
			n2.InnerText = Game.Instance.player.cur_month_income_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMIncomeElite");
			n2.InnerText = Game.Instance.player.cur_month_income_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMIncomeExclusive");
			n2.InnerText = Game.Instance.player.cur_month_income_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMIncomeOther");
			n2.InnerText = Game.Instance.player.cur_month_income_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostRaw");
			n2.InnerText = Game.Instance.player.cur_month_cost_raw.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostStaff");
			n2.InnerText = Game.Instance.player.cur_month_cost_staff.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostUpgrades");
			n2.InnerText = Game.Instance.player.cur_month_cost_upgrades.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostPubs");
			n2.InnerText = Game.Instance.player.cur_month_cost_pubs.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostEmployees");
			n2.InnerText = Game.Instance.player.cur_month_cost_employees.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostCars");
			n2.InnerText = Game.Instance.player.cur_month_cost_cars.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostEnergy");
			n2.InnerText = Game.Instance.player.cur_month_cost_energy.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostAgents");
			n2.InnerText = Game.Instance.player.cur_month_cost_agents.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostTaxes");
			n2.InnerText = Game.Instance.player.cur_month_cost_taxes.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMCostOther");
			n2.InnerText = Game.Instance.player.cur_month_cost_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CMItog");
			n2.InnerText = Game.Instance.player.cur_month_itog.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMProduceSwill");
			n2.InnerText = Game.Instance.player.old_month_produce_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMProduceCheap");
			n2.InnerText = Game.Instance.player.old_month_produce_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMProduceSelected");
			n2.InnerText = Game.Instance.player.old_month_produce_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMProduceElite");
			n2.InnerText = Game.Instance.player.old_month_produce_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMProduceExclusive");
			n2.InnerText = Game.Instance.player.old_month_produce_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMProduceQual");
			n2.InnerText = Game.Instance.player.old_month_produce_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMSellSwill");
			n2.InnerText = Game.Instance.player.old_month_sell_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMSellCheap");
			n2.InnerText = Game.Instance.player.old_month_sell_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMSellSelected");
			n2.InnerText = Game.Instance.player.old_month_sell_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMSellElite");
			n2.InnerText = Game.Instance.player.old_month_sell_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMSellExclusive");
			n2.InnerText = Game.Instance.player.old_month_sell_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMSellQual");
			n2.InnerText = Game.Instance.player.old_month_sell_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMIncomeSwill");
			n2.InnerText = Game.Instance.player.old_month_income_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMIncomeCheap");
			n2.InnerText = Game.Instance.player.old_month_income_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMIncomeSelected");
			n2.InnerText = Game.Instance.player.old_month_income_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMIncomeElite");
			n2.InnerText = Game.Instance.player.old_month_income_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMIncomeExclusive");
			n2.InnerText = Game.Instance.player.old_month_income_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMIncomeOther");
			n2.InnerText = Game.Instance.player.old_month_income_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostRaw");
			n2.InnerText = Game.Instance.player.old_month_cost_raw.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostStaff");
			n2.InnerText = Game.Instance.player.old_month_cost_staff.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostUpgrades");
			n2.InnerText = Game.Instance.player.old_month_cost_upgrades.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostPubs");
			n2.InnerText = Game.Instance.player.old_month_cost_pubs.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostEmployees");
			n2.InnerText = Game.Instance.player.old_month_cost_employees.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostCars");
			n2.InnerText = Game.Instance.player.old_month_cost_cars.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostEnergy");
			n2.InnerText = Game.Instance.player.old_month_cost_energy.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostAgents");
			n2.InnerText = Game.Instance.player.old_month_cost_agents.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostTaxes");
			n2.InnerText = Game.Instance.player.old_month_cost_taxes.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMCostOther");
			n2.InnerText = Game.Instance.player.old_month_cost_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_OMItog");
			n2.InnerText = Game.Instance.player.old_month_itog.ToString ();
			n1.AppendChild (n2);
			// The current-chapter group has no previous-chapter counterpart, so the chapter data
			// is only these 29 CC fields.
			n2 = xmlDoc.CreateElement ("Player_CCProduceSwill");
			n2.InnerText = Game.Instance.player.cur_chapter_produce_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCProduceCheap");
			n2.InnerText = Game.Instance.player.cur_chapter_produce_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCProduceSelected");
			n2.InnerText = Game.Instance.player.cur_chapter_produce_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCProduceElite");
			n2.InnerText = Game.Instance.player.cur_chapter_produce_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCProduceExclusive");
			n2.InnerText = Game.Instance.player.cur_chapter_produce_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCProduceQual");
			n2.InnerText = Game.Instance.player.cur_chapter_produce_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCSellSwill");
			n2.InnerText = Game.Instance.player.cur_chapter_sell_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCSellCheap");
			n2.InnerText = Game.Instance.player.cur_chapter_sell_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCSellSelected");
			n2.InnerText = Game.Instance.player.cur_chapter_sell_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCSellElite");
			n2.InnerText = Game.Instance.player.cur_chapter_sell_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCSellExclusive");
			n2.InnerText = Game.Instance.player.cur_chapter_sell_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCSellQual");
			n2.InnerText = Game.Instance.player.cur_chapter_sell_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCIncomeSwill");
			n2.InnerText = Game.Instance.player.cur_chapter_income_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCIncomeCheap");
			n2.InnerText = Game.Instance.player.cur_chapter_income_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCIncomeSelected");
			n2.InnerText = Game.Instance.player.cur_chapter_income_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCIncomeElite");
			n2.InnerText = Game.Instance.player.cur_chapter_income_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCIncomeExclusive");
			n2.InnerText = Game.Instance.player.cur_chapter_income_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCIncomeOther");
			n2.InnerText = Game.Instance.player.cur_chapter_income_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostRaw");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_raw.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostStaff");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_staff.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostUpgrades");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_upgrades.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostPubs");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_pubs.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostEmployees");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_employees.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostCars");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_cars.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostEnergy");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_energy.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostAgents");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_agents.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostTaxes");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_taxes.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCCostOther");
			n2.InnerText = Game.Instance.player.cur_chapter_cost_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_CCItog");
			n2.InnerText = Game.Instance.player.cur_chapter_itog.ToString ();
			n1.AppendChild (n2);
			// The all-time group is the last finance group, followed by the raw-material stocks.
			n2 = xmlDoc.CreateElement ("Player_ATProduceSwill");
			n2.InnerText = Game.Instance.player.all_time_produce_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATProduceCheap");
			n2.InnerText = Game.Instance.player.all_time_produce_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATProduceSelected");
			n2.InnerText = Game.Instance.player.all_time_produce_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATProduceElite");
			n2.InnerText = Game.Instance.player.all_time_produce_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATProduceExclusive");
			n2.InnerText = Game.Instance.player.all_time_produce_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATProduceQual");
			n2.InnerText = Game.Instance.player.all_time_produce_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATSellSwill");
			n2.InnerText = Game.Instance.player.all_time_sell_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATSellCheap");
			n2.InnerText = Game.Instance.player.all_time_sell_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATSellSelected");
			n2.InnerText = Game.Instance.player.all_time_sell_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATSellElite");
			n2.InnerText = Game.Instance.player.all_time_sell_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATSellExclusive");
			n2.InnerText = Game.Instance.player.all_time_sell_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATSellQual");
			n2.InnerText = Game.Instance.player.all_time_sell_qual.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATIncomeSwill");
			n2.InnerText = Game.Instance.player.all_time_income_swill.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATIncomeCheap");
			n2.InnerText = Game.Instance.player.all_time_income_cheap.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATIncomeSelected");
			n2.InnerText = Game.Instance.player.all_time_income_selected.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATIncomeElite");
			n2.InnerText = Game.Instance.player.all_time_income_elite.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATIncomeExclusive");
			n2.InnerText = Game.Instance.player.all_time_income_exclusive.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATIncomeOther");
			n2.InnerText = Game.Instance.player.all_time_income_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostRaw");
			n2.InnerText = Game.Instance.player.all_time_cost_raw.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostStaff");
			n2.InnerText = Game.Instance.player.all_time_cost_staff.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostUpgrades");
			n2.InnerText = Game.Instance.player.all_time_cost_upgrades.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostPubs");
			n2.InnerText = Game.Instance.player.all_time_cost_pubs.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostEmployees");
			n2.InnerText = Game.Instance.player.all_time_cost_employees.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostCars");
			n2.InnerText = Game.Instance.player.all_time_cost_cars.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostEnergy");
			n2.InnerText = Game.Instance.player.all_time_cost_energy.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostAgents");
			n2.InnerText = Game.Instance.player.all_time_cost_agents.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostTaxes");
			n2.InnerText = Game.Instance.player.all_time_cost_taxes.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATCostOther");
			n2.InnerText = Game.Instance.player.all_time_cost_other.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Player_ATItog");
			n2.InnerText = Game.Instance.player.all_time_itog.ToString ();
			n1.AppendChild (n2);
			// The ingredient loops take their bounds from each array's Length, not from a fixed
			// number, so the count of saved entries follows the arrays. Each entry writes a stock
			// amount and a price.
			for (int i = 0; i < Game.Instance.player.malt.Length; i++) {
				n2 = xmlDoc.CreateElement ("Player_Malt_" + i.ToString ());
				n2.InnerText = Game.Instance.player.malt [i].num.ToString ();
				n1.AppendChild (n2);
				// The price elements leave out the Player_ prefix (Malt_Price_i) while the stock
				// elements keep it. The two are matched by the shared index i.
				n2 = xmlDoc.CreateElement ("Malt_Price_" + i.ToString ());
				n2.InnerText = Game.Instance.player.malt [i].malt_price.ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.player.hop.Length; i++) {
				n2 = xmlDoc.CreateElement ("Player_Hop_" + i.ToString ());
				n2.InnerText = Game.Instance.player.hop [i].num.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Hop_Price_" + i.ToString ());
				n2.InnerText = Game.Instance.player.hop [i].hop_price.ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.player.yeast.Length; i++) {
				n2 = xmlDoc.CreateElement ("Player_Yeast_" + i.ToString ());
				n2.InnerText = Game.Instance.player.yeast [i].num.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Yeast_Price_" + i.ToString ());
				n2.InnerText = Game.Instance.player.yeast [i].yeast_price.ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.player.addis.Length; i++) {
				n2 = xmlDoc.CreateElement ("Player_Addis_" + i.ToString ());
				n2.InnerText = Game.Instance.player.addis [i].num.ToString ();
				n1.AppendChild (n2);
				n2 = xmlDoc.CreateElement ("Addis_Price_" + i.ToString ());
				n2.InnerText = Game.Instance.player.addis [i].addi_price.ToString ();
				n1.AppendChild (n2);
			}
			// Only the current level of each skill is saved, for as many skills as the array
			// holds.
			for (int i = 0; i < Game.Instance.player.skills.Length; i++) {
				n2 = xmlDoc.CreateElement ("Player_Skills_" + i.ToString ());
				n2.InnerText = Game.Instance.player.skills [i].current_level.ToString ();
				n1.AppendChild (n2);
			}
			// The drink arrays for each client type are saved entry by entry, sized by the array's
			// own Length.
			for (int i = 0; i < Game.Instance.students_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Students_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.students_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.hipsters_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Hipsters_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.hipsters_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.clubbers_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Clubbers_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.clubbers_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.women_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Women_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.women_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.workers_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Workers_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.workers_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.officers_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Officers_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.officers_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.fans_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Fans_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.fans_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.vips_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Vips_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.vips_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.alcoholics_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Alcoholics_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.alcoholics_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			// The file names differ from the field names for these three groups: spilburgers_drink
			// is saved as Europeans_Drink_, maylanders_drink as Americans_Drink_ and
			// haimyners_drink as Asians_Drink_. Renaming the fields does not change the file
			// format, but renaming the elements does.
			for (int i = 0; i < Game.Instance.spilburgers_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Europeans_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.spilburgers_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.maylanders_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Americans_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.maylanders_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			for (int i = 0; i < Game.Instance.haimyners_drink.Length; i++) {
				n2 = xmlDoc.CreateElement ("Asians_Drink_" + i.ToString ());
				n2.InnerText = Game.Instance.haimyners_drink [i].ToString ();
				n1.AppendChild (n2);
			}
			// Each client type's preferred sorts are a count followed by one sort index per item.
			// A sort that is not in Game.Instance.sorts is saved as -1.
			n2 = xmlDoc.CreateElement ("Students_Prefs_Num");
			n2.InnerText = Game.Instance.students_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.students_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.students_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Students_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.students_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Hipsters_Prefs_Num");
			n2.InnerText = Game.Instance.hipsters_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.hipsters_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.hipsters_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Hipsters_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.hipsters_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Clubbers_Prefs_Num");
			n2.InnerText = Game.Instance.clubbers_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.clubbers_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.clubbers_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Clubbers_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.clubbers_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Women_Prefs_Num");
			n2.InnerText = Game.Instance.women_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.women_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.women_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Women_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.women_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Workers_Prefs_Num");
			n2.InnerText = Game.Instance.workers_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.workers_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.workers_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Workers_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.workers_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Officers_Prefs_Num");
			n2.InnerText = Game.Instance.officers_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.officers_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.officers_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Officers_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.officers_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Fans_Prefs_Num");
			n2.InnerText = Game.Instance.fans_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.fans_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.fans_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Fans_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.fans_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Vips_Prefs_Num");
			n2.InnerText = Game.Instance.vips_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.vips_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.vips_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Vips_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.vips_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Alcoholics_Prefs_Num");
			n2.InnerText = Game.Instance.alcoholics_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.alcoholics_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.alcoholics_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Alcoholics_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.alcoholics_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			// The same name mapping as for the drink arrays applies here: spilburgers_prefs is
			// saved under Europeans_Prefs_, and the next two lists under Americans_ and Asians_.
			n2 = xmlDoc.CreateElement ("Europeans_Prefs_Num");
			n2.InnerText = Game.Instance.spilburgers_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.spilburgers_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.spilburgers_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Europeans_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.spilburgers_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Americans_Prefs_Num");
			n2.InnerText = Game.Instance.maylanders_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.maylanders_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.maylanders_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Americans_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.maylanders_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			n2 = xmlDoc.CreateElement ("Asians_Prefs_Num");
			n2.InnerText = Game.Instance.haimyners_prefs.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.haimyners_prefs.Count > 0) {
				for (int i = 0; i < Game.Instance.haimyners_prefs.Count; i++) {
					n2 = xmlDoc.CreateElement ("Asians_Prefs_" + i.ToString ());
					n2.InnerText = Array.IndexOf (Game.Instance.sorts, Game.Instance.haimyners_prefs [i]).ToString ();
					n1.AppendChild (n2);
				}
			}
			// The player's defeated flag comes first, then one flag per rival, for exactly six
			// rivals.
			n2 = xmlDoc.CreateElement ("_Player_Dead");
			if (Game.Instance.player._dead == true) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			for (int i = 0; i < 6; i++) {
				n2 = xmlDoc.CreateElement ("_Enemy_" + i.ToString () + "_Dead");
				if (Game.Instance.enemies [i]._dead) {
					n2.InnerText = "1";
				} else {
					n2.InnerText = "0";
				}
				n1.AppendChild (n2);
			}
			// The current task is stored as its own value, and eleven completion flags follow.
			// task_comlete needs at least eleven entries.
			n2 = xmlDoc.CreateElement ("Cur_Task");
			n2.InnerText = Game.Instance.tasksSystem.cur_task.ToString ();
			n1.AppendChild (n2);
			for (int i = 0; i < 11; i++) {
				n2 = xmlDoc.CreateElement ("_Task_" + i.ToString () + "_Complete");
				if (Game.Instance.tasksSystem.task_comlete [i]) {
					n2.InnerText = "1";
				} else {
					n2.InnerText = "0";
				}
				n1.AppendChild (n2);
			}
			// Exactly 125 tutorial flags are saved by index, followed by the active-tutorial flag.
			for (int i = 0; i < 125; i++) {
				n2 = xmlDoc.CreateElement ("_Tutorial_" + i.ToString ());
				if (Game.Instance.tutorialSystem._info [i]) {
					n2.InnerText = "1";
				} else {
					n2.InnerText = "0";
				}
				n1.AppendChild (n2);
			}
			n2 = xmlDoc.CreateElement ("_Active_Tutorial");
			if (Game.Instance.tutorialSystem._tutorial) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			// The player's festival income and two numbered counters are written as raw values.
			n2 = xmlDoc.CreateElement ("FT_Income");
			n2.InnerText = Game.Instance.player.ft_income.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("GosPints8");
			n2.InnerText = Game.Instance.player.gospints8.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("GosPints10");
			n2.InnerText = Game.Instance.player.gospints10.ToString ();
			n1.AppendChild (n2);
			// The four start flags for event types use the 1/0 encoding with explicit `== true`
			// tests.
			n2 = xmlDoc.CreateElement ("_Start_Small_Events");
			if (Game.Instance._start_small_events == true) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("_Start_Big_Events");
			if (Game.Instance._start_big_events == true) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("_Start_Zakazes");
			if (Game.Instance._start_zakazes == true) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("_Start_Trends");
			if (Game.Instance._start_trends == true) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "0";
			}
			n1.AppendChild (n2);
			// Three global counters and two colour indices are written as raw values. Unlike the
			// colour references elsewhere, ind_color1 and ind_color2 are saved as they are, not
			// looked up in Game.Instance.colors.
			n2 = xmlDoc.CreateElement ("Taxes_Counter");
			n2.InnerText = Game.Instance.taxes_counter.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Prices_Counter");
			n2.InnerText = Game.Instance.prices_counter.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Colors_Counter");
			n2.InnerText = Game.Instance.colors_counter.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Ind_Color1");
			n2.InnerText = Game.Instance.ind_color1.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("Ind_Color2");
			n2.InnerText = Game.Instance.ind_color2.ToString ();
			n1.AppendChild (n2);
			// The used-name list is saved as text entries after its count.
			n2 = xmlDoc.CreateElement ("List_Name_Num");
			n2.InnerText = Game.Instance.namelist.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.namelist.Count > 0) {
				for (int i = 0; i < Game.Instance.namelist.Count; i++) {
					n2 = xmlDoc.CreateElement ("List_Name_" + i.ToString ());
					n2.InnerText = Game.Instance.namelist [i];
					n1.AppendChild (n2);
				}
			}
			// Each active message stores its number, a beer name and several optional references.
			// A null reference becomes "-1": the district is looked up in districts, the car in
			// player.cars, the rival in companies and the colours in colors. After those come its
			// coefficient, raw-material number, event number and timestamp.
			n2 = xmlDoc.CreateElement ("Messages_Num");
			n2.InnerText = Game.Instance.active_messages.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.active_messages.Count > 0) {
				for (int i = 0; i < Game.Instance.active_messages.Count; i++) {
					n2 = xmlDoc.CreateElement ("Message_Number_" + i.ToString ());
					n2.InnerText = Game.Instance.active_messages [i].message_number.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_BeerName");
					n2.InnerText = Game.Instance.active_messages [i].beer_name;
					n1.AppendChild (n2);
					// A message's district becomes "-1" in two cases: when it is null, and when it
					// is not in Game.Instance.districts, because IndexOf also returns -1.
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_District");
					if (Game.Instance.active_messages [i].event_district != null) {
						n2.InnerText = Array.IndexOf (Game.Instance.districts, Game.Instance.active_messages [i].event_district).ToString ();
					} else {
						n2.InnerText = "-1";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_Car");
					if (Game.Instance.active_messages [i].car_spoil != null) {
						// A spoiled car is looked up only in the player's car list, so a car from
						// any other list is saved as -1.
						n2.InnerText = Game.Instance.player.cars.IndexOf (Game.Instance.active_messages [i].car_spoil).ToString ();
					} else {
						n2.InnerText = "-1";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_RivalCompany");
					if (Game.Instance.active_messages [i].rival_company != null) {
						n2.InnerText = Array.IndexOf (Game.Instance.companies, Game.Instance.active_messages [i].rival_company).ToString ();
					} else {
						n2.InnerText = "-1";
					}
					n1.AppendChild (n2);
					// The coefficient and raw-material number are written without a null check, so
					// each message always has these two elements.
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_Koef");
					n2.InnerText = Game.Instance.active_messages [i].koef.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_RawNum");
					n2.InnerText = Game.Instance.active_messages [i].raw_num.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_Color1");
					if (Game.Instance.active_messages[i].color1 != null) {
						n2.InnerText = Array.IndexOf (Game.Instance.colors, Game.Instance.active_messages [i].color1).ToString ();
					} else {
						n2.InnerText = "-1";
					}
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_Color2");
					if (Game.Instance.active_messages[i].color2 != null) {
						n2.InnerText = Array.IndexOf (Game.Instance.colors, Game.Instance.active_messages [i].color2).ToString ();
					} else {
						n2.InnerText = "-1";
					}
					n1.AppendChild (n2);
					// The message's event number, day, week, month and time close the entry, in
					// that order.
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_EventNumber");
					n2.InnerText = Game.Instance.active_messages [i].event_number.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_Day");
					n2.InnerText = Game.Instance.active_messages [i].day.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_Week");
					n2.InnerText = Game.Instance.active_messages [i].week.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_Month");
					n2.InnerText = Game.Instance.active_messages [i].month.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Message_" + i.ToString () + "_Time");
					n2.InnerText = Game.Instance.active_messages [i].time.ToString ();
					n1.AppendChild (n2);
				}
			}
			// Each order stores eleven numbers: pints, quality, srok, the two bounds for alcohol,
			// sweetness and creativity, the remaining time and the pints already sent.
			n2 = xmlDoc.CreateElement ("Zakazes_Num");
			n2.InnerText = Game.Instance.zakazes.Count.ToString ();
			n1.AppendChild (n2);
			if (Game.Instance.zakazes.Count > 0) {
				for (int i = 0; i < Game.Instance.zakazes.Count; i++) {
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Pints");
					n2.InnerText = Game.Instance.zakazes [i].pints.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Qual");
					n2.InnerText = Game.Instance.zakazes [i].qual.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Srok");
					n2.InnerText = Game.Instance.zakazes [i].srok.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Alco1");
					n2.InnerText = Game.Instance.zakazes [i].alco1.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Alco2");
					n2.InnerText = Game.Instance.zakazes [i].alco2.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Sweet1");
					n2.InnerText = Game.Instance.zakazes [i].sweet1.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Sweet2");
					n2.InnerText = Game.Instance.zakazes [i].sweet2.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Crea1");
					n2.InnerText = Game.Instance.zakazes [i].crea1.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Crea2");
					n2.InnerText = Game.Instance.zakazes [i].crea2.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_Time");
					n2.InnerText = Game.Instance.zakazes [i].time_left.ToString ();
					n1.AppendChild (n2);
					n2 = xmlDoc.CreateElement ("Zakaz_" + i.ToString () + "_SentPints");
					n2.InnerText = Game.Instance.zakazes [i].sent_pints.ToString ();
					n1.AppendChild (n2);
				}
			}
			// Achievement names are numbered from 1: index 0 is written as _Achievement_1 and
			// index 11 as _Achievement_12.
			for (int i = 0; i < 12; i++) {
				n2 = xmlDoc.CreateElement ("_Achievement_" + (i + 1).ToString ());
				if (Game.Instance.tasksSystem.achievements [i]) {
					n2.InnerText = "1";
				} else {
					n2.InnerText = "0";
				}
				n1.AppendChild (n2);
			}
			// Sold-beer totals are kept for seventy sort slots, the same width as the drink
			// counters above.
			for (int i = 0; i < 70; i++) {
				n2 = xmlDoc.CreateElement ("BeerSold_" + i.ToString ());
				n2.InnerText = Game.Instance.tasksSystem.sold_beer [i].ToString ();
				n1.AppendChild (n2);
			}
			// Four task counters are written as raw values before the favourite colour.
			n2 = xmlDoc.CreateElement ("MergedEnemies");
			n2.InnerText = Game.Instance.tasksSystem.merged_enemies.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("HonestCounter");
			n2.InnerText = Game.Instance.tasksSystem.honest_counter.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("ManualCounter");
			n2.InnerText = Game.Instance.tasksSystem.manual_counter.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("ColorCounter");
			n2.InnerText = Game.Instance.tasksSystem.color_counter.ToString ();
			n1.AppendChild (n2);
			n2 = xmlDoc.CreateElement ("FavoriteColor");
			// The favourite colour is identified by comparing sprites with the first two colours.
			// It matches colors[0] → "0", matches colors[1] → "1", and anything else → "2". A
			// favourite equal to colors[4] would therefore also be saved as "2". favorite_color
			// must not be null, and colors needs at least two entries.
			if (Game.Instance.tasksSystem.favorite_color.colorSprite == Game.Instance.colors [0].colorSprite) {
				n2.InnerText = "0";
			} else if (Game.Instance.tasksSystem.favorite_color.colorSprite == Game.Instance.colors [1].colorSprite) {
				n2.InnerText = "1";
			} else {
				n2.InnerText = "2";
			}
			n1.AppendChild (n2);
			// This is a second pass over the player's employees, run after everything else. It
			// uses the same index i as the employee block above, so Employee_3_ here refers to
			// Player_Employees_Name_3.
			for(int i = 0; i < Game.Instance.player.employees.Count; i++){
				n2 = xmlDoc.CreateElement ("_Employee_" + i.ToString() + "_OverAuto");
				if (Game.Instance.player.employees [i]._overauto) {
					n2.InnerText = "1";
				} else {
					n2.InnerText = "0";
				}
				n1.AppendChild (n2);
				// Each employee has a 15 × 5 grid of automatic-work values, which is 75 elements
				// per employee. The name puts the outer index first: Employee_0_AutoWork_14_4 is
				// the last cell.
				for (int j = 0; j < 15; j++) {
					for (int k = 0; k < 5; k++) {
						n2 = xmlDoc.CreateElement ("Employee_" + i.ToString() + "_AutoWork_" + j.ToString() + "_" + k.ToString());
						n2.InnerText = Game.Instance.player.employees [i].autoworks [j] [k].ToString ();
						n1.AppendChild (n2);
					}
				}
				// The automatic transport list is a count, and then for each entry a volume
				// element holding that entry's recipe count.
				n2 = xmlDoc.CreateElement ("Employee_" + i.ToString() + "_AutoTrans_Num");
				n2.InnerText = Game.Instance.player.employees [i].autotrans.Count.ToString ();
				n1.AppendChild (n2);
				if (Game.Instance.player.employees [i].autotrans.Count > 0) {
					for (int j = 0; j < Game.Instance.player.employees [i].autotrans.Count; j++) {
						n2 = xmlDoc.CreateElement ("Employee_" + i.ToString () + "_AutoTrans_" + j.ToString () + "_Volume");
						// The volume element is the length of ind_recipes. The loop after it
						// writes a recipe, brand and pints element for each position k, so _brand
						// and num must be at least as long as ind_recipes.
						n2.InnerText = Game.Instance.player.employees [i].autotrans [j].ind_recipes.Count.ToString ();
						n1.AppendChild (n2);
						if (Game.Instance.player.employees [i].autotrans [j].ind_recipes.Count > 0) {
							for (int k = 0; k < Game.Instance.player.employees [i].autotrans[j].ind_recipes.Count; k++) {
								n2 = xmlDoc.CreateElement ("Employee_" + i.ToString() + "_AutoTrans_" + j.ToString() + "_Recipe_" + k.ToString());
								n2.InnerText = Game.Instance.player.employees [i].autotrans [j].ind_recipes [k].ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Employee_" + i.ToString() + "_AutoTrans_" + j.ToString() + "_Brand_" + k.ToString());
								n2.InnerText = Game.Instance.player.employees [i].autotrans [j]._brand[k].ToString ();
								n1.AppendChild (n2);
								n2 = xmlDoc.CreateElement ("Employee_" + i.ToString() + "_AutoTrans_" + j.ToString() + "_Pints_" + k.ToString());
								n2.InnerText = Game.Instance.player.employees [i].autotrans [j].num[k].ToString ();
								n1.AppendChild (n2);
							}
						}
					}
				}
			}
			// The file is written only after the whole document has been built in memory. Settings
			// are saved afterwards, and only if this save succeeded.
			// Any earlier file for this slot is removed only once the new document is fully built.
			if (File.Exists (Application.dataPath + "/" + fileName + ".xml")) {
				// Deleting first means the following Save creates the file fresh. If Save then
				// throws, the slot is left with no file on disk.
				File.Delete (Application.dataPath + "/" + fileName + ".xml");
			}
			// The target path is the application's data folder, then the slot name, then ".xml".
			// XmlDocument.Save writes the whole tree to it in one call.
			xmlDoc.Save (Application.dataPath + "/" + fileName + ".xml");
			SaveSettings ();
		} catch (Exception e) {
			// The error log is appended only when ERROR.txt already exists. If it does not, the
			// exception is not recorded anywhere before the application quits.
			if (File.Exists (Application.dataPath + "/ERROR.txt")) {
				StreamWriter sw;
				FileInfo fi2;
				fi2 = new FileInfo (Application.dataPath + "/ERROR.txt");
				// AppendText opens the existing file for appending, so earlier entries are kept
				// and this exception goes after them.
				sw = fi2.AppendText ();
				// The two line breaks put a blank line between this entry and the previous one,
				// and e.ToString() includes the exception type, message and stack trace.
				sw.WriteLine ("\r\n\r\n" + e.ToString ());
				sw.Close ();
			}
			// In the Unity editor Application.Quit has no effect, so there a failed save just
			// returns after logging.
			Application.Quit ();		//NOTE: Closes on error
		}
	}
}
