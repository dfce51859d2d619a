using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Выдает информацию об компании на панели полной информации о бизнесмене(наводишься на первую большую панель)
/// </summary>
public class EnemyLine : InfoTab //компания со всех точек зрения
{
	public BeerCompany company; //компания, информация о которой выводится

	public Image logoImage; //логотип компании
	public Text companynameText; //имя компании
	public Text awardText; //награда за поглощение и разорение
	public Image pubPanel; //панель паба всей информации
	public Text headpubText; //заголовок паба
	public Text populText; //текст популярности компании
	public Text rentText; //рентабельность компании
	public Text messText; //беспорядок в компании
	public Text beerText; //пиво в компании

	public Button razvedkaButton; //кнопка проведения разведки компании
	public Image agentPanel; //панель агента
	public Text headagentText; //заголовок агента
	public Text noagentText; //нанятого агента нет
	public Text nameagentText; //имя агента
	public Image workImage; //картинка, которой можно поменять работу агента
	public Text workText; //работа с имеющимся количеством времени
	public Button stopjobButton; //остановить работу

	public Text deadText;  //если компания разорена
	public RectTransform yesagentPanel; //панель если агент есть

	/// <summary>
	/// Выводит полную линию компании
	/// </summary>
	public void ShowEnemyLine()  //компания со всех точек зрения
	{
		logoImage.sprite = company.companySprite; //логотип компании
		companynameText.text = company.company_name; //имя компании
		// A bankrupt rival hides the pub, agent and award panels and shows only the dead text, so
		// nothing below reads pubs[0] for it.
		if (company.pl._dead)  //когда компания разорена
		{
			// Only one language flag is expected to be true; if none is, the texts keep whatever
			// they showed before.
			if (Game.Instance._russian)
			{
				deadText.text = "Конкурент разорен";
			}
			else if (Game.Instance._english)
			{
				deadText.text = "This competitor is bankrupt";
			}
            else if (Game.Instance._german)
            {
				deadText.text = "Dieser Konkurrent ist Bankrott";
			}
			else if (Game.Instance._french)
			{
				deadText.text = "Ce concurrent est en faillite";
			}
			else if (Game.Instance._spanish)
			{
				deadText.text = "Este competidor está en bancarrota";
			}

			pubPanel.gameObject.SetActive(false);
			agentPanel.gameObject.SetActive(false);
			awardText.gameObject.SetActive(false);
			deadText.gameObject.SetActive(true);
		}
		else  //когда компания активна
		{
			// Every panel that the bankrupt branch hid is switched back on here, because the same
			// line object can show a rival that was bankrupt on the previous call.
			awardText.gameObject.SetActive(true); 
			deadText.gameObject.SetActive(false);
			pubPanel.gameObject.SetActive(true);
			agentPanel.gameObject.SetActive(true);
			//Описание наград при победе
			if (Game.Instance._russian)
			{
				// The ruin reward is the pub_cost of the district of the first pub; only pubs[0]
				// is read, so a rival is treated as having one pub, and an empty list throws here.
				awardText.text = "Награда за разорение: $ " + company.pl.pubs[0].district.pub_cost.ToString() + " и 2 новых рецепта" +
					"\r\nНаграда за поглощение: 2 новых рецепта";
				headpubText.text = "Информация о пабе конкурента";
			} 
			else if (Game.Instance._english)
			{
				awardText.text = "Reward for bankrupting: $ " + company.pl.pubs[0].district.pub_cost.ToString() + " and 2 learning points" +
				   "\r\nReward for acquiring: 2 learning points";
				headpubText.text = "Pub information";
			}
			else if (Game.Instance._german)
			{
				awardText.text = "Belohnung für die Ruine: $ " + company.pl.pubs[0].district.pub_cost.ToString() + " und 2 Lernpunkte" +
				"\r\nBelohnung für den Erwerb: 2 Lernpunkte";
				headpubText.text = "Kneipe Informationen";
			}
			else if (Game.Instance._french)
			{
				awardText.text = "Récompense pour faillite: $ " + company.pl.pubs[0].district.pub_cost.ToString() + " et 2 points d'apprentissage" +
				"\r\nRécompense pour l'acquisition: 2 points d'apprentissage";
				headpubText.text = "Informations sur le pub";
			}
			else if (Game.Instance._spanish)
			{
				awardText.text = "Recompensa por la ruina: $ " + company.pl.pubs[0].district.pub_cost.ToString() + " y 2 puntos de aprendizaje" +
				"\r\nRecompensa por adquirir: 2 puntos de aprendizaje";
				headpubText.text = "Información del pub";
			}
			// Numbers are shown only after scouting; otherwise every stat and the beer read "?" so
			// no hidden value leaks.
			if (company.pl.pubs[0]._razvedka) //если произведена разведка этого паба
			{
				if (Game.Instance._russian) //Если русский язык выбран, то выводит информацию на русском языке
				{
					// Values are cast to int, which cuts the fraction toward zero: 7.9 shows as 7
					// and -0.5 as 0.
					populText.text = "Популярность " + ((int)company.pl.pubs[0].popularity).ToString();
					rentText.text = "Рентабельность " + ((int)company.pl.pubs[0].rent).ToString();
					messText.text = "Беспорядок " + ((int)company.pl.pubs[0].mess).ToString();
				}
				else if (Game.Instance._english) //Если английский язык выбран, то выводит информацию на английском языке
				{
					populText.text = "Popularity " + ((int)company.pl.pubs[0].popularity).ToString();
					rentText.text = "Profitability " + ((int)company.pl.pubs[0].rent).ToString();
					messText.text = "Disorder " + ((int)company.pl.pubs[0].mess).ToString();
				}
				else if (Game.Instance._german) //Если немецкий язык выбран, то выводит информацию на немецком языке
				{
					populText.text = "Popularität " + ((int)company.pl.pubs[0].popularity).ToString();
					rentText.text = "Rentabilität " + ((int)company.pl.pubs[0].rent).ToString();
					messText.text = "Unordnung " + ((int)company.pl.pubs[0].mess).ToString();
				}
				else if (Game.Instance._french) //Если французский язык выбран, то выводит информацию на французском языке
				{
					populText.text = "Popularité " + ((int)company.pl.pubs[0].popularity).ToString();
					rentText.text = "Rentabilité " + ((int)company.pl.pubs[0].rent).ToString();
					messText.text = "Désordre " + ((int)company.pl.pubs[0].mess).ToString();
				}
				else if (Game.Instance._spanish) //Если испанский язык выбран, то выводит информацию на испанском языке
				{
					populText.text = "Popularidad " + ((int)company.pl.pubs[0].popularity).ToString();
					rentText.text = "Rentabilidad " + ((int)company.pl.pubs[0].rent).ToString();
					messText.text = "Desorden " + ((int)company.pl.pubs[0].mess).ToString();
				}
				// Capacity grows by 400 with the level of pubups[1] from a base of 1600: level 0
				// gives 1600, level 2 gives 2400. The shown count is the occupied stock, not the
				// free space, so a full level-1 pub reads 2000/2000.
				beerText.text = company.pl.pubs[0].OccupiedPubStock().ToString() + "/" + (1600 + 400 * company.pl.pubs[0].pubups[1].current_level).ToString(); //выводится текст сколько в пабе пива
			}
			else
			{
				// Set before the language check so the beer text is reset even if no language flag
				// is on.
				beerText.text = "?";
				if (Game.Instance._russian) 
				{
					populText.text = "Популярность ?";
					rentText.text = "Рентабельность ?";
					messText.text = "Беспорядок ?";
				}
				else if (Game.Instance._english)
				{
					populText.text = "Popularity ?";
					rentText.text = "Profitability ?";
					messText.text = "Disorder ?";
				}
				else if (Game.Instance._german)
				{
					populText.text = "Popularität ?";
					rentText.text = "Rentabilität ?";
					messText.text = "Unordnung ?";
				}
				else if (Game.Instance._french)
				{
					populText.text = "Popularité ?";
					rentText.text = "Rentabilité ?";
					messText.text = "Désordre ?";
				}
				else if (Game.Instance._spanish)
				{
					populText.text = "Popularidad ?";
					rentText.text = "Rentabilidad ?";
					messText.text = "Desorden ?";
				}
			}
			
			if (Game.Instance._russian) 
			{
				headagentText.text = "Информация об агенте";
			}
			else if (Game.Instance._english)
			{
				headagentText.text = "Agent information";
			}
			else if (Game.Instance._german)
			{
				headagentText.text = "Informationen zum Agenten";
			}
			else if (Game.Instance._french)
			{
				headagentText.text = "Informations sur l'agent";
			}
			else if (Game.Instance._spanish)
			{
				headagentText.text = "Información del agente";
			}
			
			// ActiveAgent() is called again for each field below; all of them assume it returns
			// the same agent within this call.
			if (company.pl.pubs[0].ActiveAgent() != null) //если есть активный агент в пабу
			{
				yesagentPanel.gameObject.SetActive(true);
				noagentText.gameObject.SetActive(false);
				nameagentText.text = company.pl.pubs[0].ActiveAgent().emp_name; //имя агента
				// cur_aa must be set whenever an agent is active, or this line throws.
				workImage.sprite = company.pl.pubs[0].ActiveAgent().cur_aa.job_icon; //иконка работы агента
				if (Game.Instance._russian)
				{
					workText.text = company.pl.pubs[0].ActiveAgent().time_last.ToString() + " ч"; //время текущей работы агента
				}
				else if (Game.Instance._english || Game.Instance._french || Game.Instance._spanish)
				{
					workText.text = company.pl.pubs[0].ActiveAgent().time_last.ToString() + " h"; //время текущей работы агента
				} 
				else if (Game.Instance._german)
                {
					workText.text = company.pl.pubs[0].ActiveAgent().time_last.ToString() + " Std"; 
				}
			}
			else //текст о том, что нет активного агента на данном этапе
			{
				if (Game.Instance._russian)
				{
					noagentText.text = "Нет вашего агента"; 
				}
				else if (Game.Instance._english)
				{
					noagentText.text = "No agent"; 
				}
				else if (Game.Instance._german)
				{
					noagentText.text = "Kein Agent"; 
				}
				else if (Game.Instance._french)
				{
					noagentText.text = "Aucun agent"; 
				}
				else if (Game.Instance._spanish)
				{
					noagentText.text = "No hay agente"; 
				}
				// The placeholder text is filled before it is shown, and the agent detail panel is
				// hidden so old data from another rival does not stay visible.
				noagentText.gameObject.SetActive(true);
				yesagentPanel.gameObject.SetActive(false);
				//если нет активных агентов, то панельку не выводим
			}
		}
	}
}
