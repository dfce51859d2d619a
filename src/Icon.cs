using UnityEngine;

/// <summary>
/// The collider is re-evaluated every frame. Clicks on the map are possible only when no window,
/// night or block canvas, or panel is open, and the map camera is active.
/// </summary>
public class Icon : MonoBehaviour
{
	/*** Класс для иконок взаимодействующих с мышкой 
    Находится на объектах с коллайдерами на карте ***/

    public void Update()
    {
        
        //Если есть хоть одно окно, отключаем коллайдер
        if(Game.Instance.active_canvas.Count > 0 
        /*** Если слой "окно" ***/
            || Game.Instance.nightCanvas.gameObject.activeInHierarchy == true
            || Game.Instance.blockCanvas.gameObject.activeInHierarchy == true

        /* В так называемом режиме туториала игровая камера 
        отключается, но сам игровой объект остаётся активным, 
        соответственно отключаем и коллайдеры. 
        Без этого коллайдер на объекте пивоварни будет 
        работать в туториале и будет мешать выполнять задание, 
        поскольку при нажатии на коллайдер будет происходить 
        ожидаемый эффект: подсвечиваться объект, появляться подсказка 
        и самое главное - закрываться окно меню. */
        || Game.Instance.mapCamera.gameObject.activeInHierarchy == false

        // Закрываем, когда открыта панель пивоварни или меню управления
        || Game.Instance.breweryPanel.gameObject.activeInHierarchy == true
        || Game.Instance.managementPanel.gameObject.activeInHierarchy == true
        )
        {
                // GetComponent is called every frame. The object must have a BoxCollider2D, or
                // this line will fail.
                GetComponent<BoxCollider2D>().enabled = false;
        }
        else
            GetComponent<BoxCollider2D>().enabled = true;
    }
}
