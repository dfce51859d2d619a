/*
 * Fills one shared tooltip panel with the characteristics of the tab passed in: a BeerTab,
 * SusloTab, RecipeTab, EmployeeLine, EmployeeMicroTab or, failing those, a SortTab. ShowCharTip
 * checks which component sits on the given InfoTab and picks exactly one branch. Each branch
 * resizes the panel, switches between the beer sub-panel (bPanel) and the employee sub-panel
 * (ePanel), and writes localized labels chosen from five language flags on Game.Instance. Colour
 * and category names come from comparing against Game.Instance.colors and
 * Game.Instance.categories. For recipes and sorts the panel passes itself to the tab's
 * ShowIngredients so the ingredient rows can be filled from that side. The panel is reused between
 * calls, so each branch re-sets the size, visibility and row positions it relies on.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// MonoBehaviour on the tooltip object. Its own RectTransform is resized per branch, and its public
/// fields are the UI pieces each branch fills; public fields are serialized by Unity, so they can
/// be wired in the Inspector.
/// </summary>
public class SpecialPanel : MonoBehaviour{
	/// <summary>
	/// Container for the beer, recipe and sort view. It is shown in every branch except the two
	/// employee branches.
	/// </summary>
	public RectTransform bPanel;
	/// <summary>
	/// Container for the employee experience view. It is active only in the EmployeeLine and
	/// EmployeeMicroTab branches, where bPanel is hidden.
	/// </summary>
	public RectTransform ePanel;
	/// <summary>
	/// Colour and category lines, filled from the sort's sort_color and sort_category in every
	/// non-employee branch.
	/// </summary>
	public Text colorText;
	public Text categText;
	/// <summary>
	/// fixpriceText shows the sort's fix_price. curpriceText shows current_price and is made active
	/// only in the BeerTab branch; every other non-employee branch hides it.
	/// </summary>
	public Text fixpriceText;
	public Text curpriceText;
	/// <summary>
	/// Sliders receive each stat divided by 100, so a stat of 45 sets value 0.45. For unbranded
	/// recipes and for sorts, the value is the midpoint of the allowed range.
	/// </summary>
	public Slider alcoSlider;
	public Slider sweetSlider;
	public Slider creaSlider;
	/// <summary>
	/// Stat labels are a localized name followed either by one value or by a "min - max" range.
	/// </summary>
	public Text alcoText;
	public Text sweetText;
	public Text creaText;
	/// <summary>
	/// Row containers for the three stats. Their anchored y is set per branch (-95/-125/-155 for
	/// beers, -75/-105/-135 for the other non-employee branches), and their x is kept.
	/// </summary>
	public RectTransform alcoPanel;
	public RectTransform sweetPanel;
	public RectTransform creaPanel;
	/// <summary>
	/// Ingredient block, shown only in the recipe and sort branches.
	/// </summary>
	public Image rawPanel;
	/// <summary>
	/// Header texts of the ingredient block. This method fills them with localized words and a "*
	/// 40" pint note.
	/// </summary>
	public Text rawheadText;
	public Text maltheadText;
	public Text hopheadText;
	public Text yeastheadText;
	public Text addiheadText;
	/// <summary>
	/// Ingredient name and icon slots. This method never writes them, but it passes the panel to
	/// ShowIngredients, which can reach them through these public fields.
	/// </summary>
	public Text malt1Text;
	public Text malt2Text;
	public Text hopText;
	public Text yeastText;
	public Text addi1Text;
	public Text addi2Text;
	public Image malt1Image;
	public Image malt2Image;
	public Image hopImage;
	public Image yeastImage;
	public Image addi1Image;
	public Image addi2Image;
	/// <summary>
	/// Employee experience lines: one header plus one line per role, each ending in a rounded xp
	/// value and a percent sign.
	/// </summary>
	public Text headxpText;
	public Text brewxpText;
	public Text barxpText;
	public Text prxpText;
	public Text securexpText;
	public Text taxxpText;
	public Text agentxpText;
	
	/// <summary>
	/// Refreshes the panel for the given tab. Type checks run in a fixed order (BeerTab, SusloTab,
	/// RecipeTab, EmployeeLine, EmployeeMicroTab), and the first match wins; any other tab falls to
	/// the last branch, which reads a SortTab. Within a branch, the first flag set among _russian,
	/// _english, _german, _french and _spanish decides the strings; if none is set, the
	/// language-dependent assignments are skipped.
	/// </summary>
	public void ShowCharTip(InfoTab tab){
		if(tab.GetComponent<BeerTab>() != null){
			// Beer layout is 195 high, 20 more than the SusloTab layout, and its stat rows sit 20
			// lower. It is the only branch that shows the selling price line.
			GetComponent<RectTransform>().sizeDelta = new Vector2(185f, 195f);
			bPanel.gameObject.SetActive(true);
			ePanel.gameObject.SetActive(false);
			alcoPanel.anchoredPosition = new Vector2(alcoPanel.anchoredPosition.x, -95f);
			sweetPanel.anchoredPosition = new Vector2(sweetPanel.anchoredPosition.x, -125f);
			creaPanel.anchoredPosition = new Vector2(creaPanel.anchoredPosition.x, -155f);
			// Needed because other branches hide this text on the same shared panel; without it, a
			// price hidden by an earlier call would stay hidden.
			curpriceText.gameObject.SetActive(true);
			// The ingredient block, shown by earlier recipe or sort calls, is hidden for beers.
			rawPanel.gameObject.SetActive(false);
			// Each stat is scaled by 1/100 for the slider, so beer_alcohol 60 gives 0.6. The 100f
			// divisor makes the division floating point even if the stat is an integer.
			alcoSlider.value = tab.GetComponent<BeerTab>().beer.beer_alcohol/100f;
			sweetSlider.value = tab.GetComponent<BeerTab>().beer.beer_sweetness/100f;
			creaSlider.value = tab.GetComponent<BeerTab>().beer.beer_creativity/100f;
			// Language chain. Each arm writes the same set of texts, so a text added to one
			// language must be added to all five.
			if(Game.Instance._russian){
				alcoText.text = "Крепость  "+tab.GetComponent<BeerTab>().beer.beer_alcohol.ToString();
				// This row carries beer_sweetness but is labelled with the word for bitterness in
				// every language.
				sweetText.text = "Горечь  "+tab.GetComponent<BeerTab>().beer.beer_sweetness.ToString();
				creaText.text = "Креативность  "+tab.GetComponent<BeerTab>().beer.beer_creativity.ToString();
				// Colour text: colors[0] and colors[1] get their own words. Any other sort_color,
				// including one not in the list, reads as the mixed colour.
				if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Светлое";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Темное";
				else colorText.text = "Смешанный цвет";
				
				// Category text: the first three entries of Game.Instance.categories map to their
				// own words, and anything else falls to the exclusive wording.
				if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Обычное";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Отборное";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Элитное";
				else categText.text = "Эксклюзивное";
				
				// Prices are shown after a literal "$ " using the value's default ToString, with
				// no rounding or currency formatting.
				fixpriceText.text = "Базовая цена  $ "+tab.GetComponent<BeerTab>().beer.sort.fix_price.ToString();

				// Only this branch writes current_price, which is a separate field from the sort's
				// fix_price shown above it.
				curpriceText.text = "Цена продажи  $ "+tab.GetComponent<BeerTab>().beer.current_price.ToString();
			}
			else if(Game.Instance._english){
				alcoText.text = "Strength  "+tab.GetComponent<BeerTab>().beer.beer_alcohol.ToString();
				sweetText.text = "Bitterness  "+tab.GetComponent<BeerTab>().beer.beer_sweetness.ToString();
				creaText.text = "Creativity  "+tab.GetComponent<BeerTab>().beer.beer_creativity.ToString();
				if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Pale beer";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Dark beer";
				else colorText.text = "Mixed color";
				if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Cheap";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Special";
				else categText.text = "Exclusive";
				fixpriceText.text = "Basic price  $ "+tab.GetComponent<BeerTab>().beer.sort.fix_price.ToString();
				curpriceText.text = "Selling price  $ "+tab.GetComponent<BeerTab>().beer.current_price.ToString();
			}
			else if(Game.Instance._german){
				alcoText.text = "Alkoholgehalt  "+tab.GetComponent<BeerTab>().beer.beer_alcohol.ToString();
				sweetText.text = "Bitterkeit  "+tab.GetComponent<BeerTab>().beer.beer_sweetness.ToString();
				creaText.text = "Kreativität  "+tab.GetComponent<BeerTab>().beer.beer_creativity.ToString();
				if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Helles Bier";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Dunkles Bier";
				else colorText.text = "Gemischte Farbe Bier";
				if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Billiges";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Besonderes";
				else categText.text = "Exklusive";
				fixpriceText.text = "Grundpreis  $ "+tab.GetComponent<BeerTab>().beer.sort.fix_price.ToString();
				curpriceText.text = "Verkaufspreis  $ "+tab.GetComponent<BeerTab>().beer.current_price.ToString();
			}
			else if(Game.Instance._french){
				alcoText.text = "Force  "+tab.GetComponent<BeerTab>().beer.beer_alcohol.ToString();
				sweetText.text = "Amertume  "+tab.GetComponent<BeerTab>().beer.beer_sweetness.ToString();
				creaText.text = "Créativité  "+tab.GetComponent<BeerTab>().beer.beer_creativity.ToString();
				if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Bière blonde";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Bière brune";
				else colorText.text = "Bière de couleur mélangée";
				if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Bon marché";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Spéciale";
				else categText.text = "Exclusive";
				fixpriceText.text = "Prix de base  $ "+tab.GetComponent<BeerTab>().beer.sort.fix_price.ToString();
				curpriceText.text = "Prix de vente  $ "+tab.GetComponent<BeerTab>().beer.current_price.ToString();
			}
			else if(Game.Instance._spanish){
				alcoText.text = "Fuerza  "+tab.GetComponent<BeerTab>().beer.beer_alcohol.ToString();
				sweetText.text = "Amargura  "+tab.GetComponent<BeerTab>().beer.beer_sweetness.ToString();
				creaText.text = "Creatividad  "+tab.GetComponent<BeerTab>().beer.beer_creativity.ToString();
				if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Cerveza pálida";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Cerveza negra";
				else colorText.text = "Cerveza de color mezclado";
				if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Barato";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<BeerTab>().beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Especial";
				else categText.text = "Exclusivo";
				fixpriceText.text = "Precio base  $ "+tab.GetComponent<BeerTab>().beer.sort.fix_price.ToString();
				curpriceText.text = "Precio de venta  $ "+tab.GetComponent<BeerTab>().beer.current_price.ToString();
			}
			
		}
		else if(tab.GetComponent<SusloTab>() != null){
			// SusloTab layout matches the beer layout but is 20 shorter, with rows at
			// -75/-105/-135 and no selling price. All values come from the beer held in suslo.
			GetComponent<RectTransform>().sizeDelta = new Vector2(185f, 175f);
			bPanel.gameObject.SetActive(true);
			ePanel.gameObject.SetActive(false);
			alcoPanel.anchoredPosition = new Vector2(alcoPanel.anchoredPosition.x, -75f);
			sweetPanel.anchoredPosition = new Vector2(sweetPanel.anchoredPosition.x, -105f);
			creaPanel.anchoredPosition = new Vector2(creaPanel.anchoredPosition.x, -135f);
			// Hidden so that a price line activated by an earlier beer call does not remain
			// visible on the shared panel.
			curpriceText.gameObject.SetActive(false);
			rawPanel.gameObject.SetActive(false);
			// Same 1/100 scaling as for beers, read from suslo.beer.
			alcoSlider.value = tab.GetComponent<SusloTab>().suslo.beer.beer_alcohol/100f;
			sweetSlider.value = tab.GetComponent<SusloTab>().suslo.beer.beer_sweetness/100f;
			creaSlider.value = tab.GetComponent<SusloTab>().suslo.beer.beer_creativity/100f;
			if(Game.Instance._russian){
				// Adding a number to a string calls its ToString, so these lines produce the same
				// text as the explicit ToString calls in the beer branch.
				alcoText.text = "Крепость  "+tab.GetComponent<SusloTab>().suslo.beer.beer_alcohol;
				sweetText.text = "Горечь  "+tab.GetComponent<SusloTab>().suslo.beer.beer_sweetness;
				creaText.text = "Креативность  "+tab.GetComponent<SusloTab>().suslo.beer.beer_creativity;
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Светлое";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Темное";
				else colorText.text = "Смешанный цвет";
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Обычное";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Отборное";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Элитное";
				else categText.text = "Эксклюзивное";
				// Only the fix price is written here; curpriceText was hidden above.
				fixpriceText.text = "Базовая цена  $ "+tab.GetComponent<SusloTab>().suslo.beer.sort.fix_price.ToString();
			}
			else if(Game.Instance._english){
				alcoText.text = "Strength  "+tab.GetComponent<SusloTab>().suslo.beer.beer_alcohol;
				sweetText.text = "Bitterness  "+tab.GetComponent<SusloTab>().suslo.beer.beer_sweetness;
				creaText.text = "Creativity  "+tab.GetComponent<SusloTab>().suslo.beer.beer_creativity;
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Pale beer";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Dark beer";
				else colorText.text = "Mixed color";
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Cheap";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Special";
				else categText.text = "Exclusive";
				fixpriceText.text = "Basic price  $ "+tab.GetComponent<SusloTab>().suslo.beer.sort.fix_price.ToString();
			}
			else if(Game.Instance._german){
				alcoText.text = "Alkoholgehalt  "+tab.GetComponent<SusloTab>().suslo.beer.beer_alcohol;
				sweetText.text = "Bitterkeit  "+tab.GetComponent<SusloTab>().suslo.beer.beer_sweetness;
				creaText.text = "Kreativität  "+tab.GetComponent<SusloTab>().suslo.beer.beer_creativity;
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Helles Bier";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Dunkles Bier";
				else colorText.text = "Gemischte Farbe Bier";
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Billiges";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Besonderes";
				else categText.text = "Exklusive";
				fixpriceText.text = "Grundpreis  $ "+tab.GetComponent<SusloTab>().suslo.beer.sort.fix_price.ToString();
			}
			else if(Game.Instance._french){
				alcoText.text = "Force  "+tab.GetComponent<SusloTab>().suslo.beer.beer_alcohol;
				sweetText.text = "Amertume  "+tab.GetComponent<SusloTab>().suslo.beer.beer_sweetness;
				creaText.text = "Créativité  "+tab.GetComponent<SusloTab>().suslo.beer.beer_creativity;
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Bière blonde";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Bière brune";
				else colorText.text = "Bière de couleur mélangée";
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Bon marché";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Spéciale";
				else categText.text = "Exclusive";
				fixpriceText.text = "Prix de base  $ "+tab.GetComponent<SusloTab>().suslo.beer.sort.fix_price.ToString();
			}
			else if(Game.Instance._spanish){
				alcoText.text = "Fuerza  "+tab.GetComponent<SusloTab>().suslo.beer.beer_alcohol;
				sweetText.text = "Amargura  "+tab.GetComponent<SusloTab>().suslo.beer.beer_sweetness;
				creaText.text = "Creatividad  "+tab.GetComponent<SusloTab>().suslo.beer.beer_creativity;
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[0])colorText.text = "Cerveza pálida";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_color == Game.Instance.colors[1])colorText.text = "Cerveza negra";
				else colorText.text = "Cerveza de color mezclado";
				if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[0])categText.text = "Barato";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<SusloTab>().suslo.beer.sort.sort_category == Game.Instance.categories[2])categText.text = "Especial";
				else categText.text = "Exclusivo";
				fixpriceText.text = "Precio base  $ "+tab.GetComponent<SusloTab>().suslo.beer.sort.fix_price.ToString();
			}
		}
		else if(tab.GetComponent<RecipeTab>() != null){
			// RecipeTab branch uses the tall 337.5 layout, with the ingredient block visible and
			// the price line hidden.
			GetComponent<RectTransform>().sizeDelta = new Vector2(185f, 337.5f);
			bPanel.gameObject.SetActive(true);
			ePanel.gameObject.SetActive(false);
			alcoPanel.anchoredPosition = new Vector2(alcoPanel.anchoredPosition.x, -75f);
			sweetPanel.anchoredPosition = new Vector2(sweetPanel.anchoredPosition.x, -105f);
			creaPanel.anchoredPosition = new Vector2(creaPanel.anchoredPosition.x, -135f);
			curpriceText.gameObject.SetActive(false);
			rawPanel.gameObject.SetActive(true);
			// Stat labels receive only the name here. The values are appended after the language
			// chain, and which values depends on _branded.
			if(Game.Instance._russian){
				alcoText.text = "Крепость  ";
				sweetText.text = "Горечь  ";
				creaText.text = "Креативность  ";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[0])colorText.text = "Светлое";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[1])colorText.text = "Темное";
				else colorText.text = "Смешанный цвет";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[0])categText.text = "Обычное";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[1])categText.text = "Отборное";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[2])categText.text = "Элитное";
				else categText.text = "Эксклюзивное";
				fixpriceText.text = "Базовая цена  $ "+tab.GetComponent<RecipeTab>().recipe.sort.fix_price.ToString();
				// The header is fixed at 40 pints. The amount passed to ShowIngredients at the end
				// of this branch is chosen separately.
				rawheadText.text = "* 40 пинт";
				maltheadText.text = "Солод";
				hopheadText.text = "Хмель";
				yeastheadText.text = "Дрожжи";
				addiheadText.text = "Добавки";
			}
			else if(Game.Instance._english){
				alcoText.text = "Strength  ";
				sweetText.text = "Bitterness  ";
				creaText.text = "Creativity  ";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[0])colorText.text = "Pale beer";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[1])colorText.text = "Dark beer";
				else colorText.text = "Mixed color";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[0])categText.text = "Cheap";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[2])categText.text = "Special";
				else categText.text = "Exclusive";
				fixpriceText.text = "Basic price  $ "+tab.GetComponent<RecipeTab>().recipe.sort.fix_price.ToString();
				rawheadText.text = "* 40 pints";
				maltheadText.text = "Malt";
				hopheadText.text = "Hop";
				yeastheadText.text = "Yeast";
				addiheadText.text = "Additives";
			}
			else if(Game.Instance._german){
				alcoText.text = "Alkoholgehalt  ";
				sweetText.text = "Bitterkeit  ";
				creaText.text = "Kreativität  ";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[0])colorText.text = "Helles Bier";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[1])colorText.text = "Dunkles Bier";
				else colorText.text = "Gemischte Farbe Bier";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[0])categText.text = "Billiges";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[2])categText.text = "Besonderes";
				else categText.text = "Exklusive";
				fixpriceText.text = "Grundpreis  $ "+tab.GetComponent<RecipeTab>().recipe.sort.fix_price.ToString();
				// The German header carries only "* 40 " with no unit word.
				rawheadText.text = "* 40 ";
				maltheadText.text = "Malz";
				hopheadText.text = "Hopfen";
				yeastheadText.text = "Bierhefe";
				addiheadText.text = "Zusatzstoffe";
			}
			else if(Game.Instance._french){
				alcoText.text = "Force  ";
				sweetText.text = "Amertume  ";
				creaText.text = "Créativité  ";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[0])colorText.text = "Bière blonde";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[1])colorText.text = "Bière brune";
				else colorText.text = "Bière de couleur mélangée";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[0])categText.text = "Bon marché";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[2])categText.text = "Spéciale";
				else categText.text = "Exclusive";
				fixpriceText.text = "Prix de base  $ "+tab.GetComponent<RecipeTab>().recipe.sort.fix_price.ToString();
				rawheadText.text = "* 40 pintes";
				maltheadText.text = "Malt";
				hopheadText.text = "Houblon";
				yeastheadText.text = "Levure";
				addiheadText.text = "Additifs";
			}
			else if(Game.Instance._spanish){
				alcoText.text = "Fuerza  ";
				sweetText.text = "Amargura  ";
				creaText.text = "Creatividad  ";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[0])colorText.text = "Cerveza pálida";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_color == Game.Instance.colors[1])colorText.text = "Cerveza negra";
				else colorText.text = "Cerveza de color mezclado";
				if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[0])categText.text = "Barato";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<RecipeTab>().recipe.sort.sort_category == Game.Instance.categories[2])categText.text = "Especial";
				else categText.text = "Exclusivo";
				fixpriceText.text = "Precio base  $ "+tab.GetComponent<RecipeTab>().recipe.sort.fix_price.ToString();
				rawheadText.text = "* 40 pintas";
				maltheadText.text = "Malta";
				hopheadText.text = "Lúpulo";
				yeastheadText.text = "Levadura";
				addiheadText.text = "Aditivos";
			}
			// Unbranded recipes show the sort's allowed range; sort_alcohol {20, 40} gives "20 -
			// 40". The slider goes to the midpoint, (20+40)/2/100 = 0.3.
			if(!tab.GetComponent<RecipeTab>().recipe._branded){
				alcoText.text += tab.GetComponent<RecipeTab>().recipe.sort.sort_alcohol[0].ToString()+" - "+tab.GetComponent<RecipeTab>().recipe.sort.sort_alcohol[1].ToString();
				sweetText.text += tab.GetComponent<RecipeTab>().recipe.sort.sort_sweetness[0].ToString()+" - "+tab.GetComponent<RecipeTab>().recipe.sort.sort_sweetness[1].ToString();
				creaText.text += tab.GetComponent<RecipeTab>().recipe.sort.sort_creativity[0].ToString()+" - "+tab.GetComponent<RecipeTab>().recipe.sort.sort_creativity[1].ToString();
			
				// Dividing by 2f first makes the result floating point; dividing by 100 then puts
				// it on the slider scale.
				alcoSlider.value = (tab.GetComponent<RecipeTab>().recipe.sort.sort_alcohol[0]+tab.GetComponent<RecipeTab>().recipe.sort.sort_alcohol[1])/2f/100f;
				sweetSlider.value = (tab.GetComponent<RecipeTab>().recipe.sort.sort_sweetness[0]+tab.GetComponent<RecipeTab>().recipe.sort.sort_sweetness[1])/2f/100f;
				creaSlider.value = (tab.GetComponent<RecipeTab>().recipe.sort.sort_creativity[0]+tab.GetComponent<RecipeTab>().recipe.sort.sort_creativity[1])/2f/100f;
			}
			else{
				// Branded recipes show their own alco, sweet and crea values instead of the sort
				// range.
				alcoText.text += tab.GetComponent<RecipeTab>().recipe.alco.ToString();
				sweetText.text += tab.GetComponent<RecipeTab>().recipe.sweet.ToString();
				creaText.text += tab.GetComponent<RecipeTab>().recipe.crea.ToString();
			
				// Sliders take value/100, so crea 75 gives 0.75.
				alcoSlider.value = tab.GetComponent<RecipeTab>().recipe.alco/100f;
				sweetSlider.value = tab.GetComponent<RecipeTab>().recipe.sweet/100f;
				creaSlider.value = tab.GetComponent<RecipeTab>().recipe.crea/100f;
			}
			// Picks the pint count for ShowIngredients from the window that contains this panel.
			// Inside a ChoiseSortWindow or InfoScreen it is 40. Inside an AutoWorkWindow it is
			// that window's pintsText. Under a ChoiseRecipeWindow it is that window's pintsText,
			// but only when its cupPanel is active in the hierarchy and the text is not "0";
			// otherwise it is 40. pintsText "120" gives 120, while "0" falls back to 40. int.Parse
			// throws on text that is not a whole number. The last two checks use
			// GetComponentInParent<ChoiseRecipeWindow>() directly, so any other placement must sit
			// under such a window.
			if(GetComponentInParent<ChoiseSortWindow>() != null || GetComponentInParent<InfoScreen>() != null)
				tab.GetComponent<RecipeTab>().ShowIngredients(GetComponent<SpecialPanel>(), 40);
			else if(GetComponentInParent<AutoWorkWindow>() != null)
				tab.GetComponent<RecipeTab>().ShowIngredients(GetComponent<SpecialPanel>(), int.Parse(GetComponentInParent<AutoWorkWindow>().pintsText.text));
			else if (GetComponentInParent<ChoiseRecipeWindow>().cupPanel.gameObject.activeInHierarchy && GetComponentInParent<ChoiseRecipeWindow>().pintsText.text != "0")
				tab.GetComponent<RecipeTab>().ShowIngredients(GetComponent<SpecialPanel>(), int.Parse(GetComponentInParent<ChoiseRecipeWindow>().pintsText.text));
			else tab.GetComponent<RecipeTab>().ShowIngredients(GetComponent<SpecialPanel>(), 40);
		}
		else if(tab.GetComponent<EmployeeLine>() != null){
			// EmployeeLine branch: 185 by 175, with the beer view hidden and the experience view
			// shown. The stat rows, price line and ingredient block are not touched.
			GetComponent<RectTransform>().sizeDelta = new Vector2(185f, 175f);
			bPanel.gameObject.SetActive(false);
			ePanel.gameObject.SetActive(true);
			// Role labels end in "  +", so the appended value reads like "Brewer  +3.14%".
			if(Game.Instance._russian){
				headxpText.text = "Опыт";
				brewxpText.text = "Пивовар  +";
				barxpText.text = "Бармен  +";
				prxpText.text = "Рекламщик  +";
				securexpText.text = "Охранник  +";
				taxxpText.text = "Бухгалтер  +";
				agentxpText.text = "Агент  +";
			}
			else if(Game.Instance._english){
				headxpText.text = "Experience";
				brewxpText.text = "Brewer  +";
				barxpText.text = "Bartender  +";
				prxpText.text = "Advertiser  +";
				securexpText.text = "Guard  +";
				taxxpText.text = "Accountant  +";
				agentxpText.text = "Agent  +";
			}
			else if(Game.Instance._german){
				headxpText.text = "Erfahrung";
				brewxpText.text = "Brauer  +";
				barxpText.text = "Barmen  +";
				prxpText.text = "Inserent  +";
				securexpText.text = "Wachmann  +";
				taxxpText.text = "Buchhalter  +";
				agentxpText.text = "Agent  +";
			}
			else if(Game.Instance._french){
				headxpText.text = "Expérience";
				brewxpText.text = "Brasseur  +";
				barxpText.text = "Barman  +";
				prxpText.text = "Publicitaire  +";
				securexpText.text = "Gardien  +";
				taxxpText.text = "Comptable  +";
				agentxpText.text = "Agent  +";
			}
			else if(Game.Instance._spanish){
				headxpText.text = "Experiencia";
				brewxpText.text = "Cervecero  +";
				barxpText.text = "Barman  +";
				prxpText.text = "Anunciante  +";
				securexpText.text = "Guardia  +";
				taxxpText.text = "Contable  +";
				agentxpText.text = "Agente  +";
			}
			// Each xp entry is rounded to two decimals before the percent sign, so 3.14159 becomes
			// 3.14. Indices 0 to 3 go to brewer, bartender, advertiser and guard. The accountant
			// line reads xp[5] and the agent line reads xp[4].
			brewxpText.text += Math.Round(tab.GetComponent<EmployeeLine>().employee.xp[0],  2).ToString()+"%";
			barxpText.text += Math.Round(tab.GetComponent<EmployeeLine>().employee.xp[1],  2).ToString()+"%";
			prxpText.text += Math.Round(tab.GetComponent<EmployeeLine>().employee.xp[2],  2).ToString()+"%";
			securexpText.text += Math.Round(tab.GetComponent<EmployeeLine>().employee.xp[3],  2).ToString()+"%";
			taxxpText.text += Math.Round(tab.GetComponent<EmployeeLine>().employee.xp[5],  2).ToString()+"%";
			agentxpText.text += Math.Round(tab.GetComponent<EmployeeLine>().employee.xp[4],  2).ToString()+"%";
		}
		else if(tab.GetComponent<EmployeeMicroTab>() != null){
			// EmployeeMicroTab branch produces the same output as the EmployeeLine branch but
			// reads the employee from EmployeeMicroTab. A change to one branch should be mirrored
			// in the other.
			GetComponent<RectTransform>().sizeDelta = new Vector2(185f, 175f);
			bPanel.gameObject.SetActive(false);
			ePanel.gameObject.SetActive(true);
			if(Game.Instance._russian){
				headxpText.text = "Опыт";
				brewxpText.text = "Пивовар  +";
				barxpText.text = "Бармен  +";
				prxpText.text = "Рекламщик  +";
				securexpText.text = "Охранник  +";
				taxxpText.text = "Бухгалтер  +";
				agentxpText.text = "Агент  +";
			}
			else if(Game.Instance._english){
				headxpText.text = "Experience";
				brewxpText.text = "Brewer  +";
				barxpText.text = "Bartender  +";
				prxpText.text = "Advertiser  +";
				securexpText.text = "Guard  +";
				taxxpText.text = "Accountant  +";
				agentxpText.text = "Agent  +";
			}
			else if(Game.Instance._german){
				headxpText.text = "Erfahrung";
				brewxpText.text = "Brauer  +";
				barxpText.text = "Barmen  +";
				prxpText.text = "Inserent  +";
				securexpText.text = "Wachmann  +";
				taxxpText.text = "Buchhalter  +";
				agentxpText.text = "Agent  +";
			}
			else if(Game.Instance._french){
				headxpText.text = "Expérience";
				brewxpText.text = "Brasseur  +";
				barxpText.text = "Barman  +";
				prxpText.text = "Publicitaire  +";
				securexpText.text = "Gardien  +";
				taxxpText.text = "Comptable  +";
				agentxpText.text = "Agent  +";
			}
			else if(Game.Instance._spanish){
				headxpText.text = "Experiencia";
				brewxpText.text = "Cervecero  +";
				barxpText.text = "Barman  +";
				prxpText.text = "Anunciante  +";
				securexpText.text = "Guardia  +";
				taxxpText.text = "Contable  +";
				agentxpText.text = "Agente  +";
			}
			// Uses the same index mapping as the EmployeeLine branch: xp[5] goes to the accountant
			// line and xp[4] to the agent line.
			brewxpText.text += Math.Round(tab.GetComponent<EmployeeMicroTab>().employee.xp[0],  2).ToString()+"%";
			barxpText.text += Math.Round(tab.GetComponent<EmployeeMicroTab>().employee.xp[1],  2).ToString()+"%";
			prxpText.text += Math.Round(tab.GetComponent<EmployeeMicroTab>().employee.xp[2],  2).ToString()+"%";
			securexpText.text += Math.Round(tab.GetComponent<EmployeeMicroTab>().employee.xp[3],  2).ToString()+"%";
			taxxpText.text += Math.Round(tab.GetComponent<EmployeeMicroTab>().employee.xp[5],  2).ToString()+"%";
			agentxpText.text += Math.Round(tab.GetComponent<EmployeeMicroTab>().employee.xp[4],  2).ToString()+"%";
		}
		else{
			// Fallback branch. The tab is read as a SortTab, so any tab without the earlier
			// components must carry SortTab. The layout matches the recipe branch.
			GetComponent<RectTransform>().sizeDelta = new Vector2(185f, 337.5f);
			bPanel.gameObject.SetActive(true);
			ePanel.gameObject.SetActive(false);
			curpriceText.gameObject.SetActive(false);
			rawPanel.gameObject.SetActive(true);
			alcoPanel.anchoredPosition = new Vector2(alcoPanel.anchoredPosition.x, -75f);
			sweetPanel.anchoredPosition = new Vector2(sweetPanel.anchoredPosition.x, -105f);
			creaPanel.anchoredPosition = new Vector2(creaPanel.anchoredPosition.x, -135f);
			// Sliders sit at the midpoint of each range, using the unbranded-recipe formula: {10,
			// 30} gives (10+30)/2/100 = 0.2.
			alcoSlider.value = (tab.GetComponent<SortTab>().sort.sort_alcohol[0]+tab.GetComponent<SortTab>().sort.sort_alcohol[1])/2f/100f;
			sweetSlider.value = (tab.GetComponent<SortTab>().sort.sort_sweetness[0]+tab.GetComponent<SortTab>().sort.sort_sweetness[1])/2f/100f;
			creaSlider.value = (tab.GetComponent<SortTab>().sort.sort_creativity[0]+tab.GetComponent<SortTab>().sort.sort_creativity[1])/2f/100f;
			// Uses the same localized strings as the recipe branch. Stat labels keep only the name
			// so the range can be appended after the chain.
			if(Game.Instance._russian){
				alcoText.text = "Крепость  ";
				sweetText.text = "Горечь  ";
				creaText.text = "Креативность  ";
				if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[0])colorText.text = "Светлое";
				else if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[1])colorText.text = "Темное";
				else colorText.text = "Смешанный цвет";
				if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[0])categText.text = "Обычное";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[1])categText.text = "Отборное";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[2])categText.text = "Элитное";
				else categText.text = "Эксклюзивное";
				fixpriceText.text = "Базовая цена  $ "+tab.GetComponent<SortTab>().sort.fix_price.ToString();
				rawheadText.text = "* 40 пинт";
				maltheadText.text = "Солод";
				hopheadText.text = "Хмель";
				yeastheadText.text = "Дрожжи";
				addiheadText.text = "Добавки";
			}
			else if(Game.Instance._english){
				alcoText.text = "Strength  ";
				sweetText.text = "Bitterness  ";
				creaText.text = "Creativity  ";
				if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[0])colorText.text = "Pale beer";
				else if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[1])colorText.text = "Dark beer";
				else colorText.text = "Mixed color";
				if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[0])categText.text = "Cheap";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[2])categText.text = "Special";
				else categText.text = "Exclusive";
				fixpriceText.text = "Basic price  $ "+tab.GetComponent<SortTab>().sort.fix_price.ToString();
				rawheadText.text = "* 40 pints";
				maltheadText.text = "Malt";
				hopheadText.text = "Hop";
				yeastheadText.text = "Yeast";
				addiheadText.text = "Additives";
			}
			else if(Game.Instance._german){
				alcoText.text = "Alkoholgehalt  ";
				sweetText.text = "Bitterkeit  ";
				creaText.text = "Kreativität  ";
				if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[0])colorText.text = "Helles Bier";
				else if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[1])colorText.text = "Dunkles Bier";
				else colorText.text = "Gemischte Farbe Bier";
				if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[0])categText.text = "Billiges";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[2])categText.text = "Besonderes";
				else categText.text = "Exklusive";
				fixpriceText.text = "Grundpreis  $ "+tab.GetComponent<SortTab>().sort.fix_price.ToString();
				rawheadText.text = "* 40 ";
				maltheadText.text = "Malz";
				hopheadText.text = "Hopfen";
				yeastheadText.text = "Bierhefe";
				addiheadText.text = "Zusatzstoffe";
			}
			else if(Game.Instance._french){
				alcoText.text = "Force  ";
				sweetText.text = "Amertume  ";
				creaText.text = "Créativité  ";
				if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[0])colorText.text = "Bière blonde";
				else if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[1])colorText.text = "Bière brune";
				else colorText.text = "Bière de couleur mélangée";
				if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[0])categText.text = "Bon marché";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[2])categText.text = "Spéciale";
				else categText.text = "Exclusive";
				fixpriceText.text = "Prix de base  $ "+tab.GetComponent<SortTab>().sort.fix_price.ToString();
				rawheadText.text = "* 40 pintes";
				maltheadText.text = "Malt";
				hopheadText.text = "Houblon";
				yeastheadText.text = "Levure";
				addiheadText.text = "Additifs";
			}
			else if(Game.Instance._spanish){
				alcoText.text = "Fuerza  ";
				sweetText.text = "Amargura  ";
				creaText.text = "Creatividad  ";
				if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[0])colorText.text = "Cerveza pálida";
				else if(tab.GetComponent<SortTab>().sort.sort_color == Game.Instance.colors[1])colorText.text = "Cerveza negra";
				else colorText.text = "Cerveza de color mezclado";
				if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[0])categText.text = "Barato";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[1])categText.text = "Premium";
				else if(tab.GetComponent<SortTab>().sort.sort_category == Game.Instance.categories[2])categText.text = "Especial";
				else categText.text = "Exclusivo";
				fixpriceText.text = "Precio base  $ "+tab.GetComponent<SortTab>().sort.fix_price.ToString();
				rawheadText.text = "* 40 pintas";
				maltheadText.text = "Malta";
				hopheadText.text = "Lúpulo";
				yeastheadText.text = "Levadura";
				addiheadText.text = "Aditivos";
			}
			
			// The range is appended as "min - max" from elements 0 and 1 of each sort array,
			// whichever language arm ran.
			alcoText.text += tab.GetComponent<SortTab>().sort.sort_alcohol[0].ToString()+" - "+tab.GetComponent<SortTab>().sort.sort_alcohol[1].ToString();
			sweetText.text += tab.GetComponent<SortTab>().sort.sort_sweetness[0].ToString()+" - "+tab.GetComponent<SortTab>().sort.sort_sweetness[1].ToString();
			creaText.text += tab.GetComponent<SortTab>().sort.sort_creativity[0].ToString()+" - "+tab.GetComponent<SortTab>().sort.sort_creativity[1].ToString();
			
			// Ingredients are filled by SortTab.ShowIngredients, which takes only the panel and no
			// pint count.
			tab.GetComponent<SortTab>().ShowIngredients(GetComponent<SpecialPanel>());
		}
	}
}
