/*
 * Data for one beer order: pints wanted and sent, minimum quality, inclusive trait ranges, and
 * hour-based times.
 */
using UnityEngine;
using UnityEngine.UI;

public class Zakaz : MonoBehaviour {

    public int pints;

    public int qual;

    public int srok;

    public int alco1;
    public int alco2;

    public int sweet1;
    public int sweet2;

    public int crea1;
    public int crea2;

    public int sent_pints;

    public int time_left;
}
