using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//контроллеры мини-игры с заваркой
public class Controller : MonoBehaviour
{
    public Coroutine crCor;

    public void Start()
    {
        // A null crCor means no dial rotation is running.
        crCor = null;        
    }

    //начинаем двигать ползунки
    public void OnMouseDrag()
    {
        // The alcohol dials are told apart only by object name. Every other name is treated as a
        // sweetness dial and needs a SweetController in a parent.
        if (Game.Instance.brewing_screen._isBrewing)
        {
            //контроллер алкоголя
            if (gameObject.name == "contr1" || gameObject.name == "contr3" || gameObject.name == "contr5" || gameObject.name == "contr7")
            {
                //если была запущена сотка по опусканию шкалы - прерываем
                if (GetComponentInParent<AlcoController>().corSD != null)
                {
                    // Dragging stops the gauge from falling and starts it rising once. corSU stays
                    // set, so repeated drag events do not start it again.
                    StopCoroutine(GetComponentInParent<AlcoController>().corSD);
                    GetComponentInParent<AlcoController>().corSD = null;
                }
                //если сотки еще не было - запускаем поднятие шкалы
                if (GetComponentInParent<AlcoController>().corSU == null)
                    GetComponentInParent<AlcoController>().corSU = StartCoroutine(GetComponentInParent<AlcoController>().SliderUp());
                //если сотка на проворачивание кнопки уже запущена - прерываем и запускаем заново
                if (crCor != null)
                {
                    // Only one rotation coroutine runs per dial: the old one is stopped before the
                    // new one starts.
                    StopCoroutine(crCor);
                    crCor = null;
                }
                crCor = StartCoroutine(AlcoContrRotate(1));
            }

            //контроллер кислотности
            else
            {
                //если была запущена сотка по опусканию шкалы - прерываем
                if (GetComponentInParent<SweetController>().corSD != null)
                {
                    StopCoroutine(GetComponentInParent<SweetController>().corSD);
                    GetComponentInParent<SweetController>().corSD = null;
                }
                //если сотки еще не было - запускаем поднятие шкалы
                if (GetComponentInParent<SweetController>().corSU == null)
                    GetComponentInParent<SweetController>().corSU = StartCoroutine(GetComponentInParent<SweetController>().SliderUp());
                //если сотка на проворачивание кнопки уже запущена - прерываем и запускаем заново
                if (crCor != null)
                {
                    StopCoroutine(crCor);
                    crCor = null;
                }
                crCor = StartCoroutine(SweetContrRotate(1));
            }
        }
    }

    //отпускаем ползунки
    public void OnMouseUp()
    {
        if (Game.Instance.brewing_screen._isBrewing)
        {
            //контроллер алкоголя
            if (gameObject.name == "contr1" || gameObject.name == "contr3" || gameObject.name == "contr5" || gameObject.name == "contr7")
            {
                //если сотка на поднятие шкалы запущена, то прерываем
                if (GetComponentInParent<AlcoController>().corSU != null)
                {
                    // On release the rise stops. This method does not restart the fall in corSD.
                    StopCoroutine(GetComponentInParent<AlcoController>().corSU);
                    GetComponentInParent<AlcoController>().corSU = null;
                }

                //если сотка на проворачивание кнопки уже запущена - прерываем и запускаем заново
                if (crCor != null)
                {
                    StopCoroutine(crCor);
                    crCor = null;
                }
                crCor = StartCoroutine(AlcoContrRotate(-1));
            }

            //контроллер кислотности
            else
            {
                //если сотка на поднятие шкалы запущена, то прерываем
                if (GetComponentInParent<SweetController>().corSU != null)
                {
                    StopCoroutine(GetComponentInParent<SweetController>().corSU);
                    GetComponentInParent<SweetController>().corSU = null;
                }

                //если сотка на проворачивание кнопки уже запущена - прерываем и запускаем заново
                if (crCor != null)
                {
                    StopCoroutine(crCor);
                    crCor = null;
                }
                crCor = StartCoroutine(SweetContrRotate(-1));
            }
        }
    }

    //поворот кнопки
    IEnumerator AlcoContrRotate(int dir)
    {
        //вправо
        if (dir == 1)
        {
            while (true)
            {
                // The dial turns at 25 degrees per second, clockwise for the alcohol dial while it
                // is dragged.
                gameObject.transform.Rotate(Vector3.back * 25 * Time.deltaTime);                
                yield return new WaitForEndOfFrame();
                // The loop exits once the angle reaches or passes the stop value, and the dial is
                // then set to exactly that value.
                float z = gameObject.transform.rotation.eulerAngles.z;
                if (z <= 310 && z > 180) { SetDialZ(310); break; }
            }
        }
        //влево
        else
        {
            while (true)
            {
                gameObject.transform.Rotate(Vector3.forward * 25 * Time.deltaTime);
                yield return new WaitForEndOfFrame();
                float z = gameObject.transform.rotation.eulerAngles.z;
                if (z < 180) { SetDialZ(0); break; }
            }
        }
    }

    //поворот кнопки
    IEnumerator SweetContrRotate(int dir)
    {
        //вправо
        if (dir == -1)
        {
            // The sweetness dial turns the other way from the alcohol dial: dragging turns it
            // counter-clockwise toward 50, and releasing turns it back toward 0.
            while (true)
            {
                gameObject.transform.Rotate(Vector3.back * 25 * Time.deltaTime);
                yield return new WaitForEndOfFrame();
                float z = gameObject.transform.rotation.eulerAngles.z;
                if (z > 180) { SetDialZ(0); break; }
            }
        }
        //влево
        else
        {
            while (true)
            {
                gameObject.transform.Rotate(Vector3.forward * 25 * Time.deltaTime);
                yield return new WaitForEndOfFrame();
                float z = gameObject.transform.rotation.eulerAngles.z;
                if (z >= 50 && z < 180) { SetDialZ(50); break; }
            }
        }
    }

    private void SetDialZ(float z)
    {
        Vector3 e = gameObject.transform.rotation.eulerAngles;
        gameObject.transform.rotation = Quaternion.Euler(e.x, e.y, z);
    }
}
