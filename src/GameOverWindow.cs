/*
 * Builds the end-of-game window and wires its buttons. ShowGameOverWindow picks texts from the
 * first language flag set on Game.Instance, swaps the crown or skull sprite and its size, and
 * rebinds both buttons. Exit runs three listeners in order: the click sound, CloseWindow on this
 * object and its parent Canvas, then Game.Instance.ExitToMainMenu with the win flag. CloseWindow
 * unregisters and destroys the canvas, unblocks the cursor and destroys the window. If no language
 * flag is set, the texts keep whatever they held before.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameOverWindow : MonoBehaviour
{
	/*** Экран конца игры (Копия объекта Game_over_window)
	доступен во всех сценах ***/

	public Text infoText; // текст с информацией о результатах текущей игры
	public Button loadButton; // кнопка "загрузить игру"
	public Text loadText; 
    public Button exitButton; // кнопка выхода в главное меню
	public Text exitText; 
    public Image skullImage; // изображение черепа при проигрыше
	public Sprite skull;  
	public Sprite crown; // картинка короны при победе

	/// <summary>
	/// The canvas is unregistered and destroyed only while it is active in the hierarchy. The
	/// cursor unblock and the window destroy always run, and a null window is simply skipped.
	/// </summary>
	public void CloseWindow(GameObject window, Canvas canvas)
    {
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);

            // A canvas with this exact name is never destroyed here; it only leaves the
            // active_canvas and block_canvas lists.
            if (canvas.name != "BrewingCanvas")
                Destroy(canvas.gameObject);
        }

        // разблокировка курсора
        Game.Instance.kursor._blocked = false;

        // Закрытие окна диалога
        if (window != null)
            Destroy(window);
    }

	/// <summary>
	/// Called on an already existing window. The texts, sprite, size and button visibility are all
	/// set on every call, so the same object can show a win after a loss or the other way round.
	/// </summary>
	public void ShowGameOverWindow(bool _win)
	/*** Конец игры
    _win = true - если игрок победил, _win = false - если проиграл ***/
	{
		if (Game.Instance._russian)
		{
			loadText.text = "Загрузить\r\nигру";
		}
		else if (Game.Instance._english)
		{
			loadText.text = "Load\r\ngame";
		}
		else if (Game.Instance._german)
		{
			loadText.text = "Laden\r\nSpiel";
		}
        else if (Game.Instance._french)
        {
			loadText.text = "Chargement\r\nde jeu";
		}
        else if (Game.Instance._spanish)
        {
			loadText.text = "Cargar\r\njuego";
		}
			
		// Удаление листнеров у кнопок
        loadButton.onClick.RemoveAllListeners();
        // The listeners were cleared just above, so repeated calls leave exactly these two
        // handlers, which run in the order added: sound first, then the load window.
        loadButton.onClick.AddListener(delegate{Game.Instance.SpecialClickAudio();}); //Звук
        loadButton.onClick.AddListener(delegate { Game.Instance.main_menu_screen.ShowLoadGameWindow(); });

		exitButton.onClick.RemoveAllListeners();
        exitButton.onClick.AddListener(delegate{Game.Instance.SpecialClickAudio();}); //Звук
        // GetComponentInParent is evaluated at click time. This listener runs before
        // ExitToMainMenu, so the canvas is closed before the exit call, which receives the
        // captured _win.
        exitButton.onClick.AddListener(delegate { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });
        exitButton.onClick.AddListener(delegate { Game.Instance.ExitToMainMenu(_win); });

		// Установка информации об игре в объекте infoText
		if (_win)
		{
			skullImage.sprite = crown;
			// One Image shows both pictures, so its size is set explicitly each time: 104×72 for
			// the crown, 70.7×77 for the skull. On a win the load button is hidden; a loss shows
			// it again.
			skullImage.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(104f, 72f);
			loadButton.gameObject.SetActive(false);

			if (Game.Instance._russian)
			{
				exitText.text = "Завершить игру";
				infoText.text = "Победа!" +
								"\r\n" +
								"\r\nВы разорили всех конкурентов и стали монополистом на пивном рынке города!";
			}
			else if (Game.Instance._english)
			{
				exitText.text = "End game";
				infoText.text = "Victory!" +
								"\r\n" +
								"\r\nYou’ve bankrupted all your rivals and established a monopoly over the city’s beer market!";
			}
			else if (Game.Instance._german)
			{
				exitText.text = "Ende Spiel";
				infoText.text = "Sieg!" +
								"\r\n" +
								"\r\nSie haben alle Konkurrenten ruiniert und ein Monopolist auf dem Biermarkt der Stadt geworden!";
			}
            else if (Game.Instance._french)
            {
				exitText.text = "Terminer le jeu";
				infoText.text = "Victoire!" +
								"\r\n" +
								"\r\nVous êtes devenu le monopole du marché de la bière de la ville!";
			}
            else if (Game.Instance._spanish)
            {
				exitText.text = "Completar el juego";
				infoText.text = "Victoria!" +
								"\r\n" +
								"\r\nUsted se ha convertido en un monopolio en el mercado de cerveza de la ciudad!";
			}
		}
		else
		{
			skullImage.sprite = skull;
			skullImage.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(70.7f, 77f);
			loadButton.gameObject.SetActive(true);

			if (Game.Instance._russian)
			{
				exitText.text = "Выйти в\r\nглавное меню";
				infoText.text = "Вы разорились!" +
								"\r\n" +
								"\r\nИгра окончена!";
			}
			else if (Game.Instance._english)
			{
				exitText.text = "Main menu";
				infoText.text = "You are bankrupt!" +
								"\r\n" +
								"\r\nGame over!";
			}
			else if (Game.Instance._german)
			{
				exitText.text = "Hauptmenü";
				infoText.text = "Ihr sind Bankrott!" +
								"\r\n" +
								"\r\nSpiel vorbei!";
			}
			else if (Game.Instance._french)
			{
				exitText.text = "Menu principal";
				infoText.text = "Vous avez fait faillite!" +
								"\r\n" +
								"\r\nJeu terminé!";
			}
			else if (Game.Instance._spanish)
			{
				exitText.text = "Menú principal";
				infoText.text = "Estás en bancarrota!" +
								"\r\n" +
								"\r\nFin del juego!";
			}
		}

	}
}
