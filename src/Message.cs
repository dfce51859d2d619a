/*
 * Holds the data for one in-game message as public fields set elsewhere; it has no methods and
 * only stores these values.
 */
using UnityEngine;
using UnityEngine.UI;


public class Message : MonoBehaviour
{
    public int message_number;
    public string beer_name;
    public District event_district;
    public Car car_spoil;
    public BeerCompany rival_company;
    public float koef;
    public int raw_num;
    public BeerColor color1;
    public BeerColor color2;
    public int event_number;
    public int day;
    public int week;
    public int month;
    public int time;
}
