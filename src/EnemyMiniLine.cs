using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Выводит мини-информацию о компании
/// </summary>
public class EnemyMiniLine : InfoTab //мини-информация о компании
{
	public BeerCompany company;
	
	public Text companynameText; //имя компании
	public Text headText; //заголовок информации
	public Image companyLogo; //логотип компании
	public Text populText; //текст популярности компании
	public Text rentText; //рентабельность компании
	public Text messText; //беспорядок в компании
	public Text beerText; //пиво в компании

	/// <summary>
	/// Выводит мини данные компании
	/// </summary>
	/// <param name="com">компания, данные которой выводятся</param>
	//Мини информация о компании
	public void ShowEnemyMini(BeerCompany com) //компания со всех точек зрения
	{
		// Stores the rival so later handlers on this tab act on the company last shown.
		company = com;
		companynameText.text = com.company_name;
		companyLogo.sprite = com.companySprite;

		//если произведена разведка этого паба
		if (com.pl.pubs[0]._razvedka)
		{
			// Same capacity rule as the full line: 1600 plus 400 per level of pubups[1], so level
			// 1 reads as "x/2000". Keep both formulas in step if the base or step changes.
			beerText.text = com.pl.pubs[0].OccupiedPubStock().ToString() + "/" + (1600 + 400 * com.pl.pubs[0].pubups[1].current_level).ToString();
		}
		else
		{
			beerText.text = "?";
		}

		// With no language flag set, the header and stat texts keep their previous values while
		// the beer text above is still updated.
		if (Game.Instance._russian) //Если русский язык выбран, то выводит информацию на русском языке
		{
			headText.text = "Информация о пабе конкурента";
			if (com.pl.pubs[0]._razvedka)
			{
				populText.text = "Популярность " + ((int)com.pl.pubs[0].popularity).ToString();
				rentText.text = "Рентабельность " + ((int)com.pl.pubs[0].rent).ToString();
				messText.text = "Беспорядок " + ((int)com.pl.pubs[0].mess).ToString();
			}
			else
			{
				populText.text = "Популярность ?";
				rentText.text = "Рентабельность ?";
				messText.text = "Беспорядок ?";
			}
		}
		else if (Game.Instance._english) //Если английский язык выбран, то выводит информацию на английском языке
		{
			headText.text = "Pub information";
			if (com.pl.pubs[0]._razvedka)
			{
				populText.text = "Popularity " + ((int)com.pl.pubs[0].popularity).ToString();
				rentText.text = "Profitability " + ((int)com.pl.pubs[0].rent).ToString();
				messText.text = "Disorder " + ((int)com.pl.pubs[0].mess).ToString();
			}
			else
			{
				populText.text = "Popularity ?";
				rentText.text = "Profitability ?";
				messText.text = "Disorder ?";
			}
		}
		else if (Game.Instance._german) //Если немецкий язык выбран, то выводит информацию на немецком языке
		{
			headText.text = "Kneipe Informationen";
			if (com.pl.pubs[0]._razvedka)
			{
				populText.text = "Popularität " + ((int)com.pl.pubs[0].popularity).ToString();
				rentText.text = "Rentabilität " + ((int)com.pl.pubs[0].rent).ToString();
				messText.text = "Unordnung " + ((int)com.pl.pubs[0].mess).ToString();
			}
			else
			{
				populText.text = "Popularität ?";
				rentText.text = "Rentabilität ?";
				messText.text = "Unordnung ?";
			}
		}
		else if (Game.Instance._french) //Если французский язык выбран, то выводит информацию на французском языке
		{
			headText.text = "Informations sur le pub";
			if (com.pl.pubs[0]._razvedka)
			{
				populText.text = "Popularité " + ((int)com.pl.pubs[0].popularity).ToString();
				rentText.text = "Rentabilité " + ((int)com.pl.pubs[0].rent).ToString();
				messText.text = "Désordre " + ((int)com.pl.pubs[0].mess).ToString();
			}
			else
			{
				populText.text = "Popularité ?";
				rentText.text = "Rentabilité ?";
				messText.text = "Désordre ?";
			}
		}
		else if (Game.Instance._spanish) //Если испанский язык выбран, то выводит информацию на испанском языке
		{
			headText.text = "Información del pub";
			if (com.pl.pubs[0]._razvedka)
			{
				populText.text = "Popularidad " + ((int)com.pl.pubs[0].popularity).ToString();
				rentText.text = "Rentabilidad " + ((int)com.pl.pubs[0].rent).ToString();
				messText.text = "Desorden " + ((int)com.pl.pubs[0].mess).ToString();
			}
			else
			{
				populText.text = "Popularidad ?";
				rentText.text = "Rentabilidad ?";
				messText.text = "Desorden ?";
			}
		}
		// Resets the scale of the TabIncrease child to 1 after the data is filled, so a panel left
		// enlarged from an earlier hover shows at normal size. This throws if no child has
		// TabIncrease.
		GetComponentInChildren<TabIncrease>().GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
	}
}
