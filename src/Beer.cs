/*
 * A Beer is one stock of a brewed sort: a pint count, a price, a quality, three taste scores and
 * the owning BeerCompany. Drink records one pint sold in a Pub. It spreads that sale across the
 * pub's hour-to-all-time counters, the author's pl money and tax tallies, per-category totals,
 * task counters and client-group tallies, then removes one pint. ProfitBeer and CheckColor return
 * a random yes or no driven by price, quality and color. LoadToCar splits pints off into a new
 * Beer in a Car's cargo. Rezept, BrandedBeer and SortIndex match the beer against recipes and the
 * global sort list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using System.Xml.Serialization;

public class Beer : MonoBehaviour
{
	public BeerSort sort;
	public string beer_name;
	public int pints;
	public int current_srok;
	public float current_price;
	public int quality;

	public int beer_alcohol;
	public int beer_sweetness;
	public int beer_creativity;

	public BeerCompany author;
	public string beer_note;

	public void SetPrice(float newp)
	{
		current_price = newp;
	}

	/// <summary>
	/// A sort color matching Game's ind_color1 entry always passes. Matching ind_color2 passes half
	/// the time, because the integer Range(0, 2) yields only 0 or 1. Any other color passes three
	/// times in four, failing only when Range(0, 4) yields 3. Colors are compared by colorSprite,
	/// not by object.
	/// </summary>
	public bool CheckColor()
	{
		if (sort.sort_color.colorSprite == Game.Instance.colors[Game.Instance.ind_color1].colorSprite)
			return true;

		if (sort.sort_color.colorSprite == Game.Instance.colors[Game.Instance.ind_color2].colorSprite)
		{
			if (UnityEngine.Random.Range(0, 2) == 1)
				return true;
			else
				return false;
		}
		else
		{
			if (UnityEngine.Random.Range(0, 4) != 3)
				return true;
			else
				return false;
		}
	}

	/// <summary>
	/// Every money figure here is current_price times the bartender bonus (1 + 0.003 × xp[1]) times
	/// the pub-upgrade bonus (1 + 0.2 × pubups[0] level). For example, price 10, xp[1] 100 and
	/// level 2 give 10 × 1.3 × 1.4 = 18.2 gross. With taxes 0.1, the pub and the author's money get
	/// 16.38 net and the tax tallies get 1.82. The method needs bartender.xp with at least two
	/// entries, a non-empty pubups and at least twelve client groups in the district.
	/// </summary>
	public void Drink(Pub p, Sprite group_sprite)
	{
		p.cur_hour_beer++;
		p.cur_day_beer++;
		p.cur_week_beer++;
		p.cur_month_beer++;
		p.all_time_beer++;

		p.cur_hour_qual += quality;
		p.cur_day_qual += quality;
		p.cur_week_qual += quality;
		p.cur_month_qual += quality;
		p.all_time_qual += quality;

		// The pub income counters get the net amount after taxes, while the per-category income
		// totals below get the gross amount.
		p.cur_hour_income += (1f - Game.Instance.taxes) * current_price * (1f + (0.003f * p.bartender.xp[1]))* (1f + (p.pubups[0].current_level * 0.2f));
		p.cur_day_income += (1f - Game.Instance.taxes) * current_price * (1f + (0.003f * p.bartender.xp[1]))* (1f + (p.pubups[0].current_level * 0.2f));
		p.cur_week_income += (1f - Game.Instance.taxes) * current_price * (1f + (0.003f * p.bartender.xp[1]))* (1f + (p.pubups[0].current_level * 0.2f));
		p.cur_month_income += (1f - Game.Instance.taxes) * current_price * (1f + (0.003f * p.bartender.xp[1]))* (1f + (p.pubups[0].current_level * 0.2f));
		p.all_time_income += (1f - Game.Instance.taxes) * current_price * (1f + (0.003f * p.bartender.xp[1]))* (1f + (p.pubups[0].current_level * 0.2f));

		author.pl.money += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f - Game.Instance.taxes)* (1f + (p.pubups[0].current_level * 0.2f));
		author.pl.cur_day_cost_taxes += current_price * (1f + (0.003f * p.bartender.xp[1])) * Game.Instance.taxes* (1f + (p.pubups[0].current_level * 0.2f));
		author.pl.cur_week_cost_taxes += current_price * (1f + (0.003f * p.bartender.xp[1])) * Game.Instance.taxes* (1f + (p.pubups[0].current_level * 0.2f));
		author.pl.cur_month_cost_taxes += current_price * (1f + (0.003f * p.bartender.xp[1])) * Game.Instance.taxes* (1f + (p.pubups[0].current_level * 0.2f));
		author.pl.all_time_cost_taxes += current_price * (1f + (0.003f * p.bartender.xp[1])) * Game.Instance.taxes* (1f + (p.pubups[0].current_level * 0.2f));

		author.pl.cur_day_sell_qual += quality;
		author.pl.cur_week_sell_qual += quality;
		author.pl.cur_month_sell_qual += quality;
		author.pl.all_time_sell_qual += quality;

		// Companies are identified by companySprite, and only sales by companies[0] feed the task
		// and per-sort pub tallies. The slot is Array.IndexOf of this sort in Game.Instance.sorts,
		// so the sort must be the very object held in that array, or the index is -1.
		if (author.companySprite == Game.Instance.companies[0].companySprite)
		{
			Game.Instance.tasksSystem.sold_beer[Array.IndexOf(Game.Instance.sorts, sort)]++;
			p.beers_cur_day[Array.IndexOf(Game.Instance.sorts, sort)]++;

			p.beers_cur_week[Array.IndexOf(Game.Instance.sorts, sort)]++;

			p.beers_cur_month[Array.IndexOf(Game.Instance.sorts, sort)]++;

			p.beers_all_time[Array.IndexOf(Game.Instance.sorts, sort)]++;
		}

		// sorts[0] counts as swill whatever its category. Otherwise categories 0, 1 and 2 go to
		// cheap, selected and elite, and any other category, null included, falls through to
		// exclusive.
		if (sort == Game.Instance.sorts[0])
		{
			author.pl.cur_day_sell_swill++;
			author.pl.cur_week_sell_swill++;
			author.pl.cur_month_sell_swill++;
			author.pl.all_time_sell_swill++;

			author.pl.cur_day_income_swill += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_week_income_swill += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_month_income_swill += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.all_time_income_swill += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
		}
		else
		if (sort.sort_category == Game.Instance.categories[0])
		{
			author.pl.cur_day_sell_cheap++;
			author.pl.cur_week_sell_cheap++;
			author.pl.cur_month_sell_cheap++;
			author.pl.all_time_sell_cheap++;

			author.pl.cur_day_income_cheap += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_week_income_cheap += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_month_income_cheap += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.all_time_income_cheap += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
		}
		else
		if (sort.sort_category == Game.Instance.categories[1])
		{
			author.pl.cur_day_sell_selected++;
			author.pl.cur_week_sell_selected++;
			author.pl.cur_month_sell_selected++;
			author.pl.all_time_sell_selected++;

			author.pl.cur_day_income_selected += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_week_income_selected += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_month_income_selected += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.all_time_income_selected += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
		}
		else
		if (sort.sort_category == Game.Instance.categories[2])
		{
			author.pl.cur_day_sell_elite++;
			author.pl.cur_week_sell_elite++;
			author.pl.cur_month_sell_elite++;
			author.pl.all_time_sell_elite++;

			author.pl.cur_day_income_elite += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_week_income_elite += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_month_income_elite += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.all_time_income_elite += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
		}
		else
		{
			author.pl.cur_day_sell_exclusive++;
			author.pl.cur_week_sell_exclusive++;
			author.pl.cur_month_sell_exclusive++;
			author.pl.all_time_sell_exclusive++;

			author.pl.cur_day_income_exclusive += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_week_income_exclusive += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.cur_month_income_exclusive += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			author.pl.all_time_income_exclusive += current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
		}

		// A companies[0] sale in a color other than favorite_color resets color_counter to zero
		// and makes this color the favorite. A same-color sale leaves both unchanged.
		if (author.companySprite == Game.Instance.companies[0].companySprite)
		{
			if (sort.sort_color.colorSprite != Game.Instance.tasksSystem.favorite_color.colorSprite)
			{
				Game.Instance.tasksSystem.color_counter = 0;
				Game.Instance.tasksSystem.favorite_color = sort.sort_color;
			}
		}

		// Every client group with the given sprite gets this sort's drink tally bumped, not just
		// the first match.
		foreach (ClientGroup cg in p.district.clientgroups)
		{
			if (cg.groupSprite == group_sprite)
			{
				cg.drink[Array.IndexOf(Game.Instance.sorts, sort)]++;
			}
		}
		// ft_income grows by the net amount only for sales to client groups 6, 9, 10 or 11, and
		// only while task 7 is complete and task 8 is not.
		if (group_sprite == p.district.clientgroups[6].groupSprite || group_sprite == p.district.clientgroups[9].groupSprite || group_sprite == p.district.clientgroups[10].groupSprite || group_sprite == p.district.clientgroups[11].groupSprite)
		{
			if (((Game.Instance.tasksSystem.task_comlete[7]) && !(Game.Instance.tasksSystem.task_comlete[8])))
			{
				author.pl.ft_income += (1f - Game.Instance.taxes) * current_price * (1f + (0.003f * p.bartender.xp[1])) * (1f + (p.pubups[0].current_level * 0.2f));
			}
		}

		// pints is lowered with no lower bound.
		pints--;
	}

	/// <summary>
	/// possib reduces to (fix_price / current_price) × (score / 75). The score is beer_alcohol for
	/// the group using clienticons[8] and quality for every other group. Price 10, fix 10 and
	/// quality 90 give 1.2, an automatic yes. Price 15, fix 10 and quality 75 give about 0.67, a
	/// two-in-three chance. A zero price with a non-zero score makes possib infinite, so it passes.
	/// </summary>
	public bool ProfitBeer(ClientGroup cg)
	{
		float possib;
		if (cg.groupSprite == Game.Instance.clienticons[8])
			possib = 1f / ((current_price / sort.fix_price) / (beer_alcohol / 75f));
		else
			possib = 1f / ((current_price / sort.fix_price) / (quality / 75f));

		if (possib >= 1f)
			return true;

		if (UnityEngine.Random.Range(0f, 1f) <= possib)
			return true;
		else
			return false;
	}

	/// <summary>
	/// The new Beer is parented under the scene object named Beers and copies every field except
	/// pints, which becomes pi. Only when pi equals the whole stock is the original removed from
	/// the player's readybeer and destroyed; any other pi is subtracted from pints. For example, 40
	/// pints with pi 15 leaves 25 here and 15 in the cargo.
	/// </summary>
	public void LoadToCar(Car ca, int pi)
	{
		GameObject go = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").gameObject.transform);
		Beer bb = go.GetComponent<Beer>();

		bb.sort = this.sort;
		bb.beer_note = this.beer_note;
		bb.beer_name = this.beer_name;
		bb.pints = pi;
		bb.current_price = this.current_price;
		bb.current_srok = this.current_srok;
		bb.quality = this.quality;
		bb.author = this.author;

		bb.beer_alcohol = beer_alcohol;
		bb.beer_sweetness = beer_sweetness;
		bb.beer_creativity = beer_creativity;

		ca.cargo.Add(bb);

		if (pi == pints)
		{
			Game.Instance.player.readybeer.Remove(GetComponent<Beer>());
			Destroy(gameObject);
		}
		else
		{
			pints -= pi;
		}
	}

	/// <summary>
	/// Branded recipes match when beer_name equals the brand. Others match on the sort's
	/// logoSprite, so two sorts sharing a logo count as the same.
	/// </summary>
	public bool Rezept(Recipe re) // соответствует ли пиво рецепту
	{
		if (re._branded)
		{
			if (this.beer_name == re.brand)
				return true;
			else
				return false;
		}
		else
		{
			if (this.sort.logoSprite == re.sort.logoSprite)
				return true;
			else
				return false;
		}
	}

	/// <summary>
	/// Returns true when some recipe in Game.Instance.player.brands has this beer's name as its
	/// brand. The loop runs only if the author's pl holds at least one brand.
	/// </summary>
	public bool BrandedBeer()
	{
		if (author.pl.brands.Count > 0)
		{
			foreach (Recipe r in Game.Instance.player.brands)
			{
				if (r.brand == beer_name)
					return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the index of the first sort whose logoSprite matches, so it finds the slot even for
	/// a BeerSort object that is not itself in the array. Returns -1 when no logo matches.
	/// </summary>
	public int SortIndex()
	{
		foreach (BeerSort sor in Game.Instance.sorts)
		{
			if (sor.logoSprite == this.sort.logoSprite)
				return System.Array.IndexOf(Game.Instance.sorts, sor);
		}
		return -1;
	}
}
