/*
 * Shows the end-of-game statistics window. ShowFinalStatWindow places five preformatted value
 * strings next to five labels chosen by the active language flag, and wires the close button.
 * CloseWindow unregisters and destroys the parent canvas and then the window, in the same way as
 * the festival results window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class FinalStatWindow : MonoBehaviour
{
    public Button closeButton;
    public Text headText;
    /// <summary>
    /// Each textN is a label, and the textN1 beside it holds the matching value passed into
    /// ShowFinalStatWindow.
    /// </summary>
    public Text text1;
    public Text text11;
    public Text text2;
    public Text text21;
    public Text text3;
    public Text text31;
    public Text text4;
    public Text text41;
    public Text text5;
    public Text text51;

    /// <summary>
    /// Looks up the parent canvas again on every use. The canvas is removed from Game.Instance's
    /// active and block lists only when it is active in the hierarchy. A canvas named
    /// "BrewingCanvas" is kept alive, and any other canvas is destroyed.
    /// </summary>
    public void CloseWindow()
    {
        if (GetComponentInParent<Canvas>().gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(GetComponentInParent<Canvas>());
            Game.Instance.block_canvas.Remove(GetComponentInParent<Canvas>());

            if (GetComponentInParent<Canvas>().name != "BrewingCanvas")
            {
                Destroy(GetComponentInParent<Canvas>().gameObject);
            }
        }
        Game.Instance.kursor._blocked = false;
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
    }

    public void ShowFinalStatWindow(string s1,
                            string s2,
                            string s3,
                            string s4,
                            string s5)
    {

        // Removing earlier listeners keeps repeated calls from attaching CloseWindow more than
        // once.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
        closeButton.onClick.AddListener(delegate { CloseWindow(); });


        // The values are shown exactly as given, so the caller must format them beforehand.
        text11.text = s1;
        text21.text = s2;
        text31.text = s3;
        text41.text = s4;
        text51.text = s5;

        // The first language flag that is set picks the labels. With no flag set, the labels keep
        // their prefab text.
        if (Game.Instance._russian)
        {
            headText.text = "Итоги";
            text1.text = "Время игры";
            text2.text = "Стоимость компании";
            text3.text = "Сварено пива";
            text4.text = "Продано пива";
            text5.text = "Самый популярный сорт";

        }
        else if (Game.Instance._english)
        {
            headText.text = "Overall results";
            text1.text = "Game time";
            text2.text = "Company value";
            text3.text = "Total brewed beer";
            text4.text = "Beer sold";
            text5.text = "Most popular sort";

        }
        else if (Game.Instance._german)
        {
            headText.text = "Gesamtergebnis";
            text1.text = "Spielzeit";
            text2.text = "Unternehmenswert";
            text3.text = "Insgesamt Bier produziert";
            text4.text = "Insgesamt Bier verkauft";
            text5.text = "Beliebtesten";

        }
        else if (Game.Instance._french)
        {
            headText.text = "Résultats";
            text1.text = "Temps de jeu";
            text2.text = "Valeur de l'entreprise";
            text3.text = "Total de bière produite";
            text4.text = "Total de la bière vendue";
            text5.text = "Le sorte le plus populaire";

        }
        else if (Game.Instance._spanish)
        {
            headText.text = "Resultados";
            text1.text = "Tiempo de juego";
            text2.text = "Costo de la empresa";
            text3.text = "Elaborada cerveza";
            text4.text = "Vendido cerveza";
            text5.text = "Variedad más popular";

        }

    }

}
