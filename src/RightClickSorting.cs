/*
 * Reorders the tabs shown in an InfoPanel when a sort button is pressed, and picks the sort key
 * from this GameObject's name. SortingClick finds the panel and copies its alltabs1/alltabs2
 * entries into curlist1/curlist2. Sorting then sends each non-empty list to one Sorting* method,
 * which appends the tabs in their new order to newtabs1 or newtabs2. FormingNewPanel moves those
 * results back into curlist, rebuilds the panel's alltabs lists behind their header tabs, and
 * calls FormingPanel to lay them out. The four lists are scratch state cleared at the start of
 * each click, so SortingClick has to run before the other methods. The output list a sort fills is
 * chosen from the tab component type of list[0], not from the list the tabs came from.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RightClickSorting : MonoBehaviour
{
  /// <summary>
  /// Panel being re-sorted. It is looked up again on every click, not cached, and it is reset to
  /// null in Start and at the top of SortingClick.
  /// </summary>
  public InfoPanel ipanel;
  /// <summary>
  /// Sorted output for the first section. FormingNewPanel moves it into curlist1 and then clears
  /// it.
  /// </summary>
  public List<InfoTab> newtabs1 = new List<InfoTab>();
  /// <summary>
  /// Tabs collected from ipanel.alltabs1 as input to the sort. FormingNewPanel reuses it to hold
  /// the final order written back to the panel.
  /// </summary>
  public List<InfoTab> curlist1 = new List<InfoTab>();
  /// <summary>
  /// Sorted output for the second section. FormingNewPanel casts each entry to SortTab when moving
  /// it, so only SortTab-compatible tabs may be placed here.
  /// </summary>
  public List<InfoTab> newtabs2 = new List<InfoTab>();
  /// <summary>
  /// Tabs collected from ipanel.alltabs2. Only the BreweryScreen path fills this list, and it is
  /// later overwritten with newtabs2 when the second header is active.
  /// </summary>
  public List<InfoTab> curlist2 = new List<InfoTab>();

  public void Start() => this.ipanel = (InfoPanel) null;

  /// <summary>
  /// Runs the whole sort: gather tabs, sort each non-empty list, rebuild the panel. All four lists
  /// are cleared first, so results from an earlier click never mix with this one.
  /// </summary>
  public void SortingClick()
  {
    this.ipanel = (InfoPanel) null;
    Game.Instance.NormalClickAudio();
    this.curlist1.Clear();
    this.newtabs1.Clear();
    this.curlist2.Clear();
    this.newtabs2.Clear();
    // Tabs inside an InfoScreen use header-aware layout with up to two sections. Otherwise the
    // panel sits under a Window and has a single headerless list.
    if (this.GetComponentInParent<InfoScreen>() != null)
    {
      // On the screen named BreweryScreen, the scroll view that is currently visible decides which
      // content object's panel is sorted, and both sections are collected. Every other InfoScreen
      // uses content2 and collects only the first section.
      if (this.GetComponentInParent<InfoScreen>().gameObject.name == "BreweryScreen")
      {
        if (this.GetComponentInParent<InfoScreen>().scrollView1.gameObject.activeInHierarchy)
          this.ipanel = this.GetComponentInParent<InfoScreen>().content1.gameObject.GetComponent<InfoPanel>();
        else
          this.ipanel = this.GetComponentInParent<InfoScreen>().content2.gameObject.GetComponent<InfoPanel>();
        foreach (InfoTab alltab in this.ipanel.alltabs1)
        {
          // Tabs carrying a PanelTab component are kept out of the sort. FormingNewPanel puts
          // headtabs[0] and headtabs[1] back at the front of each rebuilt list.
          if (alltab.GetComponent<PanelTab>() == null)
            this.curlist1.Add(alltab);
        }
        foreach (InfoTab alltab in this.ipanel.alltabs2)
        {
          if (alltab.GetComponent<PanelTab>() == null)
            this.curlist2.Add(alltab);
        }
      }
      else
      {
        this.ipanel = this.GetComponentInParent<InfoScreen>().content2.gameObject.GetComponent<InfoPanel>();
        foreach (InfoTab alltab in this.ipanel.alltabs1)
        {
          if (alltab.GetComponent<PanelTab>() == null)
            this.curlist1.Add(alltab);
        }
      }
    }
    else
    {
      // In a Window there is no PanelTab filter, and FormingNewPanel adds no header. Every tab in
      // alltabs1 is therefore sorted.
      this.ipanel = this.GetComponentInParent<Window>().gameObject.GetComponentInChildren<InfoPanel>();
      foreach (InfoTab alltab in this.ipanel.alltabs1)
        this.curlist1.Add(alltab);
    }
    // Empty lists are skipped because every Sorting* method reads list[0] to choose the tab type.
    // An empty list would throw.
    if (this.curlist1.Count > 0)
      this.Sorting(this.curlist1);
    if (this.curlist2.Count > 0)
      this.Sorting(this.curlist2);
    // Runs even when both lists were empty, so the panel is rebuilt from whatever the lists now
    // hold.
    this.FormingNewPanel();
  }

  /// <summary>
  /// Dispatches on this GameObject's name. A name not listed here adds nothing to newtabs1 or
  /// newtabs2.
  /// </summary>
  private void Sorting(List<InfoTab> list)
  {
    // Each case pairs a button name with one sort key. The six XP buttons share SortingByXP and
    // differ only by the xp index they pass.
    switch (this.name)
    {
      case "CategSortButton":
        this.SortingByCategory(list);
        break;
      case "ColorSortButton":
        this.SortingByColor(list);
        break;
      case "DiffSortButton":
        this.SortingByDiff(list);
        break;
      case "SrokSortButton":
        this.SortingBySrok(list);
        break;
      case "PriceSortButton":
        this.SortingByPrice(list);
        break;
      case "AlcoSortButton":
        this.SortingByAlco(list);
        break;
      case "SweetSortButton":
        this.SortingBySweet(list);
        break;
      case "CreaSortButton":
        this.SortingByCrea(list);
        break;
      case "PintsSortButton":
        this.SortingByPints(list);
        break;
      case "QualSortButton":
        this.SortingByQual(list);
        break;
      case "FermSortButton":
        this.SortingByFerment(list);
        break;
      case "BrewSortButton":
        // The xp indices passed are Brew 0, Bar 1, PR 2, Secure 3, Agent 4 and Tax 5.
        // TaxSortButton and AgentSortButton are not in index order.
        this.SortingByXP(list, 0);
        break;
      case "BarSortButton":
        this.SortingByXP(list, 1);
        break;
      case "PRSortButton":
        this.SortingByXP(list, 2);
        break;
      case "SecureSortButton":
        this.SortingByXP(list, 3);
        break;
      case "TaxSortButton":
        this.SortingByXP(list, 5);
        break;
      case "AgentSortButton":
        this.SortingByXP(list, 4);
        break;
    }
  }

  /// <summary>
  /// Copies each section's sorted output into curlist, then rewrites ipanel.alltabs1/alltabs2 and
  /// asks the panel to lay them out. If a section's header is inactive inside an InfoScreen, its
  /// curlist keeps the unsorted tabs gathered by SortingClick.
  /// </summary>
  private void FormingNewPanel()
  {
    // Because && binds tighter than ||, the first section takes newtabs1 when headtabs[0] exists
    // and is active, or whenever the panel is not inside an InfoScreen.
    if (this.ipanel.headtabs[0] != null && this.ipanel.headtabs[0].gameObject.activeInHierarchy || this.GetComponentInParent<InfoScreen>() == null)
    {
      this.curlist1.Clear();
      foreach (InfoTab newtabs in this.newtabs1)
        this.curlist1.Add(newtabs);
      this.newtabs1.Clear();
    }
    // The second section takes newtabs2 only when headtabs[1] exists and is active. In that case
    // curlist2 is cleared even if newtabs2 is empty.
    if (this.ipanel.headtabs[1] != null && this.ipanel.headtabs[1].gameObject.activeInHierarchy)
    {
      this.curlist2.Clear();
      if (this.newtabs2.Count > 0)
      {
        // Each element is cast to SortTab by the foreach. A tab of an unrelated type in newtabs2
        // would throw InvalidCastException here.
        foreach (SortTab newtabs in this.newtabs2)
          this.curlist2.Add(newtabs);
      }
      this.newtabs2.Clear();
    }
    // Inside an InfoScreen each section is rebuilt as its header tab followed by its sorted tabs.
    // The first section is laid out from offset 0.
    if (this.GetComponentInParent<InfoScreen>() != null)
    {
      this.ipanel.alltabs1.Clear();
      this.ipanel.alltabs1.Add(this.ipanel.headtabs[0]);
      foreach (InfoTab curlist in this.curlist1)
        this.ipanel.alltabs1.Add(curlist);
      this.ipanel.FormingPanel(this.ipanel.alltabs1, 0.0f);
      this.ipanel.alltabs2.Clear();
      // The second section is rebuilt only if it has tabs or an active header. Otherwise alltabs2
      // is left empty after the Clear.
      if (this.curlist2.Count > 0 || this.ipanel.headtabs[1] != null && this.ipanel.headtabs[1].gameObject.activeInHierarchy)
      {
        this.ipanel.alltabs2.Add(this.ipanel.headtabs[1]);
        foreach (InfoTab curlist in this.curlist2)
          this.ipanel.alltabs2.Add(curlist);
        // The second section starts at the bottom edge (offsetMin.y) of the last tab in alltabs1,
        // so it follows the first section. alltabs1 holds at least headtabs[0], so Count - 1 is a
        // valid index.
        this.ipanel.FormingPanel(this.ipanel.alltabs2, this.ipanel.alltabs1[this.ipanel.alltabs1.Count - 1].GetComponent<RectTransform>().offsetMin.y);
      }
    }
    else
    {
      // The Window layout has no header entry. The list is just the sorted tabs, laid out from
      // offset 0.
      this.ipanel.alltabs1.Clear();
      foreach (InfoTab curlist in this.curlist1)
        this.ipanel.alltabs1.Add(curlist);
      this.ipanel.FormingPanel(this.ipanel.alltabs1, 0.0f);
    }
  }

  /// <summary>
  /// Orders tabs by prepare_srok in the fixed steps 24, 48, 72, 96 and 120, using one pass over the
  /// list per step. For example, values [72, 24, 120, 50] come out as 24, 72, 120. The 50 matches
  /// no step, is not added, and so is left out of the rebuilt alltabs. Every element is cast to
  /// SortTab. A RecipeTab first element sends the result to newtabs1; any other type sends it to
  /// newtabs2.
  /// </summary>
  private void SortingByFerment(List<InfoTab> list)
  {
    if (list[0].GetComponent<RecipeTab>() != null)
    {
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 24)
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 48)
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 72)
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 96)
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 120)
          this.newtabs1.Add(sortTab);
      }
    }
    else
    {
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 24)
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 48)
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 72)
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 96)
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.prepare_srok == 120)
          this.newtabs2.Add(sortTab);
      }
    }
  }

  /// <summary>
  /// Groups tabs by category in the order categories[3], [2], [1], [0]. Each category gets one
  /// pass, and the tab's order within the list is kept. Categories are matched by comparing
  /// categorySprite references, so a tab whose sprite matches none of the four is not added. The
  /// tab type of list[0] picks both the path to the sort data and the output list: RecipeTab
  /// (recipe.sort) and BeerTab (beer.sort) go to newtabs1, SusloTab (suslo.sort) and any other type
  /// (SortTab.sort) go to newtabs2.
  /// </summary>
  private void SortingByCategory(List<InfoTab> list)
  {
    if (list[0].GetComponent<RecipeTab>() != null)
    {
      // The foreach casts every element to the type found on list[0], so the list must hold one
      // tab type only.
      foreach (RecipeTab recipeTab in list)
      {
        if (recipeTab.recipe.sort.sort_category.categorySprite == Game.Instance.categories[3].categorySprite)
          this.newtabs1.Add(recipeTab);
      }
      foreach (RecipeTab recipeTab in list)
      {
        if (recipeTab.recipe.sort.sort_category.categorySprite == Game.Instance.categories[2].categorySprite)
          this.newtabs1.Add(recipeTab);
      }
      foreach (RecipeTab recipeTab in list)
      {
        if (recipeTab.recipe.sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite)
          this.newtabs1.Add(recipeTab);
      }
      foreach (RecipeTab recipeTab in list)
      {
        if (recipeTab.recipe.sort.sort_category.categorySprite == Game.Instance.categories[0].categorySprite)
          this.newtabs1.Add(recipeTab);
      }
    }
    else if (list[0].GetComponent<BeerTab>() != null)
    {
      foreach (BeerTab beerTab in list)
      {
        if (beerTab.beer.sort.sort_category.categorySprite == Game.Instance.categories[3].categorySprite)
          this.newtabs1.Add(beerTab);
      }
      foreach (BeerTab beerTab in list)
      {
        if (beerTab.beer.sort.sort_category.categorySprite == Game.Instance.categories[2].categorySprite)
          this.newtabs1.Add(beerTab);
      }
      foreach (BeerTab beerTab in list)
      {
        if (beerTab.beer.sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite)
          this.newtabs1.Add(beerTab);
      }
      foreach (BeerTab beerTab in list)
      {
        if (beerTab.beer.sort.sort_category.categorySprite == Game.Instance.categories[0].categorySprite)
          this.newtabs1.Add(beerTab);
      }
    }
    else if (list[0].GetComponent<SusloTab>() != null)
    {
      foreach (SusloTab susloTab in list)
      {
        if (susloTab.suslo.sort.sort_category.categorySprite == Game.Instance.categories[3].categorySprite)
          this.newtabs2.Add(susloTab);
      }
      foreach (SusloTab susloTab in list)
      {
        if (susloTab.suslo.sort.sort_category.categorySprite == Game.Instance.categories[2].categorySprite)
          this.newtabs2.Add(susloTab);
      }
      foreach (SusloTab susloTab in list)
      {
        if (susloTab.suslo.sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite)
          this.newtabs2.Add(susloTab);
      }
      foreach (SusloTab susloTab in list)
      {
        if (susloTab.suslo.sort.sort_category.categorySprite == Game.Instance.categories[0].categorySprite)
          this.newtabs2.Add(susloTab);
      }
    }
    else
    {
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_category.categorySprite == Game.Instance.categories[3].categorySprite)
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_category.categorySprite == Game.Instance.categories[2].categorySprite)
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite)
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_category.categorySprite == Game.Instance.categories[0].categorySprite)
          this.newtabs2.Add(sortTab);
      }
    }
  }

  /// <summary>
  /// Two-key grouping. Colors run colors[0], [1], [2] as the primary key, and within each color the
  /// category runs categories[3] down to [0]. The category here is matched by sort_category
  /// reference, not by sprite. For example, A(color1, cat0), B(color0, cat2) and C(color0, cat3)
  /// come out as C, B, A. Tabs with a color past index 2 or an unmatched category are not added.
  /// </summary>
  private void SortingByColor(List<InfoTab> list)
  {
    // Scratch list holding the tabs of one color. It is cleared before each next color so the
    // category passes only see that color.
    List<SortTab> sortTabList = new List<SortTab>();
    // RecipeTab and BeerTab lists go to newtabs1. Every other type goes to newtabs2.
    if (list[0].GetComponent<RecipeTab>() != null || list[0].GetComponent<BeerTab>() != null)
    {
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_color == Game.Instance.colors[0])
          sortTabList.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[3])
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[2])
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[1])
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[0])
          this.newtabs1.Add(sortTab);
      }
      sortTabList.Clear();
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_color == Game.Instance.colors[1])
          sortTabList.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[3])
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[2])
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[1])
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[0])
          this.newtabs1.Add(sortTab);
      }
      sortTabList.Clear();
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_color == Game.Instance.colors[2])
          sortTabList.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[3])
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[2])
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[1])
          this.newtabs1.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[0])
          this.newtabs1.Add(sortTab);
      }
      sortTabList.Clear();
    }
    else
    {
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_color == Game.Instance.colors[0])
          sortTabList.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[3])
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[2])
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[1])
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[0])
          this.newtabs2.Add(sortTab);
      }
      sortTabList.Clear();
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_color == Game.Instance.colors[1])
          sortTabList.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[3])
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[2])
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[1])
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[0])
          this.newtabs2.Add(sortTab);
      }
      sortTabList.Clear();
      foreach (SortTab sortTab in list)
      {
        if (sortTab.sort.sort_color == Game.Instance.colors[2])
          sortTabList.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[3])
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[2])
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[1])
          this.newtabs2.Add(sortTab);
      }
      foreach (SortTab sortTab in sortTabList)
      {
        if (sortTab.sort.sort_category == Game.Instance.categories[0])
          this.newtabs2.Add(sortTab);
      }
      sortTabList.Clear();
    }
  }

  /// <summary>
  /// Orders by difficulty from 9 down to 1, one pass per level. Values outside 1..9 are not added.
  /// Only a RecipeTab list goes to newtabs1, so a BeerTab list ends up in newtabs2 here.
  /// </summary>
  private void SortingByDiff(List<InfoTab> list)
  {
    if (list[0].GetComponent<RecipeTab>() != null)
    {
      for (int level = 9; level >= 1; --level)
      {
        foreach (RecipeTab recipeTab in list)
        {
          // Reads recipeTab.sort directly, while SortingByCategory goes through
          // recipeTab.recipe.sort.
          if (recipeTab.sort.difficult == level)
            this.newtabs1.Add(recipeTab);
        }
      }
    }
    else
    {
      for (int level = 9; level >= 1; --level)
      {
        foreach (SortTab sortTab in list)
        {
          if (sortTab.sort.difficult == level)
            this.newtabs2.Add(sortTab);
        }
      }
    }
  }

  /// <summary>
  /// Orders by fix_price from 15 down to 0.5 in steps of 0.5, which is 30 buckets. Halves are exact
  /// in binary floating point, so num hits 15, 14.5, …, 0.5 exactly and the == test works. A price
  /// such as 3.25, or one above 15, matches no step and is not added.
  /// </summary>
  private void SortingByPrice(List<InfoTab> list)
  {
    if (list[0].GetComponent<RecipeTab>() != null || list[0].GetComponent<BeerTab>() != null)
    {
      for (float num = 15f; num >= 0.5; num -= 0.5f)
      {
        foreach (SortTab sortTab in list)
        {
          if (sortTab.sort.fix_price == num)
            this.newtabs1.Add(sortTab);
        }
      }
    }
    else
    {
      for (float num = 15f; num >= 0.5; num -= 0.5f)
      {
        foreach (SortTab sortTab in list)
        {
          if (sortTab.sort.fix_price == num)
            this.newtabs2.Add(sortTab);
        }
      }
    }
  }

  /// <summary>
  /// Copies the tabs into an array and bubble-sorts it in descending order. There are Length full
  /// passes, and a pair swaps when the left value is smaller. Equal values never swap, so ties keep
  /// their input order. For example, [5, 8, 6] becomes [8, 5, 6] and then [8, 6, 5] in the first
  /// pass.
  /// </summary>
  private void SortingByAlco(List<InfoTab> list)
  {
    InfoTab[] infoTabArray = new InfoTab[list.Count];
    for (int index = 0; index < list.Count; ++index)
      infoTabArray[index] = list[index];
    for (int index1 = 0; index1 < infoTabArray.Length; ++index1)
    {
      for (int index2 = 0; index2 < infoTabArray.Length - 1; ++index2)
      {
        // The key source is chosen from list[0]: BeerTab uses beer.beer_alcohol, RecipeTab uses
        // sort.sort_alcohol[0], SusloTab uses suslo.beer.beer_alcohol, and anything else uses
        // SortTab sort.sort_alcohol[0].
        if (list[0].GetComponent<BeerTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<BeerTab>().beer.beer_alcohol < infoTabArray[index2 + 1].GetComponent<BeerTab>().beer.beer_alcohol)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (list[0].GetComponent<RecipeTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<RecipeTab>().sort.sort_alcohol[0] < infoTabArray[index2 + 1].GetComponent<RecipeTab>().sort.sort_alcohol[0])
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (list[0].GetComponent<SusloTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<SusloTab>().suslo.beer.beer_alcohol < infoTabArray[index2 + 1].GetComponent<SusloTab>().suslo.beer.beer_alcohol)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (infoTabArray[index2].GetComponent<SortTab>().sort.sort_alcohol[0] < infoTabArray[index2 + 1].GetComponent<SortTab>().sort.sort_alcohol[0])
        {
          InfoTab infoTab = infoTabArray[index2];
          infoTabArray[index2] = infoTabArray[index2 + 1];
          infoTabArray[index2 + 1] = infoTab;
        }
      }
    }
    // SusloTab lists go to newtabs2. So do other non-Recipe, non-Beer lists inside an InfoScreen.
    // A SortTab list sorted inside a Window goes to newtabs1, which FormingNewPanel then uses for
    // its single list.
    if (list[0].GetComponent<SusloTab>() != null || this.GetComponentInParent<InfoScreen>() != null && list[0].GetComponent<RecipeTab>() == null && list[0].GetComponent<BeerTab>() == null)
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs2.Add(infoTabArray[index]);
    }
    else
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs1.Add(infoTabArray[index]);
    }
  }

  /// <summary>
  /// Same descending bubble sort and routing as SortingByAlco, keyed on sweetness. The key is
  /// beer_sweetness for beers and wort, and sort_sweetness[0] for recipe and other sort tabs.
  /// </summary>
  private void SortingBySweet(List<InfoTab> list)
  {
    InfoTab[] infoTabArray = new InfoTab[list.Count];
    for (int index = 0; index < list.Count; ++index)
      infoTabArray[index] = list[index];
    for (int index1 = 0; index1 < infoTabArray.Length; ++index1)
    {
      for (int index2 = 0; index2 < infoTabArray.Length - 1; ++index2)
      {
        if (list[0].GetComponent<BeerTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<BeerTab>().beer.beer_sweetness < infoTabArray[index2 + 1].GetComponent<BeerTab>().beer.beer_sweetness)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (list[0].GetComponent<RecipeTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<RecipeTab>().sort.sort_sweetness[0] < infoTabArray[index2 + 1].GetComponent<RecipeTab>().sort.sort_sweetness[0])
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (list[0].GetComponent<SusloTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<SusloTab>().suslo.beer.beer_sweetness < infoTabArray[index2 + 1].GetComponent<SusloTab>().suslo.beer.beer_sweetness)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (infoTabArray[index2].GetComponent<SortTab>().sort.sort_sweetness[0] < infoTabArray[index2 + 1].GetComponent<SortTab>().sort.sort_sweetness[0])
        {
          InfoTab infoTab = infoTabArray[index2];
          infoTabArray[index2] = infoTabArray[index2 + 1];
          infoTabArray[index2 + 1] = infoTab;
        }
      }
    }
    if (list[0].GetComponent<SusloTab>() != null || this.GetComponentInParent<InfoScreen>() != null && list[0].GetComponent<RecipeTab>() == null && list[0].GetComponent<BeerTab>() == null)
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs2.Add(infoTabArray[index]);
    }
    else
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs1.Add(infoTabArray[index]);
    }
  }

  /// <summary>
  /// Same descending bubble sort and routing as SortingByAlco, keyed on beer_creativity or
  /// sort_creativity[0].
  /// </summary>
  private void SortingByCrea(List<InfoTab> list)
  {
    InfoTab[] infoTabArray = new InfoTab[list.Count];
    for (int index = 0; index < list.Count; ++index)
      infoTabArray[index] = list[index];
    for (int index1 = 0; index1 < infoTabArray.Length; ++index1)
    {
      for (int index2 = 0; index2 < infoTabArray.Length - 1; ++index2)
      {
        if (list[0].GetComponent<BeerTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<BeerTab>().beer.beer_creativity < infoTabArray[index2 + 1].GetComponent<BeerTab>().beer.beer_creativity)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (list[0].GetComponent<RecipeTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<RecipeTab>().sort.sort_creativity[0] < infoTabArray[index2 + 1].GetComponent<RecipeTab>().sort.sort_creativity[0])
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (list[0].GetComponent<SusloTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<SusloTab>().suslo.beer.beer_creativity < infoTabArray[index2 + 1].GetComponent<SusloTab>().suslo.beer.beer_creativity)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (infoTabArray[index2].GetComponent<SortTab>().sort.sort_creativity[0] < infoTabArray[index2 + 1].GetComponent<SortTab>().sort.sort_creativity[0])
        {
          InfoTab infoTab = infoTabArray[index2];
          infoTabArray[index2] = infoTabArray[index2 + 1];
          infoTabArray[index2 + 1] = infoTab;
        }
      }
    }
    if (list[0].GetComponent<SusloTab>() != null || this.GetComponentInParent<InfoScreen>() != null && list[0].GetComponent<RecipeTab>() == null && list[0].GetComponent<BeerTab>() == null)
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs2.Add(infoTabArray[index]);
    }
    else
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs1.Add(infoTabArray[index]);
    }
  }

  /// <summary>
  /// Bubble sort in ascending order, because a pair swaps when the left value is larger. For
  /// example, [48, 24] becomes [24, 48]. The key is beer.current_srok for BeerTab, suslo.time for
  /// SusloTab, and sort.fix_srok otherwise. Routing matches SortingByAlco.
  /// </summary>
  private void SortingBySrok(List<InfoTab> list)
  {
    InfoTab[] infoTabArray = new InfoTab[list.Count];
    for (int index = 0; index < list.Count; ++index)
      infoTabArray[index] = list[index];
    for (int index1 = 0; index1 < infoTabArray.Length; ++index1)
    {
      for (int index2 = 0; index2 < infoTabArray.Length - 1; ++index2)
      {
        if (list[0].GetComponent<BeerTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<BeerTab>().beer.current_srok > infoTabArray[index2 + 1].GetComponent<BeerTab>().beer.current_srok)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (list[0].GetComponent<RecipeTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<RecipeTab>().sort.fix_srok > infoTabArray[index2 + 1].GetComponent<RecipeTab>().sort.fix_srok)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (list[0].GetComponent<SusloTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<SusloTab>().suslo.time > infoTabArray[index2 + 1].GetComponent<SusloTab>().suslo.time)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (infoTabArray[index2].GetComponent<SortTab>().sort.fix_srok > infoTabArray[index2 + 1].GetComponent<SortTab>().sort.fix_srok)
        {
          InfoTab infoTab = infoTabArray[index2];
          infoTabArray[index2] = infoTabArray[index2 + 1];
          infoTabArray[index2 + 1] = infoTab;
        }
      }
    }
    if (list[0].GetComponent<SusloTab>() != null || this.GetComponentInParent<InfoScreen>() != null && list[0].GetComponent<RecipeTab>() == null && list[0].GetComponent<BeerTab>() == null)
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs2.Add(infoTabArray[index]);
    }
    else
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs1.Add(infoTabArray[index]);
    }
  }

  /// <summary>
  /// Ascending bubble sort by pints. Any list whose first tab is not a BeerTab is read through
  /// SusloTab components. BeerTab results go to newtabs1 and all others to newtabs2.
  /// </summary>
  private void SortingByPints(List<InfoTab> list)
  {
    InfoTab[] infoTabArray = new InfoTab[list.Count];
    for (int index = 0; index < list.Count; ++index)
      infoTabArray[index] = list[index];
    for (int index1 = 0; index1 < infoTabArray.Length; ++index1)
    {
      for (int index2 = 0; index2 < infoTabArray.Length - 1; ++index2)
      {
        if (list[0].GetComponent<BeerTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<BeerTab>().beer.pints > infoTabArray[index2 + 1].GetComponent<BeerTab>().beer.pints)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (infoTabArray[index2].GetComponent<SusloTab>().suslo.pints > infoTabArray[index2 + 1].GetComponent<SusloTab>().suslo.pints)
        {
          InfoTab infoTab = infoTabArray[index2];
          infoTabArray[index2] = infoTabArray[index2 + 1];
          infoTabArray[index2 + 1] = infoTab;
        }
      }
    }
    if (list[0].GetComponent<BeerTab>() != null)
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs1.Add(infoTabArray[index]);
    }
    else
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs2.Add(infoTabArray[index]);
    }
  }

  /// <summary>
  /// Descending bubble sort by quality. It reads beer.quality for BeerTab lists and
  /// suslo.beer.quality otherwise. Routing matches SortingByPints.
  /// </summary>
  private void SortingByQual(List<InfoTab> list)
  {
    InfoTab[] infoTabArray = new InfoTab[list.Count];
    for (int index = 0; index < list.Count; ++index)
      infoTabArray[index] = list[index];
    for (int index1 = 0; index1 < infoTabArray.Length; ++index1)
    {
      for (int index2 = 0; index2 < infoTabArray.Length - 1; ++index2)
      {
        if (list[0].GetComponent<BeerTab>() != null)
        {
          if (infoTabArray[index2].GetComponent<BeerTab>().beer.quality < infoTabArray[index2 + 1].GetComponent<BeerTab>().beer.quality)
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (infoTabArray[index2].GetComponent<SusloTab>().suslo.beer.quality < infoTabArray[index2 + 1].GetComponent<SusloTab>().suslo.beer.quality)
        {
          InfoTab infoTab = infoTabArray[index2];
          infoTabArray[index2] = infoTabArray[index2 + 1];
          infoTabArray[index2 + 1] = infoTab;
        }
      }
    }
    if (list[0].GetComponent<BeerTab>() != null)
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs1.Add(infoTabArray[index]);
    }
    else
    {
      for (int index = 0; index < infoTabArray.Length; ++index)
        this.newtabs2.Add(infoTabArray[index]);
    }
  }

  /// <summary>
  /// Sorts employees by xp[n] in descending order. The kept tabs are EmployeeMicroTab entries and
  /// EmployeeLine rows whose hireButton is not active in the hierarchy. Other tabs are left out,
  /// except that the last tab of a list of EmployeeLine rows is appended at the end when its
  /// hireButton is active. For example, [a xp 2, b xp 5, row with active hire button] becomes [b,
  /// a, that row]. The result always goes to newtabs1.
  /// </summary>
  private void SortingByXP(List<InfoTab> list, int n)
  {
    List<InfoTab> infoTabList = new List<InfoTab>();
    foreach (InfoTab infoTab in list)
    {
      if (infoTab.GetComponent<EmployeeMicroTab>() != null || infoTab.GetComponent<EmployeeLine>() != null && !infoTab.GetComponent<EmployeeLine>().hireButton.gameObject.activeInHierarchy)
        infoTabList.Add(infoTab);
    }
    // With zero or one hired employee there is nothing to order, so the tabs are passed to
    // newtabs1 in their current order and FormingNewPanel rebuilds alltabs1 from them.
    if (infoTabList.Count <= 1)
    {
      this.newtabs1.AddRange(list);
      return;
    }
    InfoTab[] infoTabArray = new InfoTab[infoTabList.Count];
    for (int index = 0; index < infoTabList.Count; ++index)
      infoTabArray[index] = infoTabList[index];
    for (int index1 = 0; index1 < infoTabArray.Length; ++index1)
    {
      for (int index2 = 0; index2 < infoTabArray.Length - 1; ++index2)
      {
        // The comparison source is chosen from the first filtered tab, so the filtered tabs must
        // be all EmployeeLine or all EmployeeMicroTab.
        if (infoTabList[0].GetComponent<EmployeeLine>() != null)
        {
          if (!infoTabArray[index2 + 1].GetComponent<EmployeeLine>().hireButton.gameObject.activeInHierarchy && infoTabArray[index2].GetComponent<EmployeeLine>().employee.xp[n] < infoTabArray[index2 + 1].GetComponent<EmployeeLine>().employee.xp[n])
          {
            InfoTab infoTab = infoTabArray[index2];
            infoTabArray[index2] = infoTabArray[index2 + 1];
            infoTabArray[index2 + 1] = infoTab;
          }
        }
        else if (infoTabArray[index2].GetComponent<EmployeeMicroTab>().employee.xp[n] < infoTabArray[index2 + 1].GetComponent<EmployeeMicroTab>().employee.xp[n])
        {
          InfoTab infoTab = infoTabArray[index2];
          infoTabArray[index2] = infoTabArray[index2 + 1];
          infoTabArray[index2 + 1] = infoTab;
        }
      }
    }
    for (int index = 0; index < infoTabArray.Length; ++index)
      this.newtabs1.Add(infoTabArray[index]);
    // Returns unless the list is made of EmployeeLine rows and its last row still shows its hire
    // button. That row was dropped by the filter and is added back after the sorted employees.
    if (list[0].GetComponent<EmployeeLine>() == null || !list[list.Count - 1].GetComponent<EmployeeLine>().hireButton.gameObject.activeInHierarchy)
      return;
    this.newtabs1.Add(list[list.Count - 1]);
  }
}
