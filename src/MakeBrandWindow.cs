/*
 * Lets the player turn a brewed beer into a named signature recipe. ShowMakeBrandWindow must be
 * called first, since it fills in the localized prompt and hint and wires both buttons to the
 * given Beer. Confirming calls MakeBrand, which ignores an empty or unchanged name; otherwise it
 * records the brand on the player and renames the beer. Cancel, a successful confirm and the
 * Escape key all end in CloseWindow, which unregisters and destroys the window's canvas.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MakeBrandWindow : MonoBehaviour
{
    public Button button1;
    public Button button2;
    public InputField inputField;
    public Text brandText;
    public Text infoText;

    public void Update()
    {
        // Escape closes only the topmost window, whose canvas must be the last entry in
        // active_canvas. With two windows stacked, only the upper one reacts.
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            Game.Instance.SpecialClickAudio();
            CloseWindow(this.gameObject, GetComponentInParent<Canvas>());
        }
    }

    /// <summary>
    /// If the canvas is active, removes it from both tracking lists and destroys it, except a
    /// canvas named BrewingCanvas, which is kept. The cursor is unblocked and the window destroyed
    /// in every case.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            if (canvas.name != "BrewingCanvas")
                Destroy(canvas.gameObject);
        }

        Game.Instance.kursor._blocked = false;
        if (window != null)
            Destroy(window);
    }

    public void ShowMakeBrandWindow(Beer b)
    {
        if (Game.Instance._russian)
        {
            // The prompt is written into the input field itself, and MakeBrand treats these exact
            // strings as meaning that no name was given.
            inputField.text = "Дайте название фирменному рецепту";
            infoText.text = "При варке по фирменному рецепту всегда получается пиво с качеством и характеристиками, указанными в нем";
        }
        else if (Game.Instance._english)
        {
            inputField.text = "Name this signature recipe";
            infoText.text = "When brewing in accordance with a signature recipe, you will always make beer with the characteristics and quality specified in it";
        }
        else if (Game.Instance._german)
        {
            inputField.text = "Geben Sie das Markenrezept einen Namen ein";
            infoText.text = "Beim brauen nach einem Markenrezept werden Sie immer Bier mit den darin angegebenen Eigenschaften und Qualität herstellen";
        }
        else if (Game.Instance._french)
        {
            inputField.text = "Donnez un nom à la recette de marque";
            infoText.text = "Lors de la cuisson selon la recette de marque, la bière est toujours obtenue avec la qualité et les caractéristiques indiquées dans celle-ci";
        }
        else if (Game.Instance._spanish)
        {
            inputField.text = "Dé el nombre de la receta de marca";
            infoText.text = "Cuando se elabora de acuerdo con una receta de marca, siempre se hace la cerveza con las características y la calidad especificados en ella";
        }

        // Listeners are replaced rather than added, so reopening the window does not stack
        // handlers. The button1 handler captures b, the beer to brand.
        button2.onClick.RemoveAllListeners();
        button2.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        button2.onClick.AddListener(() => { CloseWindow(this.gameObject, GetComponentInParent<Canvas>()); });
        button1.onClick.RemoveAllListeners();
        button1.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        button1.onClick.AddListener(() => { MakeBrand(b); });
    }

    public void MakeBrand(Beer b)
    {
        // Returns without closing when no real name is present. For example, if the text still
        // reads "Name this signature recipe", nothing is saved and the window stays open.
        if (brandText == null || brandText.text == string.Empty || brandText.text == "Дайте название фирменному рецепту" || brandText.text == "Name this signature recipe" || brandText.text == "Geben Sie das Markenrezept einen Namen ein" || brandText.text == "Donnez un nom à la recette de marque" || brandText.text == "Dé el nombre de la receta de marca")
            return;
        // Stores the beer's sort, quality, alcohol, sweetness and creativity under the entered
        // name, then gives the beer that same name.
        Game.Instance.player.AddBrand(b.sort, b.quality, b.beer_alcohol, b.beer_sweetness, b.beer_creativity, brandText.text);
        b.beer_name = brandText.text;
        CloseWindow(this.gameObject, GetComponentInParent<Canvas>());
    }
}
