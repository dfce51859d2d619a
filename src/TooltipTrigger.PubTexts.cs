/*
 * Builds localized tooltip text for a pub: a ranked list of drink sorts sold over a chosen period,
 * and a list of client groups counted under one reaction. DrinkText copies one of seven per-sort
 * count arrays, repeatedly takes the largest count to write up to ten "name  count" lines, and
 * folds whatever is left into one total line. ReactionText walks twelve per-group counters and
 * lists each group with a positive count. Both read shared state from Game.Instance: sort names,
 * group names, and language flags tested in the fixed order Russian, English, German, French,
 * Spanish.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public partial class TooltipTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	/// <summary>
	/// Values 1 to 6 of model_day select beers_cur_day, beers_old_day, beers_cur_week,
	/// beers_old_week, beers_cur_month and beers_old_month in that order; any other value, such as
	/// 0 or 7, falls through to beers_all_time. Each branch runs the same ranking steps on its
	/// array.
	/// </summary>
	public string DrinkText(Pub p, int model_day)
	{
		// If there are no sales and none of the five language flags is set, this empty string is
		// what the method returns.
		string text = string.Empty;
		// A scratch copy lets ranking zero out entries without changing the pub's arrays; its size
		// of 70 means each source array and Game.Instance.sorts need at least 70 entries.
		int[] array = new int[70];
		if (model_day == 1)
		{
			// A maximum of zero or less means no sort has a positive count, so the no-sales
			// message is used instead of a list.
			if (Mathf.Max(p.beers_cur_day) > 0)
			{
				for (int i = 0; i < 70; i++)
				{
					array[i] = p.beers_cur_day[i];
				}
				// Each pass finds the largest remaining count, writes it and zeroes it. Example:
				// counts 5, 9, 9 at indices 0, 1, 2 give index 1, then 2 (IndexOf returns the
				// first match, so ties go to the lower index), then 0, then a break.
				for (int rank = 0; rank < 10; rank++)
				{
					// Stops once no positive count remains, so fewer than ten sold sorts give
					// fewer lines and no total line.
					if (Mathf.Max(array) <= 0)
					{
						break;
					}
					int best = Array.IndexOf<int>(array, Mathf.Max(array));
					// Each line is the sort name, two spaces, the count and a CRLF.
					text = text + Game.Instance.sorts[best].sort_name + "  " + array[best] + "\r\n";
					// Without zeroing, the same index would be picked again on every pass.
					array[best] = 0;
					// Only after the tenth line, and only if a positive count is still left, is a
					// total line appended; it has no trailing CRLF.
					if (rank == 9 && Mathf.Max(array) > 0)
					{
						// The ten written entries are already zero, so this adds up only the rest.
						// Example: twelve sorts sold, the last two with 3 and 2, gives "Other  5"
						// in English.
						int others = 0;
						for (int k = 0; k < 70; k++)
						{
							others += array[k];
						}
						// The first set flag picks the label; with no flag set, the total line is
						// left out entirely.
						if (Game.Instance._russian)
						{
							text = text + "Другие  " + others;
						}
						else if (Game.Instance._english)
						{
							text = text + "Other  " + others;
						}
						else if (Game.Instance._german)
						{
							text = text + "Andere  " + others;
						}
						else if (Game.Instance._french)
						{
							text = text + "Autrui  " + others;
						}
						else if (Game.Instance._spanish)
						{
							text = text + "Demás  " + others;
						}
					}
				}
			}
			else if (Game.Instance._russian)
			{
				// The no-sales message follows the same flag order as the total label.
				text = "Продаж нет";
			}
			else if (Game.Instance._english)
			{
				text = "No sales";
			}
			else if (Game.Instance._german)
			{
				text = "Keine Verkäufe";
			}
			else if (Game.Instance._french)
			{
				text = "Pas de ventes";
			}
			else if (Game.Instance._spanish)
			{
				text = "No hay ventas";
			}
		}
		else if (model_day == 2)
		{
			// Same ranking as the model_day 1 branch, run over beers_old_day.
			if (Mathf.Max(p.beers_old_day) > 0)
			{
				for (int i = 0; i < 70; i++)
				{
					array[i] = p.beers_old_day[i];
				}
				for (int rank = 0; rank < 10; rank++)
				{
					if (Mathf.Max(array) <= 0)
					{
						break;
					}
					int best = Array.IndexOf<int>(array, Mathf.Max(array));
					text = text + Game.Instance.sorts[best].sort_name + "  " + array[best] + "\r\n";
					array[best] = 0;
					if (rank == 9 && Mathf.Max(array) > 0)
					{
						int others = 0;
						for (int k = 0; k < 70; k++)
						{
							others += array[k];
						}
						if (Game.Instance._russian)
						{
							text = text + "Другие  " + others;
						}
						else if (Game.Instance._english)
						{
							text = text + "Other  " + others;
						}
						else if (Game.Instance._german)
						{
							text = text + "Andere  " + others;
						}
						else if (Game.Instance._french)
						{
							text = text + "Autrui  " + others;
						}
						else if (Game.Instance._spanish)
						{
							text = text + "Demás  " + others;
						}
					}
				}
			}
			else if (Game.Instance._russian)
			{
				text = "Продаж нет";
			}
			else if (Game.Instance._english)
			{
				text = "No sales";
			}
			else if (Game.Instance._german)
			{
				text = "Keine Verkäufe";
			}
			else if (Game.Instance._french)
			{
				text = "Pas de ventes";
			}
			else if (Game.Instance._spanish)
			{
				text = "No hay ventas";
			}
		}
		else if (model_day == 3)
		{
			// Same ranking, run over beers_cur_week.
			if (Mathf.Max(p.beers_cur_week) > 0)
			{
				for (int i = 0; i < 70; i++)
				{
					array[i] = p.beers_cur_week[i];
				}
				for (int rank = 0; rank < 10; rank++)
				{
					if (Mathf.Max(array) <= 0)
					{
						break;
					}
					int best = Array.IndexOf<int>(array, Mathf.Max(array));
					text = text + Game.Instance.sorts[best].sort_name + "  " + array[best] + "\r\n";
					array[best] = 0;
					if (rank == 9 && Mathf.Max(array) > 0)
					{
						int others = 0;
						for (int k = 0; k < 70; k++)
						{
							others += array[k];
						}
						if (Game.Instance._russian)
						{
							text = text + "Другие  " + others;
						}
						else if (Game.Instance._english)
						{
							text = text + "Other  " + others;
						}
						else if (Game.Instance._german)
						{
							text = text + "Andere  " + others;
						}
						else if (Game.Instance._french)
						{
							text = text + "Autrui  " + others;
						}
						else if (Game.Instance._spanish)
						{
							text = text + "Demás  " + others;
						}
					}
				}
			}
			else if (Game.Instance._russian)
			{
				text = "Продаж нет";
			}
			else if (Game.Instance._english)
			{
				text = "No sales";
			}
			else if (Game.Instance._german)
			{
				text = "Keine Verkäufe";
			}
			else if (Game.Instance._french)
			{
				text = "Pas de ventes";
			}
			else if (Game.Instance._spanish)
			{
				text = "No hay ventas";
			}
		}
		else if (model_day == 4)
		{
			// Same ranking, run over beers_old_week.
			if (Mathf.Max(p.beers_old_week) > 0)
			{
				for (int i = 0; i < 70; i++)
				{
					array[i] = p.beers_old_week[i];
				}
				for (int rank = 0; rank < 10; rank++)
				{
					if (Mathf.Max(array) <= 0)
					{
						break;
					}
					int best = Array.IndexOf<int>(array, Mathf.Max(array));
					text = text + Game.Instance.sorts[best].sort_name + "  " + array[best] + "\r\n";
					array[best] = 0;
					if (rank == 9 && Mathf.Max(array) > 0)
					{
						int others = 0;
						for (int k = 0; k < 70; k++)
						{
							others += array[k];
						}
						if (Game.Instance._russian)
						{
							text = text + "Другие  " + others;
						}
						else if (Game.Instance._english)
						{
							text = text + "Other  " + others;
						}
						else if (Game.Instance._german)
						{
							text = text + "Andere  " + others;
						}
						else if (Game.Instance._french)
						{
							text = text + "Autrui  " + others;
						}
						else if (Game.Instance._spanish)
						{
							text = text + "Demás  " + others;
						}
					}
				}
			}
			else if (Game.Instance._russian)
			{
				text = "Продаж нет";
			}
			else if (Game.Instance._english)
			{
				text = "No sales";
			}
			else if (Game.Instance._german)
			{
				text = "Keine Verkäufe";
			}
			else if (Game.Instance._french)
			{
				text = "Pas de ventes";
			}
			else if (Game.Instance._spanish)
			{
				text = "No hay ventas";
			}
		}
		else if (model_day == 5)
		{
			// Same ranking, run over beers_cur_month.
			if (Mathf.Max(p.beers_cur_month) > 0)
			{
				for (int i = 0; i < 70; i++)
				{
					array[i] = p.beers_cur_month[i];
				}
				for (int rank = 0; rank < 10; rank++)
				{
					if (Mathf.Max(array) <= 0)
					{
						break;
					}
					int best = Array.IndexOf<int>(array, Mathf.Max(array));
					text = text + Game.Instance.sorts[best].sort_name + "  " + array[best] + "\r\n";
					array[best] = 0;
					if (rank == 9 && Mathf.Max(array) > 0)
					{
						int others = 0;
						for (int k = 0; k < 70; k++)
						{
							others += array[k];
						}
						if (Game.Instance._russian)
						{
							text = text + "Другие  " + others;
						}
						else if (Game.Instance._english)
						{
							text = text + "Other  " + others;
						}
						else if (Game.Instance._german)
						{
							text = text + "Andere  " + others;
						}
						else if (Game.Instance._french)
						{
							text = text + "Autrui  " + others;
						}
						else if (Game.Instance._spanish)
						{
							text = text + "Demás  " + others;
						}
					}
				}
			}
			else if (Game.Instance._russian)
			{
				text = "Продаж нет";
			}
			else if (Game.Instance._english)
			{
				text = "No sales";
			}
			else if (Game.Instance._german)
			{
				text = "Keine Verkäufe";
			}
			else if (Game.Instance._french)
			{
				text = "Pas de ventes";
			}
			else if (Game.Instance._spanish)
			{
				text = "No hay ventas";
			}
		}
		else if (model_day == 6)
		{
			// Same ranking, run over beers_old_month.
			if (Mathf.Max(p.beers_old_month) > 0)
			{
				for (int i = 0; i < 70; i++)
				{
					array[i] = p.beers_old_month[i];
				}
				for (int rank = 0; rank < 10; rank++)
				{
					if (Mathf.Max(array) <= 0)
					{
						break;
					}
					int best = Array.IndexOf<int>(array, Mathf.Max(array));
					text = text + Game.Instance.sorts[best].sort_name + "  " + array[best] + "\r\n";
					array[best] = 0;
					if (rank == 9 && Mathf.Max(array) > 0)
					{
						int others = 0;
						for (int k = 0; k < 70; k++)
						{
							others += array[k];
						}
						if (Game.Instance._russian)
						{
							text = text + "Другие  " + others;
						}
						else if (Game.Instance._english)
						{
							text = text + "Other  " + others;
						}
						else if (Game.Instance._german)
						{
							text = text + "Andere  " + others;
						}
						else if (Game.Instance._french)
						{
							text = text + "Autrui  " + others;
						}
						else if (Game.Instance._spanish)
						{
							text = text + "Demás  " + others;
						}
					}
				}
			}
			else if (Game.Instance._russian)
			{
				text = "Продаж нет";
			}
			else if (Game.Instance._english)
			{
				text = "No sales";
			}
			else if (Game.Instance._german)
			{
				text = "Keine Verkäufe";
			}
			else if (Game.Instance._french)
			{
				text = "Pas de ventes";
			}
			else if (Game.Instance._spanish)
			{
				text = "No hay ventas";
			}
		}
		else if (Mathf.Max(p.beers_all_time) > 0)
		{
			// Default branch for any model_day outside 1 to 6, ranking beers_all_time.
			for (int i = 0; i < 70; i++)
			{
				array[i] = p.beers_all_time[i];
			}
			for (int rank = 0; rank < 10; rank++)
			{
				if (Mathf.Max(array) <= 0)
				{
					break;
				}
				int best = Array.IndexOf<int>(array, Mathf.Max(array));
				text = text + Game.Instance.sorts[best].sort_name + "  " + array[best] + "\r\n";
				array[best] = 0;
				if (rank == 9 && Mathf.Max(array) > 0)
				{
					int others = 0;
					for (int k = 0; k < 70; k++)
					{
						others += array[k];
					}
					if (Game.Instance._russian)
					{
						text = text + "Другие  " + others;
					}
					else if (Game.Instance._english)
					{
						text = text + "Other  " + others;
					}
					else if (Game.Instance._german)
					{
						text = text + "Andere  " + others;
					}
					else if (Game.Instance._french)
					{
						text = text + "Autrui  " + others;
					}
					else if (Game.Instance._spanish)
					{
						text = text + "Demás  " + others;
					}
				}
			}
		}
		else if (Game.Instance._russian)
		{
			text = "Продаж нет";
		}
		else if (Game.Instance._english)
		{
			text = "No sales";
		}
		else if (Game.Instance._german)
		{
			text = "Keine Verkäufe";
		}
		else if (Game.Instance._french)
		{
			text = "Pas de ventes";
		}
		else if (Game.Instance._spanish)
		{
			text = "No hay ventas";
		}
		// The result is either the ranked list, a no-sales message, or an empty string.
		return text;
	}

	/// <summary>
	/// ind -1 lists client_escape, 0 lists client_no_drink, 1 lists client_one_drink, and any other
	/// value lists client_two_drink; each list covers group indices 0 to 11.
	/// </summary>
	public string ReactionText(Pub p, int ind)
	{
		// Starting with a CRLF and prefixing each entry with another leaves a blank line before
		// the first entry; when no group has a positive count, the result is just this CRLF.
		string text = "\r\n";
		if (ind == -1)
		{
			for (int i = 0; i < 12; i++)
			{
				// Groups with zero or negative counts are skipped, so only reacting groups appear.
				if (p.client_escape[i] > 0)
				{
					string prefix = text;
					// Group names always come from the first district's clientgroups, at the same
					// index as the counter; Concat's object overload turns the count into text.
					text = string.Concat(new object[] { prefix, "\r\n", Game.Instance.districts[0].clientgroups[i].group_name, "  ", p.client_escape[i] });
				}
			}
		}
		else if (ind == 0)
		{
			for (int j = 0; j < 12; j++)
			{
				if (p.client_no_drink[j] > 0)
				{
					string prefix = text;
					// Same line format, counting client_no_drink.
					text = string.Concat(new object[] { prefix, "\r\n", Game.Instance.districts[0].clientgroups[j].group_name, "  ", p.client_no_drink[j] });
				}
			}
		}
		else if (ind == 1)
		{
			for (int k = 0; k < 12; k++)
			{
				if (p.client_one_drink[k] > 0)
				{
					string prefix = text;
					// Same line format, counting client_one_drink.
					text = string.Concat(new object[] { prefix, "\r\n", Game.Instance.districts[0].clientgroups[k].group_name, "  ", p.client_one_drink[k] });
				}
			}
		}
		else
		{
			// Reached for any ind other than -1, 0 or 1, such as 2 or 5.
			for (int l = 0; l < 12; l++)
			{
				if (p.client_two_drink[l] > 0)
				{
					string prefix = text;
					// Same line format, counting client_two_drink.
					text = string.Concat(new object[] { prefix, "\r\n", Game.Instance.districts[0].clientgroups[l].group_name, "  ", p.client_two_drink[l] });
				}
			}
		}
		// Entries appear in group index order, not sorted by count.
		return text;
	}
}
