/*
 * Fills a finance summary panel with brewed, sold, revenue and expense figures for one chosen
 * period, read from the player object held by Game.Instance. ShowFinanceTab first writes the row
 * captions in the language whose flag is set. It then picks one of seven sets of player fields
 * from its integer argument and writes the heading, unit counts, average qualities, money rows and
 * balance. The labels hold a snapshot taken at call time and change only when the method runs
 * again. Table rows come as pairs of Text fields: one shows the number, the other shows the
 * translated caption.
 */
using System;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps no figures of its own; every displayed value is copied from Game.Instance.player during
/// ShowFinanceTab, so the player object is the only source of truth and these fields are output
/// targets only.
/// </summary>
public class FinanceTab : InfoTab {
  /// <summary>
  /// Heading naming the period on display. Each branch of ShowFinanceTab rewrites it, but only when
  /// one of the five language flags is true; with no flag set it keeps its previous text.
  /// </summary>
  public Text headText;

  /// <summary>
  /// Brewed block. produceheadText is the block caption. Then come five grade pairs (swill, cheap,
  /// selected, elite, exclusive), a total pair and an average quality pair. In each pair the longer
  /// name receives the number and the two-letter name receives the caption, for example
  /// produceswillText and pwText.
  /// </summary>
  public Text produceheadText;
  public Text produceswillText;
  public Text pwText;
  public Text producecheapText;
  public Text pcText;
  public Text produceselText;
  public Text psText;
  public Text produceeliteText;
  public Text peText;
  public Text produceexclText;
  public Text pxText;
  public Text produceallText;
  public Text paText;
  public Text producequalText;
  public Text pqText;

  /// <summary>
  /// Sold block, laid out like the brewed block. saleallText is more than a display: ShowFinanceTab
  /// parses its text back with int.Parse to divide the sales quality sum, so it has to contain a
  /// plain integer when that division runs.
  /// </summary>
  public Text saleheadText;
  public Text saleswillText;
  public Text swText;
  public Text salecheapText;
  public Text scText;
  public Text saleselText;
  public Text ssText;
  public Text saleeliteText;
  public Text seText;
  public Text saleexclText;
  public Text sxText;
  public Text saleallText;
  public Text saText;
  public Text salequalText;
  public Text sqText;

  /// <summary>
  /// Revenue block: five grade rows, an "other" row, a total row, and the balance pair itogText /
  /// iText. itogText is the only label whose colour the code changes. It turns red when expenses
  /// exceed revenue and green otherwise.
  /// </summary>
  public Text incomeheadText;
  public Text incomeswillText;
  public Text iwText;
  public Text incomecheapText;
  public Text icText;
  public Text incomeselText;
  public Text isText;
  public Text incomeeliteText;
  public Text ieText;
  public Text incomeexclText;
  public Text ixText;
  public Text incomeotherText;
  public Text ioText;
  public Text incomeallText;
  public Text iaText;
  public Text itogText;
  public Text iText;

  /// <summary>
  /// Expense block: seven value rows and a total. Two of the rows show the sum of two player
  /// fields. costsstaffText shows staff plus cars, and costspubsText shows pubs plus upgrades. The
  /// block therefore displays seven figures drawn from nine cost fields.
  /// </summary>
  public Text costsheadText;
  public Text costsrawText;
  public Text crText;
  public Text costsstaffText;
  public Text csText;
  public Text costspubsText;
  public Text cpText;
  public Text costszarplataText;
  public Text czText;
  public Text costsespionageText;
  public Text ceText;
  public Text coststaxesText;
  public Text ctText;
  public Text costsotherText;
  public Text coText;
  public Text costsallText;
  public Text caText;
  /// <summary>
  /// Fills the whole panel for period i: 0 today, 1 yesterday, 2 this week, 3 last week, 4 this
  /// month, 5 last month. Any other value, negative or above 5, reaches the all-time branch.
  /// Captions are written first, then exactly one branch writes the heading and the figures. The
  /// player data is only read, never changed. Game.Instance and its player must be set before the
  /// call, because almost every line dereferences them and a null would throw a
  /// NullReferenceException.
  /// </summary>
  public void ShowFinanceTab(int i) {
    // The language flags are tested in a fixed order: Russian, English, German, French, Spanish.
    // Only the first true flag is used, so if two are set the earlier one wins. If none is set,
    // the whole block is skipped and every caption keeps whatever text it had before.
    if(Game.Instance._russian) {
      // Each language branch assigns the same 34 caption labels. A new table row needs its caption
      // added to all five branches, or that label keeps stale text in the languages that were
      // missed.
      produceheadText.text = "Сварено пива";
      saleheadText.text = "Продано пива";
      incomeheadText.text = "Доходы ($)";
      costsheadText.text = "Расходы ($)";
      pwText.text = "Пойло";
      pcText.text = "Обычное";
      psText.text = "Отборное";
      peText.text = "Элитное";
      pxText.text = "Эксклюзивное";
      paText.text = "Всего";
      pqText.text = "Среднее качество";
      swText.text = "Пойло";
      scText.text = "Обычное";
      ssText.text = "Отборное";
      seText.text = "Элитное";
      sxText.text = "Эксклюзивное";
      saText.text = "Всего";
      sqText.text = "Среднее качество";
      iwText.text = "Пойло";
      icText.text = "Обычное";
      isText.text = "Отборное";
      ieText.text = "Элитное";
      ixText.text = "Эксклюзивное";
      ioText.text = "Другие";
      iaText.text = "Всего";
      iText.text = "Итого";
      crText.text = "Сырье";
      csText.text = "Котлы и машины";
      cpText.text = "Пабы";
      czText.text = "Зарплата";
      ceText.text = "Шпионаж";
      // The tax caption embeds the current rate. It multiplies Game.Instance.taxes by 100, which
      // treats the stored rate as a fraction. A rate of 0.25 gives "Налоги (25 %)". The same
      // expression is repeated in all five language branches, so a change to the rate format has
      // to be made five times.
      ctText.text = "Налоги (" + (Game.Instance.taxes * 100f).ToString() + " %)";
      coText.text = "Другие";
      caText.text = "Всего";
    } else if(Game.Instance._english) {
      // English captions. Apart from the wording, these lines set the same labels in the same
      // order as the Russian branch above.
      produceheadText.text = "Brewed beer";
      saleheadText.text = "Sold beer";
      incomeheadText.text = "Revenue ($)";
      costsheadText.text = "Expenses ($)";
      pwText.text = "Swill";
      pcText.text = "Cheap";
      psText.text = "Premium";
      peText.text = "Special";
      pxText.text = "Exclusive";
      paText.text = "All";
      pqText.text = "Average quality";
      swText.text = "Swipes";
      scText.text = "Cheap";
      ssText.text = "Premium";
      seText.text = "Special";
      sxText.text = "Exclusive";
      saText.text = "All";
      sqText.text = "Average quality";
      iwText.text = "Swipes";
      icText.text = "Cheap";
      isText.text = "Premium";
      ieText.text = "Special";
      ixText.text = "Exclusive";
      ioText.text = "Other";
      iaText.text = "All";
      iText.text = "Balance";
      crText.text = "Ingredients";
      csText.text = "Tanks and cars";
      cpText.text = "Pubs";
      czText.text = "Salary";
      ceText.text = "Agents";
      // ToString is called with no format or culture, so the rate follows the current culture's
      // number format. A rate of 0.125 becomes 12.5, and that culture's decimal separator appears
      // inside the brackets.
      ctText.text = "Taxes (" + (Game.Instance.taxes * 100f).ToString() + " %)";
      coText.text = "Other";
      caText.text = "All";
    } else if(Game.Instance._german) {
      // German captions, assigned to the same 34 labels as the other branches.
      produceheadText.text = "Produziert";
      saleheadText.text = "Verkauft";
      incomeheadText.text = "Einnahmen ($)";
      costsheadText.text = "Ausgaben ($)";
      pwText.text = "Gesöff";
      pcText.text = "Billiges";
      psText.text = "Premium";
      peText.text = "Besonderes";
      pxText.text = "Exklusiv";
      paText.text = "Alles";
      pqText.text = "D. Qualität";
      swText.text = "Gesöff";
      scText.text = "Billiges";
      ssText.text = "Premium";
      seText.text = "Besonderes";
      sxText.text = "Exklusiv";
      saText.text = "Alles";
      sqText.text = "D. Qualität";
      iwText.text = "Gesöff";
      icText.text = "Billiges";
      isText.text = "Premium";
      ieText.text = "Besonderes";
      ixText.text = "Exklusiv";
      ioText.text = "Ander";
      iaText.text = "Alles";
      iText.text = "Bilanz";
      crText.text = "Zutaten";
      csText.text = "Braukessel und Autos";
      cpText.text = "Kneipen";
      czText.text = "Gehalt";
      ceText.text = "Agenzien";
      // Same tax formula as the other languages, only the word before the bracket changes.
      ctText.text = "Steuern (" + (Game.Instance.taxes * 100f).ToString() + " %)";
      coText.text = "Ander";
      caText.text = "Alles";
    } else if(Game.Instance._french) {
      // French captions, assigned to the same 34 labels as the other branches.
      produceheadText.text = "Bière brassée";
      saleheadText.text = "Bière vendue";
      incomeheadText.text = "Revenu ($)";
      costsheadText.text = "Dépense ($)";
      pwText.text = "Barbotage";
      pcText.text = "Bon marché";
      psText.text = "Premium";
      peText.text = "Spécial";
      pxText.text = "Exclusif";
      paText.text = "Somme";
      pqText.text = "Qualité moyenne";
      swText.text = "Barbotage";
      scText.text = "Bon marché";
      ssText.text = "Premium";
      seText.text = "Spécial";
      sxText.text = "Exclusif";
      saText.text = "Somme";
      sqText.text = "Qualité moyenne";
      iwText.text = "Barbotage";
      icText.text = "Bon marché";
      isText.text = "Premium";
      ieText.text = "Spécial";
      ixText.text = "Exclusif";
      ioText.text = "D'autres";
      iaText.text = "Somme";
      iText.text = "Total";
      crText.text = "Ingrédients";
      csText.text = "Cuves et voitures";
      cpText.text = "Pubs";
      czText.text = "Salaire";
      ceText.text = "Espionnage";
      ctText.text = "Taxes (" + (Game.Instance.taxes * 100f).ToString() + " %)";
      coText.text = "D'autres";
      caText.text = "Total";
    } else if(Game.Instance._spanish) {
      // Spanish captions. This is the last language tested, so it is used only when all four flags
      // before it are false.
      produceheadText.text = "Elaborada cerveza";
      saleheadText.text = "Vendido cerveza";
      incomeheadText.text = "Ingreso ($)";
      costsheadText.text = "Gasto ($)";
      pwText.text = "Brebaje";
      pcText.text = "Barato";
      psText.text = "Premium";
      peText.text = "Especial";
      pxText.text = "Exclusivo";
      paText.text = "Suma";
      pqText.text = "Calidad media";
      swText.text = "Brebaje";
      scText.text = "Barato";
      ssText.text = "Premium";
      seText.text = "Especial";
      sxText.text = "Exclusivo";
      saText.text = "Suma";
      sqText.text = "Calidad media";
      iwText.text = "Brebaje";
      icText.text = "Barato";
      isText.text = "Premium";
      ieText.text = "Especial";
      ixText.text = "Exclusivo";
      ioText.text = "Otros";
      iaText.text = "Suma";
      iText.text = "Por todo";
      crText.text = "Ingredientes";
      csText.text = "Calderas y coches";
      cpText.text = "Pubs";
      czText.text = "Salarios";
      ceText.text = "Espionaje";
      // The tax label is set here on every call, so a rate change in Game.Instance.taxes shows up
      // the next time the tab is filled.
      ctText.text = "Impuestos (" + (Game.Instance.taxes * 100f).ToString() + " %)";
      coText.text = "Otros";
      caText.text = "Por todo";
    }
    // Period selection. Every branch has the same shape and differs only in the prefix of the
    // player fields it reads: cur_day_, old_day_, cur_week_, old_week_, cur_month_, old_month_ or
    // all_time_. A change to the table layout has to be repeated in all seven branches.
    if(i == 0) {
      // The heading uses the same language order as the captions. With no flag set it is left
      // unchanged while the numbers below are still refreshed.
      if(Game.Instance._russian) {
        headText.text = "Сегодня";
      } else if(Game.Instance._english) {
        headText.text = "Today";
      } else if(Game.Instance._german) {
        headText.text = "Heute";
      } else if(Game.Instance._french) {
        headText.text = "Aujourd'hui";
      } else if(Game.Instance._spanish) {
        headText.text = "Hoy";
      }
      // Unit counts are shown with plain ToString and no rounding. This differs from the money
      // rows further down, which round to two decimals.
      produceswillText.text = Game.Instance.player.cur_day_produce_swill.ToString();
      producecheapText.text = Game.Instance.player.cur_day_produce_cheap.ToString();
      produceselText.text = Game.Instance.player.cur_day_produce_selected.ToString();
      produceeliteText.text = Game.Instance.player.cur_day_produce_elite.ToString();
      produceexclText.text = Game.Instance.player.cur_day_produce_exclusive.ToString();
      // The total is the sum of the five grade counts, stored straight into the label as text. The
      // lines after it read that text back instead of keeping the sum in a variable, so this label
      // also supplies the divisor for the average.
      produceallText.text = (Game.Instance.player.cur_day_produce_exclusive +
                             Game.Instance.player.cur_day_produce_selected +
                             Game.Instance.player.cur_day_produce_elite +
                             Game.Instance.player.cur_day_produce_swill +
                             Game.Instance.player.cur_day_produce_cheap).ToString();
      // Comparing the text with "0" guards the division below. On a day with nothing brewed the
      // average shows "0 %" instead of dividing by zero.
      if(produceallText.text == "0") {
        producequalText.text = "0 %";
      } else {
        // The average divides the accumulated quality field by the total parsed back from
        // produceallText, rounds to two decimals and appends " %". For example, a quality sum of
        // 1500 over 20 units gives 75 and displays "75 %". The parse throws a FormatException if
        // the total text is not a plain integer.
        producequalText.text = Math.Round(Game.Instance.player.cur_day_produce_qual / int.Parse(produceallText.text),2).ToString() + " %";
      }
      // Sales rows mirror the production rows: five counts, a total built from their sum, and a
      // guarded average quality.
      saleswillText.text = Game.Instance.player.cur_day_sell_swill.ToString();
      salecheapText.text = Game.Instance.player.cur_day_sell_cheap.ToString();
      saleselText.text = Game.Instance.player.cur_day_sell_selected.ToString();
      saleeliteText.text = Game.Instance.player.cur_day_sell_elite.ToString();
      saleexclText.text = Game.Instance.player.cur_day_sell_exclusive.ToString();
      saleallText.text = (Game.Instance.player.cur_day_sell_exclusive +
                          Game.Instance.player.cur_day_sell_selected +
                          Game.Instance.player.cur_day_sell_elite +
                          Game.Instance.player.cur_day_sell_swill +
                          Game.Instance.player.cur_day_sell_cheap).ToString();
      // With zero units sold, the quality label shows "0 %" and the parse and division below are
      // skipped.
      if(saleallText.text == "0") {
        salequalText.text = "0 %";
      } else {
        // The sales average divides the sales quality sum by the parsed sold total. For example,
        // 900 over 12 units sold gives "75 %".
        salequalText.text = Math.Round(Game.Instance.player.cur_day_sell_qual / int.Parse(saleallText.text),2).ToString() + " %";
      }
      // Each revenue row is rounded to two decimals. Math.Round with a digit count uses
      // round-half-to-even, so an exact 2.125 displays as 2.12, not 2.13.
      incomeswillText.text = Math.Round(Game.Instance.player.cur_day_income_swill,2).ToString();
      incomecheapText.text = Math.Round(Game.Instance.player.cur_day_income_cheap,2).ToString();
      incomeselText.text = Math.Round(Game.Instance.player.cur_day_income_selected,2).ToString();
      incomeeliteText.text = Math.Round(Game.Instance.player.cur_day_income_elite,2).ToString();
      incomeexclText.text = Math.Round(Game.Instance.player.cur_day_income_exclusive,2).ToString();
      incomeotherText.text = Math.Round(Game.Instance.player.cur_day_income_other,2).ToString();
      // Total revenue adds the six unrounded income fields. The terms are in a different order
      // from the rows above, but the set of fields is the same. Rounding happens only after the
      // sum, so the total can differ from the displayed rows: two rows of 0.004 each show 0, while
      // their total 0.008 shows 0.01.
      var itog_income_day_all = Game.Instance.player.cur_day_income_swill +
                                Game.Instance.player.cur_day_income_cheap +
                                Game.Instance.player.cur_day_income_elite +
                                Game.Instance.player.cur_day_income_exclusive +
                                Game.Instance.player.cur_day_income_selected +
                                Game.Instance.player.cur_day_income_other;
      incomeallText.text = Math.Round(itog_income_day_all,2).ToString();
      // Raw material cost is the only expense row that maps to a single field with no merging.
      costsrawText.text = Math.Round(Game.Instance.player.cur_day_cost_raw,2).ToString();
      // Staff cost and cars cost are added before rounding, so both fields appear as one figure
      // under the "Котлы и машины" / "Tanks and cars" caption.
      costsstaffText.text = Math.Round(Game.Instance.player.cur_day_cost_staff + Game.Instance.player.cur_day_cost_cars,2).ToString();
      // Pubs cost and upgrades cost are merged into one row in the same way.
      costspubsText.text = Math.Round(Game.Instance.player.cur_day_cost_pubs + Game.Instance.player.cur_day_cost_upgrades,2).ToString();
      costszarplataText.text = Math.Round(Game.Instance.player.cur_day_cost_employees,2).ToString();
      costsespionageText.text = Math.Round(Game.Instance.player.cur_day_cost_agents,2).ToString();
      coststaxesText.text = Math.Round(Game.Instance.player.cur_day_cost_taxes,2).ToString();
      costsotherText.text = Math.Round(Game.Instance.player.cur_day_cost_other,2).ToString();
      // The expense total adds all nine cost fields: the seven displayed rows with the two merged
      // rows expanded. Before rounding it therefore equals the sum of the rows shown above.
      var itog_costs_day_all = Game.Instance.player.cur_day_cost_raw +
                               Game.Instance.player.cur_day_cost_staff + Game.Instance.player.cur_day_cost_cars +
                               Game.Instance.player.cur_day_cost_pubs + Game.Instance.player.cur_day_cost_upgrades +
                               Game.Instance.player.cur_day_cost_employees +
                               Game.Instance.player.cur_day_cost_other +
                               Game.Instance.player.cur_day_cost_agents +
                               Game.Instance.player.cur_day_cost_taxes;
      costsallText.text = Math.Round(itog_costs_day_all,2).ToString();
      // The balance is revenue minus expenses, taken from the unrounded totals and then rounded.
      // For example, revenue of 120.5 against expenses of 130 displays -9.5.
      itogText.text = Math.Round((itog_income_day_all - itog_costs_day_all),2).ToString();
      // The colour is decided from the unrounded difference. A negative value turns the label red
      // (1,0,0); zero or positive turns it a darker green (0,0.7,0). Both cases must assign a
      // colour because it stays on the label between calls; without the else, a balance that
      // recovered would remain red. A tiny loss such as -0.001 still turns red even though its
      // text rounds to zero.
      if((itog_income_day_all - itog_costs_day_all) < 0f) {
        itogText.color = new Color(1f,0f,0f,1f);
      } else {
        itogText.color = new Color(0f,0.7f,0f,1f);
      }
    } else if(i == 1) {
      // The yesterday branch repeats the today steps on the old_day_ fields. The zero guards,
      // rounding and colour rules described there all apply here unchanged.
      if(Game.Instance._russian) {
        headText.text = "Вчера";
      } else if(Game.Instance._english) {
        headText.text = "Yesterday";
      } else if(Game.Instance._german) {
        headText.text = "Gestern";
      } else if(Game.Instance._french) {
        headText.text = "Hier";
      } else if(Game.Instance._spanish) {
        headText.text = "Ayer";
      }
      produceswillText.text = Game.Instance.player.old_day_produce_swill.ToString();
      producecheapText.text = Game.Instance.player.old_day_produce_cheap.ToString();
      produceselText.text = Game.Instance.player.old_day_produce_selected.ToString();
      produceeliteText.text = Game.Instance.player.old_day_produce_elite.ToString();
      produceexclText.text = Game.Instance.player.old_day_produce_exclusive.ToString();
      produceallText.text = (Game.Instance.player.old_day_produce_exclusive +
                             Game.Instance.player.old_day_produce_selected +
                             Game.Instance.player.old_day_produce_elite +
                             Game.Instance.player.old_day_produce_swill +
                             Game.Instance.player.old_day_produce_cheap).ToString();
      // The zero test compares text. It works because the sum's ToString for zero is "0".
      if(produceallText.text == "0") {
        producequalText.text = "0 %";
      } else {
        // Same quality average as the today branch, using yesterday's quality sum and the parsed
        // total. For example, 640 over 8 units gives "80 %".
        producequalText.text = Math.Round(Game.Instance.player.old_day_produce_qual / int.Parse(produceallText.text),2).ToString() + " %";
      }
      saleswillText.text = Game.Instance.player.old_day_sell_swill.ToString();
      salecheapText.text = Game.Instance.player.old_day_sell_cheap.ToString();
      saleselText.text = Game.Instance.player.old_day_sell_selected.ToString();
      saleeliteText.text = Game.Instance.player.old_day_sell_elite.ToString();
      saleexclText.text = Game.Instance.player.old_day_sell_exclusive.ToString();
      saleallText.text = (Game.Instance.player.old_day_sell_exclusive +
                          Game.Instance.player.old_day_sell_selected +
                          Game.Instance.player.old_day_sell_elite +
                          Game.Instance.player.old_day_sell_swill +
                          Game.Instance.player.old_day_sell_cheap).ToString();
      if(saleallText.text == "0") {
        salequalText.text = "0 %";
      } else {
        salequalText.text = Math.Round(Game.Instance.player.old_day_sell_qual / int.Parse(saleallText.text),2).ToString() + " %";
      }
      incomeswillText.text = Math.Round(Game.Instance.player.old_day_income_swill,2).ToString();
      incomecheapText.text = Math.Round(Game.Instance.player.old_day_income_cheap,2).ToString();
      incomeselText.text = Math.Round(Game.Instance.player.old_day_income_selected,2).ToString();
      incomeeliteText.text = Math.Round(Game.Instance.player.old_day_income_elite,2).ToString();
      incomeexclText.text = Math.Round(Game.Instance.player.old_day_income_exclusive,2).ToString();
      incomeotherText.text = Math.Round(Game.Instance.player.old_day_income_other,2).ToString();
      // This local is scoped to the branch, so each period declares its own total. The seven
      // branches never share intermediate values.
      var itog_income_day_all = Game.Instance.player.old_day_income_swill +
                                Game.Instance.player.old_day_income_cheap +
                                Game.Instance.player.old_day_income_elite +
                                Game.Instance.player.old_day_income_exclusive +
                                Game.Instance.player.old_day_income_selected +
                                Game.Instance.player.old_day_income_other;
      incomeallText.text = Math.Round(itog_income_day_all,2).ToString();
      costsrawText.text = Math.Round(Game.Instance.player.old_day_cost_raw,2).ToString();
      // Staff plus cars and pubs plus upgrades are merged here exactly as in the today branch, so
      // the expense rows line up across periods.
      costsstaffText.text = Math.Round(Game.Instance.player.old_day_cost_staff + Game.Instance.player.old_day_cost_cars,2).ToString();
      costspubsText.text = Math.Round(Game.Instance.player.old_day_cost_pubs + Game.Instance.player.old_day_cost_upgrades,2).ToString();
      costszarplataText.text = Math.Round(Game.Instance.player.old_day_cost_employees,2).ToString();
      costsespionageText.text = Math.Round(Game.Instance.player.old_day_cost_agents,2).ToString();
      coststaxesText.text = Math.Round(Game.Instance.player.old_day_cost_taxes,2).ToString();
      costsotherText.text = Math.Round(Game.Instance.player.old_day_cost_other,2).ToString();
      // Adds the nine old_day_ cost fields. A field left out here would still appear in its row
      // but would be missing from the total and the balance.
      var itog_costs_day_all = Game.Instance.player.old_day_cost_raw +
                               Game.Instance.player.old_day_cost_staff + Game.Instance.player.old_day_cost_cars +
                               Game.Instance.player.old_day_cost_pubs + Game.Instance.player.old_day_cost_upgrades +
                               Game.Instance.player.old_day_cost_employees +
                               Game.Instance.player.old_day_cost_other +
                               Game.Instance.player.old_day_cost_agents +
                               Game.Instance.player.old_day_cost_taxes;
      costsallText.text = Math.Round(itog_costs_day_all,2).ToString();
      itogText.text = Math.Round((itog_income_day_all - itog_costs_day_all),2).ToString();
      // Red for a negative unrounded balance, green for zero or above. It is reassigned each time
      // so no colour carries over from the previously shown period.
      if((itog_income_day_all - itog_costs_day_all) < 0f) {
        itogText.color = new Color(1f,0f,0f,1f);
      } else {
        itogText.color = new Color(0f,0.7f,0f,1f);
      }
    } else if(i == 2) {
      // This week branch. It reads the cur_week_ fields and otherwise behaves exactly like the
      // daily branches.
      if(Game.Instance._russian) {
        headText.text = "Эта неделя";
      } else if(Game.Instance._english) {
        headText.text = "This week";
      } else if(Game.Instance._german) {
        headText.text = "Diese Woche";
      } else if(Game.Instance._french) {
        headText.text = "Cette semaine";
      } else if(Game.Instance._spanish) {
        headText.text = "Esta semana";
      }
      produceswillText.text = Game.Instance.player.cur_week_produce_swill.ToString();
      producecheapText.text = Game.Instance.player.cur_week_produce_cheap.ToString();
      produceselText.text = Game.Instance.player.cur_week_produce_selected.ToString();
      produceeliteText.text = Game.Instance.player.cur_week_produce_elite.ToString();
      produceexclText.text = Game.Instance.player.cur_week_produce_exclusive.ToString();
      produceallText.text = (Game.Instance.player.cur_week_produce_exclusive +
                             Game.Instance.player.cur_week_produce_selected +
                             Game.Instance.player.cur_week_produce_elite +
                             Game.Instance.player.cur_week_produce_swill +
                             Game.Instance.player.cur_week_produce_cheap).ToString();
      // An empty week shows "0 %" here instead of dividing by zero.
      if(produceallText.text == "0") {
        producequalText.text = "0 %";
      } else {
        // The weekly average uses the week's accumulated quality and the parsed weekly total. For
        // example, 2100 over 30 units displays "70 %".
        producequalText.text = Math.Round(Game.Instance.player.cur_week_produce_qual / int.Parse(produceallText.text),2).ToString() + " %";
      }
      saleswillText.text = Game.Instance.player.cur_week_sell_swill.ToString();
      salecheapText.text = Game.Instance.player.cur_week_sell_cheap.ToString();
      saleselText.text = Game.Instance.player.cur_week_sell_selected.ToString();
      saleeliteText.text = Game.Instance.player.cur_week_sell_elite.ToString();
      saleexclText.text = Game.Instance.player.cur_week_sell_exclusive.ToString();
      saleallText.text = (Game.Instance.player.cur_week_sell_exclusive +
                          Game.Instance.player.cur_week_sell_selected +
                          Game.Instance.player.cur_week_sell_elite +
                          Game.Instance.player.cur_week_sell_swill +
                          Game.Instance.player.cur_week_sell_cheap).ToString();
      if(saleallText.text == "0") {
        salequalText.text = "0 %";
      } else {
        salequalText.text = Math.Round(Game.Instance.player.cur_week_sell_qual / int.Parse(saleallText.text),2).ToString() + " %";
      }
      incomeswillText.text = Math.Round(Game.Instance.player.cur_week_income_swill,2).ToString();
      incomecheapText.text = Math.Round(Game.Instance.player.cur_week_income_cheap,2).ToString();
      incomeselText.text = Math.Round(Game.Instance.player.cur_week_income_selected,2).ToString();
      incomeeliteText.text = Math.Round(Game.Instance.player.cur_week_income_elite,2).ToString();
      incomeexclText.text = Math.Round(Game.Instance.player.cur_week_income_exclusive,2).ToString();
      incomeotherText.text = Math.Round(Game.Instance.player.cur_week_income_other,2).ToString();
      // Weekly revenue is summed before rounding, so the displayed total can differ by a cent from
      // the sum of the rounded rows.
      var itog_income_week_all = Game.Instance.player.cur_week_income_swill +
                                Game.Instance.player.cur_week_income_cheap +
                                Game.Instance.player.cur_week_income_elite +
                                Game.Instance.player.cur_week_income_exclusive +
                                Game.Instance.player.cur_week_income_selected +
                                Game.Instance.player.cur_week_income_other;
      incomeallText.text = Math.Round(itog_income_week_all,2).ToString();
      costsrawText.text = Math.Round(Game.Instance.player.cur_week_cost_raw,2).ToString();
      costsstaffText.text = Math.Round(Game.Instance.player.cur_week_cost_staff + Game.Instance.player.cur_week_cost_cars,2).ToString();
      costspubsText.text = Math.Round(Game.Instance.player.cur_week_cost_pubs + Game.Instance.player.cur_week_cost_upgrades,2).ToString();
      costszarplataText.text = Math.Round(Game.Instance.player.cur_week_cost_employees,2).ToString();
      costsespionageText.text = Math.Round(Game.Instance.player.cur_week_cost_agents,2).ToString();
      coststaxesText.text = Math.Round(Game.Instance.player.cur_week_cost_taxes,2).ToString();
      costsotherText.text = Math.Round(Game.Instance.player.cur_week_cost_other,2).ToString();
      // The weekly expense total covers the same nine fields as the daily one, with the cur_week_
      // prefix.
      var itog_costs_week_all = Game.Instance.player.cur_week_cost_raw +
                               Game.Instance.player.cur_week_cost_staff + Game.Instance.player.cur_week_cost_cars +
                               Game.Instance.player.cur_week_cost_pubs + Game.Instance.player.cur_week_cost_upgrades +
                               Game.Instance.player.cur_week_cost_employees +
                               Game.Instance.player.cur_week_cost_other +
                               Game.Instance.player.cur_week_cost_agents +
                               Game.Instance.player.cur_week_cost_taxes;
      costsallText.text = Math.Round(itog_costs_week_all,2).ToString();
      itogText.text = Math.Round((itog_income_week_all - itog_costs_week_all),2).ToString();
      // Colour is reapplied from the unrounded weekly balance. Exactly zero counts as non-negative
      // and shows green.
      if((itog_income_week_all - itog_costs_week_all) < 0f) {
        itogText.color = new Color(1f,0f,0f,1f);
      } else {
        itogText.color = new Color(0f,0.7f,0f,1f);
      } 
    } else if(i == 3) {
      // Last week branch, reading the old_week_ fields.
      if(Game.Instance._russian) {
        headText.text = "Прошлая неделя";
      } else if(Game.Instance._english) {
        headText.text = "Last week";
      } else if(Game.Instance._german) {
        headText.text = "Letzte Woche";
      } else if(Game.Instance._french) {
        headText.text = "La semaine Dernière";
      } else if(Game.Instance._spanish) {
        headText.text = "Semana pasada";
      }
      produceswillText.text = Game.Instance.player.old_week_produce_swill.ToString();
      producecheapText.text = Game.Instance.player.old_week_produce_cheap.ToString();
      produceselText.text = Game.Instance.player.old_week_produce_selected.ToString();
      produceeliteText.text = Game.Instance.player.old_week_produce_elite.ToString();
      produceexclText.text = Game.Instance.player.old_week_produce_exclusive.ToString();
      produceallText.text = (Game.Instance.player.old_week_produce_exclusive +
                             Game.Instance.player.old_week_produce_selected +
                             Game.Instance.player.old_week_produce_elite +
                             Game.Instance.player.old_week_produce_swill +
                             Game.Instance.player.old_week_produce_cheap).ToString();
      // The same zero guard, applied to last week's brewed total.
      if(produceallText.text == "0") {
        producequalText.text = "0 %";
      } else {
        // Last week's average is the old_week_ quality sum over the parsed total, rounded to two
        // decimals before " %" is appended.
        producequalText.text = Math.Round(Game.Instance.player.old_week_produce_qual / int.Parse(produceallText.text),2).ToString() + " %";
      }
      saleswillText.text = Game.Instance.player.old_week_sell_swill.ToString();
      salecheapText.text = Game.Instance.player.old_week_sell_cheap.ToString();
      saleselText.text = Game.Instance.player.old_week_sell_selected.ToString();
      saleeliteText.text = Game.Instance.player.old_week_sell_elite.ToString();
      saleexclText.text = Game.Instance.player.old_week_sell_exclusive.ToString();
      saleallText.text = (Game.Instance.player.old_week_sell_exclusive +
                          Game.Instance.player.old_week_sell_selected +
                          Game.Instance.player.old_week_sell_elite +
                          Game.Instance.player.old_week_sell_swill +
                          Game.Instance.player.old_week_sell_cheap).ToString();
      if(saleallText.text == "0") {
        salequalText.text = "0 %";
      } else {
        salequalText.text = Math.Round(Game.Instance.player.old_week_sell_qual / int.Parse(saleallText.text),2).ToString() + " %";
      }
      incomeswillText.text = Math.Round(Game.Instance.player.old_week_income_swill,2).ToString();
      incomecheapText.text = Math.Round(Game.Instance.player.old_week_income_cheap,2).ToString();
      incomeselText.text = Math.Round(Game.Instance.player.old_week_income_selected,2).ToString();
      incomeeliteText.text = Math.Round(Game.Instance.player.old_week_income_elite,2).ToString();
      incomeexclText.text = Math.Round(Game.Instance.player.old_week_income_exclusive,2).ToString();
      incomeotherText.text = Math.Round(Game.Instance.player.old_week_income_other,2).ToString();
      // Revenue for last week, summed unrounded from its six fields.
      var itog_income_week_all = Game.Instance.player.old_week_income_swill +
                                Game.Instance.player.old_week_income_cheap +
                                Game.Instance.player.old_week_income_elite +
                                Game.Instance.player.old_week_income_exclusive +
                                Game.Instance.player.old_week_income_selected +
                                Game.Instance.player.old_week_income_other;
      incomeallText.text = Math.Round(itog_income_week_all,2).ToString();
      costsrawText.text = Math.Round(Game.Instance.player.old_week_cost_raw,2).ToString();
      costsstaffText.text = Math.Round(Game.Instance.player.old_week_cost_staff + Game.Instance.player.old_week_cost_cars,2).ToString();
      costspubsText.text = Math.Round(Game.Instance.player.old_week_cost_pubs + Game.Instance.player.old_week_cost_upgrades,2).ToString();
      costszarplataText.text = Math.Round(Game.Instance.player.old_week_cost_employees,2).ToString();
      costsespionageText.text = Math.Round(Game.Instance.player.old_week_cost_agents,2).ToString();
      coststaxesText.text = Math.Round(Game.Instance.player.old_week_cost_taxes,2).ToString();
      costsotherText.text = Math.Round(Game.Instance.player.old_week_cost_other,2).ToString();
      // The nine old_week_ cost fields summed before rounding, matching the seven expense rows
      // above.
      var itog_costs_week_all = Game.Instance.player.old_week_cost_raw +
                               Game.Instance.player.old_week_cost_staff + Game.Instance.player.old_week_cost_cars +
                               Game.Instance.player.old_week_cost_pubs + Game.Instance.player.old_week_cost_upgrades +
                               Game.Instance.player.old_week_cost_employees +
                               Game.Instance.player.old_week_cost_other +
                               Game.Instance.player.old_week_cost_agents +
                               Game.Instance.player.old_week_cost_taxes;
      costsallText.text = Math.Round(itog_costs_week_all,2).ToString();
      itogText.text = Math.Round((itog_income_week_all - itog_costs_week_all),2).ToString();
      // Red or green by the sign of last week's unrounded balance.
      if((itog_income_week_all - itog_costs_week_all) < 0f) {
        itogText.color = new Color(1f,0f,0f,1f);
      } else {
        itogText.color = new Color(0f,0.7f,0f,1f);
      }
    } else if(i == 4) {
      // This month branch, reading the cur_month_ fields with the same row layout.
      if(Game.Instance._russian) {
        headText.text = "Этот месяц";
      } else if(Game.Instance._english) {
        headText.text = "This month";
      } else if(Game.Instance._german) {
        headText.text = "Diese Monat";
      } else if(Game.Instance._french) {
        headText.text = "Ce mois-ci";
      } else if(Game.Instance._spanish) {
        headText.text = "Este mes";
      }
      produceswillText.text = Game.Instance.player.cur_month_produce_swill.ToString();
      producecheapText.text = Game.Instance.player.cur_month_produce_cheap.ToString();
      produceselText.text = Game.Instance.player.cur_month_produce_selected.ToString();
      produceeliteText.text = Game.Instance.player.cur_month_produce_elite.ToString();
      produceexclText.text = Game.Instance.player.cur_month_produce_exclusive.ToString();
      produceallText.text = (Game.Instance.player.cur_month_produce_exclusive +
                             Game.Instance.player.cur_month_produce_selected +
                             Game.Instance.player.cur_month_produce_elite +
                             Game.Instance.player.cur_month_produce_swill +
                             Game.Instance.player.cur_month_produce_cheap).ToString();
      // The month's average is skipped, and "0 %" is shown, when nothing was brewed this month.
      if(produceallText.text == "0") {
        producequalText.text = "0 %";
      } else {
        // Average brewing quality for the month. For example, a quality sum of 4500 over 50 units
        // displays "90 %".
        producequalText.text = Math.Round(Game.Instance.player.cur_month_produce_qual / int.Parse(produceallText.text),2).ToString() + " %";
      }
      saleswillText.text = Game.Instance.player.cur_month_sell_swill.ToString();
      salecheapText.text = Game.Instance.player.cur_month_sell_cheap.ToString();
      saleselText.text = Game.Instance.player.cur_month_sell_selected.ToString();
      saleeliteText.text = Game.Instance.player.cur_month_sell_elite.ToString();
      saleexclText.text = Game.Instance.player.cur_month_sell_exclusive.ToString();
      saleallText.text = (Game.Instance.player.cur_month_sell_exclusive +
                          Game.Instance.player.cur_month_sell_selected +
                          Game.Instance.player.cur_month_sell_elite +
                          Game.Instance.player.cur_month_sell_swill +
                          Game.Instance.player.cur_month_sell_cheap).ToString();
      if(saleallText.text == "0") {
        salequalText.text = "0 %";
      } else {
        salequalText.text = Math.Round(Game.Instance.player.cur_month_sell_qual / int.Parse(saleallText.text),2).ToString() + " %";
      }
      incomeswillText.text = Math.Round(Game.Instance.player.cur_month_income_swill,2).ToString();
      incomecheapText.text = Math.Round(Game.Instance.player.cur_month_income_cheap,2).ToString();
      incomeselText.text = Math.Round(Game.Instance.player.cur_month_income_selected,2).ToString();
      incomeeliteText.text = Math.Round(Game.Instance.player.cur_month_income_elite,2).ToString();
      incomeexclText.text = Math.Round(Game.Instance.player.cur_month_income_exclusive,2).ToString();
      incomeotherText.text = Math.Round(Game.Instance.player.cur_month_income_other,2).ToString();
      // Monthly revenue total from the six income fields, including "other".
      var itog_income_month_all = Game.Instance.player.cur_month_income_swill +
                                 Game.Instance.player.cur_month_income_cheap +
                                 Game.Instance.player.cur_month_income_elite +
                                 Game.Instance.player.cur_month_income_exclusive +
                                 Game.Instance.player.cur_month_income_selected +
                                 Game.Instance.player.cur_month_income_other;
      incomeallText.text = Math.Round(itog_income_month_all,2).ToString();
      costsrawText.text = Math.Round(Game.Instance.player.cur_month_cost_raw,2).ToString();
      costsstaffText.text = Math.Round(Game.Instance.player.cur_month_cost_staff + Game.Instance.player.cur_month_cost_cars,2).ToString();
      costspubsText.text = Math.Round(Game.Instance.player.cur_month_cost_pubs + Game.Instance.player.cur_month_cost_upgrades,2).ToString();
      costszarplataText.text = Math.Round(Game.Instance.player.cur_month_cost_employees,2).ToString();
      costsespionageText.text = Math.Round(Game.Instance.player.cur_month_cost_agents,2).ToString();
      coststaxesText.text = Math.Round(Game.Instance.player.cur_month_cost_taxes,2).ToString();
      costsotherText.text = Math.Round(Game.Instance.player.cur_month_cost_other,2).ToString();
      // The monthly expense total adds the nine cur_month_ cost fields.
      var itog_costs_month_all = Game.Instance.player.cur_month_cost_raw +
                                Game.Instance.player.cur_month_cost_staff + Game.Instance.player.cur_month_cost_cars +
                                Game.Instance.player.cur_month_cost_pubs + Game.Instance.player.cur_month_cost_upgrades +
                                Game.Instance.player.cur_month_cost_employees +
                                Game.Instance.player.cur_month_cost_other +
                                Game.Instance.player.cur_month_cost_agents +
                                Game.Instance.player.cur_month_cost_taxes;
      costsallText.text = Math.Round(itog_costs_month_all,2).ToString();
      itogText.text = Math.Round((itog_income_month_all - itog_costs_month_all),2).ToString();
      // The colour follows the sign of the monthly balance.
      if((itog_income_month_all - itog_costs_month_all) < 0f) {
        itogText.color = new Color(1f,0f,0f,1f);
      } else {
        itogText.color = new Color(0f,0.7f,0f,1f);
      }
    } else if(i == 5) {
      // Last month branch, reading the old_month_ fields.
      if(Game.Instance._russian) {
        headText.text = "Прошлый месяц";
      } else if(Game.Instance._english) {
        headText.text = "Last month";
      } else if(Game.Instance._german) {
        headText.text = "Letzter Monat";
      } else if(Game.Instance._french) {
        headText.text = "Le mois dernier";
      } else if(Game.Instance._spanish) {
        headText.text = "Mes último";
      }
      produceswillText.text = Game.Instance.player.old_month_produce_swill.ToString();
      producecheapText.text = Game.Instance.player.old_month_produce_cheap.ToString();
      produceselText.text = Game.Instance.player.old_month_produce_selected.ToString();
      produceeliteText.text = Game.Instance.player.old_month_produce_elite.ToString();
      produceexclText.text = Game.Instance.player.old_month_produce_exclusive.ToString();
      produceallText.text = (Game.Instance.player.old_month_produce_exclusive +
                             Game.Instance.player.old_month_produce_selected +
                             Game.Instance.player.old_month_produce_elite +
                             Game.Instance.player.old_month_produce_swill +
                             Game.Instance.player.old_month_produce_cheap).ToString();
      // Zero guard for last month's brewed total.
      if(produceallText.text == "0") {
        producequalText.text = "0 %";
      } else {
        // Last month's average quality from the old_month_ sum divided by the parsed total.
        producequalText.text = Math.Round(Game.Instance.player.old_month_produce_qual / int.Parse(produceallText.text),2).ToString() + " %";
      }
      saleswillText.text = Game.Instance.player.old_month_sell_swill.ToString();
      salecheapText.text = Game.Instance.player.old_month_sell_cheap.ToString();
      saleselText.text = Game.Instance.player.old_month_sell_selected.ToString();
      saleeliteText.text = Game.Instance.player.old_month_sell_elite.ToString();
      saleexclText.text = Game.Instance.player.old_month_sell_exclusive.ToString();
      saleallText.text = (Game.Instance.player.old_month_sell_exclusive +
                          Game.Instance.player.old_month_sell_selected +
                          Game.Instance.player.old_month_sell_elite +
                          Game.Instance.player.old_month_sell_swill +
                          Game.Instance.player.old_month_sell_cheap).ToString();
      if(saleallText.text == "0") {
        salequalText.text = "0 %";
      } else {
        salequalText.text = Math.Round(Game.Instance.player.old_month_sell_qual / int.Parse(saleallText.text),2).ToString() + " %";
      }
      incomeswillText.text = Math.Round(Game.Instance.player.old_month_income_swill,2).ToString();
      incomecheapText.text = Math.Round(Game.Instance.player.old_month_income_cheap,2).ToString();
      incomeselText.text = Math.Round(Game.Instance.player.old_month_income_selected,2).ToString();
      incomeeliteText.text = Math.Round(Game.Instance.player.old_month_income_elite,2).ToString();
      incomeexclText.text = Math.Round(Game.Instance.player.old_month_income_exclusive,2).ToString();
      incomeotherText.text = Math.Round(Game.Instance.player.old_month_income_other,2).ToString();
      // Last month's revenue, summed unrounded.
      var itog_income_month_all = Game.Instance.player.old_month_income_swill +
                                 Game.Instance.player.old_month_income_cheap +
                                 Game.Instance.player.old_month_income_elite +
                                 Game.Instance.player.old_month_income_exclusive +
                                 Game.Instance.player.old_month_income_selected +
                                 Game.Instance.player.old_month_income_other;
      incomeallText.text = Math.Round(itog_income_month_all,2).ToString();
      costsrawText.text = Math.Round(Game.Instance.player.old_month_cost_raw,2).ToString();
      costsstaffText.text = Math.Round(Game.Instance.player.old_month_cost_staff + Game.Instance.player.old_month_cost_cars,2).ToString();
      costspubsText.text = Math.Round(Game.Instance.player.old_month_cost_pubs + Game.Instance.player.old_month_cost_upgrades,2).ToString();
      costszarplataText.text = Math.Round(Game.Instance.player.old_month_cost_employees,2).ToString();
      costsespionageText.text = Math.Round(Game.Instance.player.old_month_cost_agents,2).ToString();
      coststaxesText.text = Math.Round(Game.Instance.player.old_month_cost_taxes,2).ToString();
      costsotherText.text = Math.Round(Game.Instance.player.old_month_cost_other,2).ToString();
      // Last month's expenses across all nine cost fields.
      var itog_costs_month_all = Game.Instance.player.old_month_cost_raw +
                                Game.Instance.player.old_month_cost_staff + Game.Instance.player.old_month_cost_cars +
                                Game.Instance.player.old_month_cost_pubs + Game.Instance.player.old_month_cost_upgrades +
                                Game.Instance.player.old_month_cost_employees +
                                Game.Instance.player.old_month_cost_other +
                                Game.Instance.player.old_month_cost_agents +
                                Game.Instance.player.old_month_cost_taxes;
      costsallText.text = Math.Round(itog_costs_month_all,2).ToString();
      itogText.text = Math.Round((itog_income_month_all - itog_costs_month_all),2).ToString();
      // Red for a loss last month, green otherwise.
      if((itog_income_month_all - itog_costs_month_all) < 0f) {
        itogText.color = new Color(1f,0f,0f,1f);
      } else {
        itogText.color = new Color(0f,0.7f,0f,1f);
      }
    } else {
      // The else catches every i outside 0 to 5. An out-of-range index therefore shows all-time
      // figures instead of failing or leaving the panel unchanged.
      if(Game.Instance._russian) {
        headText.text = "За всю игру";
      } else if(Game.Instance._english) {
        headText.text = "All time";
      } else if(Game.Instance._german) {
        headText.text = "Für die ganze Zeit";
      } else if(Game.Instance._french) {
        headText.text = "Pour tous les temps de jeu";
      } else if(Game.Instance._spanish) {
        headText.text = "Para todos los tiempos de juego";
      }
      produceswillText.text = Game.Instance.player.all_time_produce_swill.ToString();
      producecheapText.text = Game.Instance.player.all_time_produce_cheap.ToString();
      produceselText.text = Game.Instance.player.all_time_produce_selected.ToString();
      produceeliteText.text = Game.Instance.player.all_time_produce_elite.ToString();
      produceexclText.text = Game.Instance.player.all_time_produce_exclusive.ToString();
      produceallText.text = (Game.Instance.player.all_time_produce_exclusive +
                             Game.Instance.player.all_time_produce_selected +
                             Game.Instance.player.all_time_produce_elite +
                             Game.Instance.player.all_time_produce_swill +
                             Game.Instance.player.all_time_produce_cheap).ToString();
      // Zero guard for the all-time brewed total. It applies only before anything has been brewed
      // in the whole game.
      if(produceallText.text == "0") {
        producequalText.text = "0 %";
      } else {
        // The all-time average divides the all_time_ quality sum by the parsed total. For example,
        // 12000 over 150 units displays "80 %".
        producequalText.text = Math.Round(Game.Instance.player.all_time_produce_qual / int.Parse(produceallText.text),2).ToString() + " %";
      }
      saleswillText.text = Game.Instance.player.all_time_sell_swill.ToString();
      salecheapText.text = Game.Instance.player.all_time_sell_cheap.ToString();
      saleselText.text = Game.Instance.player.all_time_sell_selected.ToString();
      saleeliteText.text = Game.Instance.player.all_time_sell_elite.ToString();
      saleexclText.text = Game.Instance.player.all_time_sell_exclusive.ToString();
      saleallText.text = (Game.Instance.player.all_time_sell_exclusive +
                          Game.Instance.player.all_time_sell_selected +
                          Game.Instance.player.all_time_sell_elite +
                          Game.Instance.player.all_time_sell_swill +
                          Game.Instance.player.all_time_sell_cheap).ToString();
      // All-time sales with zero units sold show "0 %".
      if(saleallText.text == "0") {
        salequalText.text = "0 %";
      } else {
        // All-time sales quality, averaged the same way as in every other period.
        salequalText.text = Math.Round(Game.Instance.player.all_time_sell_qual / int.Parse(saleallText.text),2).ToString() + " %";
      }
      incomeswillText.text = Math.Round(Game.Instance.player.all_time_income_swill,2).ToString();
      incomecheapText.text = Math.Round(Game.Instance.player.all_time_income_cheap,2).ToString();
      incomeselText.text = Math.Round(Game.Instance.player.all_time_income_selected,2).ToString();
      incomeeliteText.text = Math.Round(Game.Instance.player.all_time_income_elite,2).ToString();
      incomeexclText.text = Math.Round(Game.Instance.player.all_time_income_exclusive,2).ToString();
      incomeotherText.text = Math.Round(Game.Instance.player.all_time_income_other,2).ToString();
      // The all-time revenue total combines the six all_time_ income fields before rounding.
      var itog_income_all_all = Game.Instance.player.all_time_income_swill +
                                Game.Instance.player.all_time_income_cheap +
                                Game.Instance.player.all_time_income_elite +
                                Game.Instance.player.all_time_income_exclusive +
                                Game.Instance.player.all_time_income_selected +
                                Game.Instance.player.all_time_income_other;
      incomeallText.text = Math.Round(itog_income_all_all,2).ToString();
      costsrawText.text = Math.Round(Game.Instance.player.all_time_cost_raw,2).ToString();
      costsstaffText.text = Math.Round(Game.Instance.player.all_time_cost_staff + Game.Instance.player.all_time_cost_cars,2).ToString();
      costspubsText.text = Math.Round(Game.Instance.player.all_time_cost_pubs + Game.Instance.player.all_time_cost_upgrades,2).ToString();
      costszarplataText.text = Math.Round(Game.Instance.player.all_time_cost_employees,2).ToString();
      costsespionageText.text = Math.Round(Game.Instance.player.all_time_cost_agents,2).ToString();
      coststaxesText.text = Math.Round(Game.Instance.player.all_time_cost_taxes,2).ToString();
      costsotherText.text = Math.Round(Game.Instance.player.all_time_cost_other,2).ToString();
      // The all-time expense total covers all nine cost fields, so the two merged rows are counted
      // in full.
      var itog_costs_all_all = Game.Instance.player.all_time_cost_raw +
                               Game.Instance.player.all_time_cost_staff + Game.Instance.player.all_time_cost_cars +
                               Game.Instance.player.all_time_cost_pubs + Game.Instance.player.all_time_cost_upgrades +
                               Game.Instance.player.all_time_cost_employees +
                               Game.Instance.player.all_time_cost_other +
                               Game.Instance.player.all_time_cost_agents +
                               Game.Instance.player.all_time_cost_taxes;
      costsallText.text = Math.Round(itog_costs_all_all,2).ToString();
      itogText.text = Math.Round((itog_income_all_all - itog_costs_all_all),2).ToString();
      // The last colour decision. A negative all-time balance turns the label red, anything else
      // turns it green, as in every other branch.
      if((itog_income_all_all - itog_costs_all_all) < 0f) {
        itogText.color = new Color(1f,0f,0f,1f);
      } else {
        itogText.color = new Color(0f,0.7f,0f,1f);
      }
    }
  }
}
