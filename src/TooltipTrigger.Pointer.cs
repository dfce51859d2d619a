/*
 * Builds the localized tooltip text for one hour of an employee's automatic work schedule, and
 * tells the shared TooltipSystem which trigger the pointer is over. AutoWorkText reads the
 * Employee from the parent ScheduleLine and turns its autoworks entry for the given hour into a
 * task header, the task's target and a list of conditions. The pointer and mouse handlers write
 * this component into the TooltipSystem's trigger field on enter and clear it on exit.
 * Game.Instance is the shared state for the language flags, the player's pubs, brands, recipes and
 * boilers, and the tooltip canvas.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public partial class TooltipTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {

    /// <summary>
    /// Returns the tooltip for slot hour. autoworks[hour][0] chooses the task kind and the other
    /// slots index into the player's lists, with a different meaning per kind. A language block is
    /// chosen first, then the task branch inside it. An hour outside autoworks, or an index outside
    /// the player's lists, makes the indexing throw rather than return partial text.
    /// </summary>
    public string AutoWorkText(int hour) {
        // Stays empty and is returned as is when none of the five language flags is set.
        string text = string.Empty;
        // Needs a ScheduleLine on this object or one of its ancestors. Without one, emp cannot be
        // read and the method fails before any text is built.
        Employee emp = this.GetComponentInParent<ScheduleLine>().emp;
        // Flags are tested in this fixed order, so if several are true the first wins: Russian,
        // then English, German, French, Spanish.
        if (Game.Instance._russian) {
            // Kind 1 (brewing): slot 3 equal to 1 makes slot 2 an index into player.brands, and
            // any other value makes it an index into player.recipes. Slot 4 is printed after two
            // spaces. Example: {1, x, 2, 1, 50} gives brands[2].brand followed by "  50".
            if (emp.autoworks[hour][0] == 1) {
                if(emp.autoworks[hour][3] == 1) {
                    text += "Варка пива:\r\n" + Game.Instance.player.brands[emp.autoworks[hour][2]].brand + "  " + emp.autoworks[hour][4].ToString();
                } else {
                    text += "Варка пива:\r\n" + Game.Instance.player.recipes[emp.autoworks[hour][2]].sort.sort_name + "  " + emp.autoworks[hour][4].ToString();
                }
                // The conditions block begins with a blank line, so it sits one empty line below
                // the target line.
                text += "\r\n\r\nУсловия:\r\n- есть свободный котел\r\n- достаточно денег\r\nдля покупки ингредиентов";
            } else if (emp.autoworks[hour][0] == 2) {
                // Kind 2 uses slot 1 as a pub index. The pub name is wrapped in literal double
                // quotes.
                text += "Бармен:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nУсловия:\r\n- паб закрыт\r\n- нет штрафа за нарушение\r\nсанитарных норм";
            } else if (emp.autoworks[hour][0] == 3) {
                // Kind 3 reads its target from slot 3, not slot 1. The value 1000 gives the
                // all-tanks wording and skips the boilers lookup. Any other value indexes
                // player.boilers.
                if (emp.autoworks[hour][3] == 1000) {
                    text += "Чистка котла:\r\nВсе котлы";
                    text += "\r\n\r\nУсловия:\r\n- есть свободный котел\r\n- загрязненность больше 0";
                } else {
                    // The boiler's kettle_name is shown without quotes, unlike pub names.
                    text += "Чистка котла:\r\n" + Game.Instance.player.boilers[emp.autoworks[hour][3]].kettle_name;
                    // Differs from the 1000 case only in the first condition line, which speaks of
                    // the single tank instead of a free one.
                    text += "\r\n\r\nУсловия:\r\n- котел свободен\r\n- загрязненность больше 0";
                }
            } else if (emp.autoworks[hour][0] == 4) {
                // Kind 4 checks slot 1 for 1000, the same slot the other pub kinds use as an
                // index. Example: {4, 1000, …} yields the all-pubs line, and {4, 3, …} yields the
                // quoted name of pubs[3].
                if(emp.autoworks[hour][1] == 1000) {
                    text += "Уборка:\r\nВсе пабы";
                } else {
                    text += "Уборка:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                }
                // Appended after either branch, so both targets share one conditions list.
                text += "\r\n\r\nУсловия:\r\n- паб закрыт\r\n- беспорядок больше 0";
            } else if (emp.autoworks[hour][0] == 5) {
                // Kinds 5, 6, 7 and 10 all follow the pattern of kind 2: a header, the quoted name
                // of pubs[slot 1], then a fixed conditions block.
                text += "Реклама:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nУсловия:\r\n- паб закрыт\r\n- популярность меньше 100";
            } else if (emp.autoworks[hour][0] == 6) {
                text += "Охрана:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nУсловия:\r\n- паб открыт";
            } else if (emp.autoworks[hour][0] == 7) {
                // Kind 7 only names the pub. No amount is read from the entry.
                text += "Подкуп:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nУсловия:\r\n- сегодня не было подкупа\r\n- достаточно денег\r\nдля подкупа";
            } else if (emp.autoworks[hour][0] == 10) {
                // Kind 10 is tested before kind 8. Each comparison is on a different value, so the
                // order does not change the result.
                text += "Уход от налогов:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nУсловия:\r\n- сегодня не было штрафа\r\nза уклонение от налогов";
            } else if (emp.autoworks[hour][0] == 8) {
                // Kind 8 (transport): slot 1 is the destination pub and slot 2 indexes
                // emp.autotrans, not the player's lists. The trailing line break, together with
                // the line break each cargo line starts with, leaves an empty line under the pub
                // name.
                text += "Перевозка пива:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"\r\n";
                // Walks three parallel lists of the chosen autotrans entry. The count comes from
                // ind_recipes, so _brand and num must each have at least as many items. An empty
                // ind_recipes adds no cargo lines and goes straight to the conditions.
                for (int i = 0; i < emp.autotrans[emp.autoworks[hour][2]].ind_recipes.Count; i++) {
                    // Per cargo item, _brand[i] equal to 1 reads the name from player.brands, and
                    // any other value reads it from player.recipes. ind_recipes[i] is the index in
                    // both cases.
                    if (emp.autotrans[emp.autoworks[hour][2]]._brand[i] == 1) {
                        // Example: ind_recipes {0, 4}, _brand {1, 0}, num {10, 5} gives the name
                        // of brands[0] followed by "  10", then the sort name of recipes[4]
                        // followed by "  5".
                        text += "\r\n" + Game.Instance.player.brands[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].brand + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    } else {
                        text += "\r\n" + Game.Instance.player.recipes[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].sort.sort_name + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    }
                }
                text += "\r\n\r\nУсловия:\r\n- есть пустая машина";
            }
            // Added after the if/else chain, so a kind matching no branch (for example 9 or 0)
            // still gets this hint. In that case it is the whole tooltip.
            text += "\r\n\r\nЛевый клик - отмена";
        } else if (Game.Instance._english) {
            // The English block repeats the Russian one branch for branch with the same slot
            // meanings. Only the literal strings differ, so a change to a slot or a new kind must
            // be made in all five language blocks.
            if (emp.autoworks[hour][0] == 1) {
                if (emp.autoworks[hour][3] == 1) {
                    text += "Brewing:\r\n" + Game.Instance.player.brands[emp.autoworks[hour][2]].brand + "  " + emp.autoworks[hour][4].ToString();
                } else {
                    text += "Brewing:\r\n" + Game.Instance.player.recipes[emp.autoworks[hour][2]].sort.sort_name + "  " + emp.autoworks[hour][4].ToString();
                }
                text += "\r\n\r\nConditions:\r\n- unused tank\r\n- enough money to\r\nbuy ingredients";
            } else if (emp.autoworks[hour][0] == 2) {
                text += "Bartender:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- pub is closed\r\n- no fine for violation\r\nof sanitary norms";
            } else if (emp.autoworks[hour][0] == 3) {
                // Same 1000 check on slot 3 as the Russian kind 3 branch.
                if (emp.autoworks[hour][3] == 1000) {
                    text += "Tank cleaning:\r\nAll brewery tanks";
                    text += "\r\n\r\nConditions:\r\n- unused tank\r\n- dirtiness greater than 0";
                } else {
                    text += "Tank cleaning:\r\n" + Game.Instance.player.boilers[emp.autoworks[hour][3]].kettle_name;
                    text += "\r\n\r\nConditions:\r\n- tank is unused\r\n- dirtiness greater than 0";
                }
            } else if (emp.autoworks[hour][0] == 4) {
                if (emp.autoworks[hour][1] == 1000) {
                    text += "Pub cleaning:\r\nAll pubs";
                } else {
                    text += "Pub cleaning:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                }
                text += "\r\n\r\nConditions:\r\n- pub is closed\r\n- disorder greater than 0";
            } else if (emp.autoworks[hour][0] == 5) {
                text += "Advertising:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- pub is closed\r\n- popularity less than 100";
            } else if (emp.autoworks[hour][0] == 6) {
                text += "Guarding:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- pub is open";
            } else if (emp.autoworks[hour][0] == 7) {
                text += "Bribe:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- no bribery today\r\n- enough money to bribe";
            } else if (emp.autoworks[hour][0] == 10) {
                text += "Tax evasion:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- no fine for tax\r\nevasion today";
            } else if (emp.autoworks[hour][0] == 8) {
                text += "Transportation of beer:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"\r\n";
                // Same parallel walk over ind_recipes, _brand and num as in the Russian transport
                // branch.
                for (int i = 0; i < emp.autotrans[emp.autoworks[hour][2]].ind_recipes.Count; i++) {
                    if (emp.autotrans[emp.autoworks[hour][2]]._brand[i] == 1) {
                        text += "\r\n" + Game.Instance.player.brands[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].brand + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    } else {
                        text += "\r\n" + Game.Instance.player.recipes[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].sort.sort_name + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    }
                }
                text += "\r\n\r\nConditions:\r\n- empty car";
            }
            // English cancel hint, appended after any task kind.
            text += "\r\n\r\nLeft click to cancel";
        } else if (Game.Instance._german) {
            // The German block keeps the same branch order and slots. Some condition strings carry
            // their own line breaks to wrap long lines inside the tooltip.
            if (emp.autoworks[hour][0] == 1) {
                if (emp.autoworks[hour][3] == 1) {
                    text += "Brauen:\r\n" + Game.Instance.player.brands[emp.autoworks[hour][2]].brand + "  " + emp.autoworks[hour][4].ToString();
                } else {
                    text += "Brauen:\r\n" + Game.Instance.player.recipes[emp.autoworks[hour][2]].sort.sort_name + "  " + emp.autoworks[hour][4].ToString();
                }
                text += "\r\n\r\nBedingungen:\r\n- unbenutzter Braukessel\r\n- genug Geld,\r\num Zutaten zu kaufen";
            } else if (emp.autoworks[hour][0] == 2) {
                text += "Barmen:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nBedingungen:\r\n- Kneipe ist geschlossen\r\n- keine Geldstrafe für Verstoß\r\ngegen Hygienevorschriften";
            } else if (emp.autoworks[hour][0] == 3) {
                if (emp.autoworks[hour][3] == 1000) {
                    text += "Reinigung des Braukessels:\r\nAlle Braukessels";
                    text += "\r\n\r\nBedingungen:\r\n- unbenutzter Braukessel\r\n- Verschmutzung größer als 0";
                } else {
                    text += "Reinigung des Braukessels:\r\n" + Game.Instance.player.boilers[emp.autoworks[hour][3]].kettle_name;
                    text += "\r\n\r\nBedingungen:\r\n- Braukessel ist unbenutzt\r\n- Verschmutzung größer als 0";
                }
            } else if (emp.autoworks[hour][0] == 4) {
                if (emp.autoworks[hour][1] == 1000) {
                    text += "Reinigung in der Kneipe:\r\nAlle Kneipen";
                } else {
                    text += "Reinigung in der Kneipe:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                }
                text += "\r\n\r\nBedingungen:\r\n- Kneipe ist geschlossen\r\n- Unordnung größer als 0";
            } else if (emp.autoworks[hour][0] == 5) {
                text += "Werbung:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nBedingungen:\r\n- Kneipe ist geschlossen\r\n- Popularität weniger als 100";
            } else if (emp.autoworks[hour][0] == 6) {
                text += "Bewachung:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nBedingungen:\r\n- Kneipe ist offen";
            } else if (emp.autoworks[hour][0] == 7) {
                text += "Bestechung:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nBedingungen:\r\n- keine Bestechung heute\r\n- genug Geld,\r\num zu bestechen";
            } else if (emp.autoworks[hour][0] == 10) {
                text += "Steuerhinterziehung:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nBedingungen:\r\n- keine Geldstrafe für\r\nSteuerhinterziehung heute";
            } else if (emp.autoworks[hour][0] == 8) {
                text += "Transport von Bier:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"\r\n";
                // Cargo loop identical in structure to the other languages.
                for (int i = 0; i < emp.autotrans[emp.autoworks[hour][2]].ind_recipes.Count; i++) {
                    if (emp.autotrans[emp.autoworks[hour][2]]._brand[i] == 1) {
                        text += "\r\n" + Game.Instance.player.brands[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].brand + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    } else {
                        text += "\r\n" + Game.Instance.player.recipes[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].sort.sort_name + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    }
                }
                text += "\r\n\r\nBedingungen:\r\n- leer Auto";
            }
            // German cancel hint.
            text += "\r\n\r\nLinksklick für Abbrechen";
        } else if (Game.Instance._french) {
            // The French block follows the same structure. Its tank-cleaning conditions break
            // "cuve de brassage" and "est inutilisé" onto separate lines.
            if (emp.autoworks[hour][0] == 1) {
                if (emp.autoworks[hour][3] == 1) {
                    text += "Brassage:\r\n" + Game.Instance.player.brands[emp.autoworks[hour][2]].brand + "  " + emp.autoworks[hour][4].ToString();
                } else {
                    text += "Brassage:\r\n" + Game.Instance.player.recipes[emp.autoworks[hour][2]].sort.sort_name + "  " + emp.autoworks[hour][4].ToString();
                }
                text += "\r\n\r\nConditions:\r\n- cuve de brassage inutilisé\r\n- assez d'argent pour\r\nacheter des ingrédients";
            } else if (emp.autoworks[hour][0] == 2) {
                text += "Barman:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- pub fermé\r\n- pas d'amende pour violation\r\ndes normes sanitaires";
            } else if (emp.autoworks[hour][0] == 3) {
                if (emp.autoworks[hour][3] == 1000) {
                    text += "Nettoyage de la cuve:\r\nToutes les cuves";
                    text += "\r\n\r\nConditions:\r\n- cuve de brassage inutilisé\r\n- pollution supérieure à 0";
                } else {
                    text += "Nettoyage de la cuve:\r\n" + Game.Instance.player.boilers[emp.autoworks[hour][3]].kettle_name;
                    // This single-tank condition has an extra line break compared with the
                    // all-tanks variant above it.
                    text += "\r\n\r\nConditions:\r\n- cuve de brassage\r\nest inutilisé\r\n- pollution supérieure à 0";
                }
            } else if (emp.autoworks[hour][0] == 4) {
                if (emp.autoworks[hour][1] == 1000) {
                    text += "Nettoyage du pub:\r\nTous les pubs";
                } else {
                    text += "Nettoyage du pub:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                }
                text += "\r\n\r\nConditions:\r\n- pub fermé\r\n- désordre supérieur à 0";
            } else if (emp.autoworks[hour][0] == 5) {
                text += "Publicité:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- pub fermé\r\n- popularité inférieure à 100";
            } else if (emp.autoworks[hour][0] == 6) {
                text += "Gardien:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- pub est ouvert";
            } else if (emp.autoworks[hour][0] == 7) {
                text += "Corruption:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- il n'y a pas eu de\r\ncorruption aujourd'hui\r\n- assez d'argent\r\npour la corruption";
            } else if (emp.autoworks[hour][0] == 10) {
                text += "Fraude fiscale:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nConditions:\r\n- il n'y a pas eu de pénalité pour\r\nfraude fiscale aujourd'hui";
            } else if (emp.autoworks[hour][0] == 8) {
                text += "Transport de bière:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"\r\n";
                for (int i = 0; i < emp.autotrans[emp.autoworks[hour][2]].ind_recipes.Count; i++) {
                    if (emp.autotrans[emp.autoworks[hour][2]]._brand[i] == 1) {
                        text += "\r\n" + Game.Instance.player.brands[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].brand + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    } else {
                        text += "\r\n" + Game.Instance.player.recipes[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].sort.sort_name + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    }
                }
                text += "\r\n\r\nConditions:\r\n- vide voiture";
            }
            // French cancel hint.
            text += "\r\n\r\nClic gauche pour annuler";
        } else if (Game.Instance._spanish) {
            // The Spanish block is the last flag checked. It matches the other blocks slot for
            // slot.
            if (emp.autoworks[hour][0] == 1) {
                if (emp.autoworks[hour][3] == 1) {
                    text += "Preparación de cerveza:\r\n" + Game.Instance.player.brands[emp.autoworks[hour][2]].brand + "  " + emp.autoworks[hour][4].ToString();
                } else {
                    text += "Preparación de cerveza:\r\n" + Game.Instance.player.recipes[emp.autoworks[hour][2]].sort.sort_name + "  " + emp.autoworks[hour][4].ToString();
                }
                text += "\r\n\r\nCondiciones:\r\n- caldera de cerveza sin utilizar\r\n- suficiente dinero para\r\ncomprar ingredientes";
            } else if (emp.autoworks[hour][0] == 2) {
                text += "Barman:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nCondiciones:\r\n- pub cerrado\r\n- no hay penalización por violación\r\nde las normas sanitarias";
            } else if (emp.autoworks[hour][0] == 3) {
                if (emp.autoworks[hour][3] == 1000) {
                    text += "Limpieza de la caldera:\r\nTodos los calderas";
                    text += "\r\n\r\nCondiciones:\r\n- caldera de cerveza sin utilizar\r\n- suciedad es mayor que 0";
                } else {
                    text += "Limpieza de la caldera:\r\n" + Game.Instance.player.boilers[emp.autoworks[hour][3]].kettle_name;
                    // Here the single-tank conditions use the same text as the all-tanks case.
                    text += "\r\n\r\nCondiciones:\r\n- caldera de cerveza sin utilizar\r\n- suciedad es mayor que 0";
                }
            } else if (emp.autoworks[hour][0] == 4) {
                if (emp.autoworks[hour][1] == 1000) {
                    text += "Limpieza en el pub:\r\nTodos los pubs";
                } else {
                    text += "Limpieza en el pub:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                }
                text += "\r\n\r\nCondiciones:\r\n- pub cerrado\r\n- desorden mayor que 0";
            } else if (emp.autoworks[hour][0] == 5) {
                text += "Publicidad:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nCondiciones:\r\n- pub cerrado\r\n- popularidad menos de 100";
            } else if (emp.autoworks[hour][0] == 6) {
                text += "Guardia:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nCondiciones:\r\n- pub abierto";
            } else if (emp.autoworks[hour][0] == 7) {
                text += "Soborno:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nCondiciones:\r\n- hoy no hubo soborno\r\n- suficiente dinero\r\npara sobornar";
            } else if (emp.autoworks[hour][0] == 10) {
                text += "Evasión fiscal:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"";
                text += "\r\n\r\nCondiciones:\r\n- hoy no ha habido una multa\r\npor evasión de impuestos";
            } else if (emp.autoworks[hour][0] == 8) {
                text += "Transporte de cerveza:\r\n\"" + Game.Instance.player.pubs[emp.autoworks[hour][1]].pub_name + "\"\r\n";
                // Same parallel walk, reading from autotrans[autoworks[hour][2]].
                for (int i = 0; i < emp.autotrans[emp.autoworks[hour][2]].ind_recipes.Count; i++) {
                    if (emp.autotrans[emp.autoworks[hour][2]]._brand[i] == 1) {
                        text += "\r\n" + Game.Instance.player.brands[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].brand + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    } else {
                        text += "\r\n" + Game.Instance.player.recipes[emp.autotrans[emp.autoworks[hour][2]].ind_recipes[i]].sort.sort_name + "  " + emp.autotrans[emp.autoworks[hour][2]].num[i].ToString();
                    }
                }
                text += "\r\n\r\nCondiciones:\r\n- coche vacío";
            }
            // Spanish cancel hint. Nothing more is added after any language block.
            text += "\r\n\r\nClic izquierdo para cancelar";
        }
        // One text string from a single language block, or the empty starting string if no flag
        // matched.
        return text;
    }

    /// <summary>
    /// Called by the EventSystem when the pointer enters this UI element. It stores a
    /// TooltipTrigger found on this same GameObject in the TooltipSystem on the tooltip canvas.
    /// Each hover therefore overwrites the trigger field with the most recently entered element.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData) {
        // GetComponent on tooltipCanvas assumes a TooltipSystem is attached there. Without one,
        // the field assignment has no object to write to.
        Game.Instance.tooltipCanvas.GetComponent<TooltipSystem>().trigger = GetComponent<TooltipTrigger>();
    }

    /// <summary>
    /// Clears the field unconditionally when the pointer leaves. It does not compare against the
    /// stored trigger, so leaving any element resets it.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData) {
        Game.Instance.tooltipCanvas.GetComponent<TooltipSystem>().trigger = null;
    }

    /// <summary>
    /// Unity's collider-based counterpart for non-UI objects, called when the mouse moves over this
    /// object's collider. It sets the same field as OnPointerEnter, so both paths feed one
    /// TooltipSystem.
    /// </summary>
    public void OnMouseEnter() {
        Game.Instance.tooltipCanvas.GetComponent<TooltipSystem>().trigger = GetComponent<TooltipTrigger>();
    }

    /// <summary>
    /// Called when the mouse leaves the collider. Like OnPointerExit, it clears the shared trigger
    /// without checking which trigger set it.
    /// </summary>
    public void OnMouseExit() {
        Game.Instance.tooltipCanvas.GetComponent<TooltipSystem>().trigger = null;
    }
}
