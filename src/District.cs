/*
 * Holds one city district's settings: facility flags, pub cost, bribe cost, per-group consumer
 * ranges and references to the pubs placed in it. StartDistrict widens the consumer ranges
 * according to the facility flags. ClientGroupsChange then rolls each group's daily count from its
 * range, adding extra rolls while certain tasks are current, and AllClients sums those counts. The
 * twelve *_num arrays and the twelve clientgroups slots share one index order, students at 0
 * through haimyners at 11. EnemyBest lets a beer company ask whether a competing pub here answers
 * CheckEnemyBeer for a beer and group.
 */
using System.Collections.Generic;
using UnityEngine;

public class District : MonoBehaviour
{
    public string district_name;
    public int pub_cost;
    public float bribe_cost;
    /// <summary>
    /// Facility flags are read only by StartDistrict; each true flag adds fixed amounts to some
    /// consumer ranges.
    /// </summary>
    public bool _port;
    public bool _vokzal;
    public bool _air;
    public bool _sport;
    public bool _resort;
    public bool _univer;
    public bool _electro;
    public bool _plant;
    public bool _museum;
    public bool _business;
    public bool _institute;
    public bool _mall;

    [HideInInspector]
    public int bankrupt;
    /// <summary>
    /// These are static, so every District shares them. They are read only when clientgroups is
    /// filled during construction.
    /// </summary>
    private static ClientGroup students;
    private static ClientGroup hipsters;
    private static ClientGroup clubbers;
    private static ClientGroup women;
    private static ClientGroup workers;
    private static ClientGroup officers;
    private static ClientGroup fans;
    private static ClientGroup vips;
    private static ClientGroup alcoholics;
    private static ClientGroup spilburgers;
    private static ClientGroup maylanders;
    private static ClientGroup haimyners;

    /// <summary>
    /// Each *_num pair is an inclusive range: [0] is the smallest and [1] the largest daily count
    /// for its group. Whatever the arrays hold before StartDistrict is the base it adds to.
    /// </summary>
    public int[] student_num = new int[2];
    public int[] hipster_num = new int[2];
    public int[] clubber_num = new int[2];
    public int[] woman_num = new int[2];
    public int[] worker_num = new int[2];
    public int[] officer_num = new int[2];
    public int[] fan_num = new int[2];
    public int[] vip_num = new int[2];
    public int[] alcoholic_num = new int[2];
    public int[] spilburg_num = new int[2];
    public int[] mayland_num = new int[2];
    public int[] haimyn_num = new int[2];

    /// <summary>
    /// The element order fixes the index used elsewhere: 0 students, 1 hipsters, 2 clubbers, 3
    /// women, 4 workers, 5 officers, 6 fans, 7 vips, 8 alcoholics, 9 to 11 the three foreign
    /// groups. ClientGroupsChange and DistrictLine read slots by these numbers.
    /// </summary>
    public ClientGroup[] clientgroups = new ClientGroup[] { students, hipsters, clubbers, women, workers, officers, fans, vips, alcoholics, spilburgers, maylanders, haimyners };

    /// <summary>
    /// These are the other pubs in this district, and any of them may be null; EnemyBest skips the
    /// null ones.
    /// </summary>
    public Pub bocksPub; 
    public Pub navticaPub; 
    /// <summary>
    /// This is the player's pub here, or null when there is none; EnemyBest consults it alone for
    /// companies other than the first.
    /// </summary>
    public Pub playerPub;
    public Pub demidoffPub;
    public Pub tavernPub;
    public Pub alePub;
    public Pub pivovarPub;

    public List<Waypoint> waypoints = new List<Waypoint>();

    public District() { }
    public District(string name) { district_name = name; }

    /// <summary>
    /// Adds each enabled facility's contribution to the consumer ranges. The additions accumulate,
    /// so a second call doubles every bonus. For example, with _port and _plant set and worker_num
    /// starting at {0, 0}, one call gives {250, 350} and two calls give {500, 700}. alcoholic_num
    /// is never touched here and keeps its starting range.
    /// </summary>
    public void StartDistrict()
    {
        // The value is assigned, not added, so repeated calls leave it at 250.
        bribe_cost = 250; // 250

        if (_port == true)
        {
            worker_num[0] += 100;
            worker_num[1] += 150;

            spilburg_num[0] += 10;
            spilburg_num[1] += 20;

            mayland_num[0] += 10;
            mayland_num[1] += 20;

            haimyn_num[0] += 10;
            haimyn_num[1] += 20;
        }   

        if(_vokzal == true){

            worker_num[0] += 50;
            worker_num[1] += 80;

            spilburg_num[0] += 10;
            spilburg_num[1] += 30;

            mayland_num[0] += 10;
            mayland_num[1] += 30;

            haimyn_num[0] += 10;
            haimyn_num[1] += 30;

            vip_num[0] += 10;
            vip_num[1] += 20;
        }
        if(_air == true){

            officer_num[0] += 30;
            officer_num[1] += 50;

            spilburg_num[0] += 30;
            spilburg_num[1] += 60;

            mayland_num[0] += 30;
            mayland_num[1] += 60;

            haimyn_num[0] += 30;
            haimyn_num[1] += 60;

            vip_num[0] += 20;
            vip_num[1] += 40;
        }
        if(_sport == true){

            fan_num[0] += 150;
            fan_num[1] += 200;
        }
        if(_resort == true){

            worker_num[0] += 10;
            worker_num[1] += 20;

            spilburg_num[0] += 10;
            spilburg_num[1] += 30;

            mayland_num[0] += 10;
            mayland_num[1] += 30;

            haimyn_num[0] += 10;
            haimyn_num[1] += 30;

            vip_num[0] += 20;
            vip_num[1] += 30;

            woman_num[0] += 40;
            woman_num[1] += 60;

            clubber_num[0] += 50;
            clubber_num[1] += 80;
        }
        if(_univer == true){
            student_num[0] += 150;
            student_num[1] += 200;
        }
        if(_electro == true){
            worker_num[0] += 100;
            worker_num[1] += 150;
        }
        if(_plant == true){
            worker_num[0] += 150;
            worker_num[1] += 200;
        }
        if(_museum == true){
            student_num[0] += 10;
            student_num[1] += 30;

            hipster_num[0] += 20;
            hipster_num[1] += 40;

            spilburg_num[0] += 50;
            spilburg_num[1] += 100;

            mayland_num[0] += 50;
            mayland_num[1] += 100;

            haimyn_num[0] += 50;
            haimyn_num[1] += 100;
        }
        if(_business == true){
            officer_num[0] += 100;
            officer_num[1] += 150;

            vip_num[0] += 30;
            vip_num[1] += 50;
        }
        if(_institute == true){
            student_num[0] += 100;
            student_num[1] += 150;
        }
        if(_mall == true){
            clubber_num[0] += 50;
            clubber_num[1] += 80;

            hipster_num[0] += 20;
            hipster_num[1] += 40;

            woman_num[0] += 40;
            woman_num[1] += 60;
        }
    }

    public void ClientGroupsChange() // В начале суток определяется количество потребителей
    {
        // Random.Range with int arguments excludes its upper bound, hence the + 1: a range of
        // {150, 200} yields 150 to 200 inclusive.
        clientgroups[0].num = Random.Range(student_num[0], student_num[1] + 1);
        clientgroups[1].num = Random.Range(hipster_num[0], hipster_num[1] + 1);
        // While task 5 is current, clubbers get an extra 35 to 45 on top of the rolled count.
        if (Game.Instance.tasksSystem.cur_task == 5)
            clientgroups[2].num = Random.Range(clubber_num[0], clubber_num[1] + 1) + Random.Range(35, 46);
        else
            clientgroups[2].num = Random.Range(clubber_num[0], clubber_num[1] + 1);
        clientgroups[3].num = Random.Range(woman_num[0], woman_num[1] + 1);
        clientgroups[4].num = Random.Range(worker_num[0], worker_num[1] + 1);
        clientgroups[5].num = Random.Range(officer_num[0], officer_num[1] + 1);
        // While task 8 is current, fans get an extra 50 to 70.
        if (Game.Instance.tasksSystem.cur_task == 8)
            clientgroups[6].num = Random.Range(fan_num[0], fan_num[1] + 1) + Random.Range(50, 71);
        else
            clientgroups[6].num = Random.Range(fan_num[0], fan_num[1] + 1);
        clientgroups[7].num = Random.Range(vip_num[0], vip_num[1] + 1);
        clientgroups[8].num = Random.Range(alcoholic_num[0], alcoholic_num[1] + 1);
        // The foreign groups in slots 9 to 11 each get a separate bonus roll: 11 to 20 during task
        // 5, or 25 to 35 during task 8.
        if (Game.Instance.tasksSystem.cur_task == 5)
        {
            clientgroups[9].num = Random.Range(spilburg_num[0], spilburg_num[1] + 1) + Random.Range(11, 21);
            clientgroups[10].num = Random.Range(mayland_num[0], mayland_num[1] + 1) + Random.Range(11, 21);
            clientgroups[11].num = Random.Range(haimyn_num[0], haimyn_num[1] + 1) + Random.Range(11, 21);
        }
        else if (Game.Instance.tasksSystem.cur_task == 8)
        {
            clientgroups[9].num = Random.Range(spilburg_num[0], spilburg_num[1] + 1) + Random.Range(25, 36);
            clientgroups[10].num = Random.Range(mayland_num[0], mayland_num[1] + 1) + Random.Range(25, 36);
            clientgroups[11].num = Random.Range(haimyn_num[0], haimyn_num[1] + 1) + Random.Range(25, 36);
        }
        else
        {
            clientgroups[9].num = Random.Range(spilburg_num[0], spilburg_num[1] + 1);
            clientgroups[10].num = Random.Range(mayland_num[0], mayland_num[1] + 1);
            clientgroups[11].num = Random.Range(haimyn_num[0], haimyn_num[1] + 1);
        }
    }

    /// <summary>
    /// Sums the current num of all twelve slots, so the total reflects the last ClientGroupsChange
    /// roll.
    /// </summary>
    public int AllClients()
    {
        int tmp = 0;
        foreach (ClientGroup cg in clientgroups)
        {
            tmp += cg.num;
        }
        return tmp;
    }

    /// <summary>
    /// Returns true at the first relevant pub whose CheckEnemyBeer(b, group) returns true, because
    /// the || chain stops at the first hit. Which pubs count depends on com: if its sprite equals
    /// the sprite of Game.Instance.companies[0], the six non-player pubs are asked; otherwise only
    /// playerPub is asked. Null pubs are skipped, so a district with none of the asked pubs returns
    /// false.
    /// </summary>
    public bool EnemyBest(BeerCompany com, Beer b, ClientGroup group)
    {
        // Companies are told apart by comparing companySprite, not by comparing the company
        // objects themselves.
        if (com.companySprite == Game.Instance.companies[0].companySprite)
        {
            if ((navticaPub != null && navticaPub.CheckEnemyBeer(b,group)) ||
                (bocksPub != null && bocksPub.CheckEnemyBeer(b, group)) ||
                (demidoffPub != null && demidoffPub.CheckEnemyBeer(b, group)) ||
                (tavernPub != null && tavernPub.CheckEnemyBeer(b, group)) ||
                (alePub != null && alePub.CheckEnemyBeer(b, group)) ||
                (pivovarPub != null && pivovarPub.CheckEnemyBeer(b, group)) )
                return true;
        }
        else
        {
            if (playerPub != null && playerPub.CheckEnemyBeer(b, group))
                return true;
        }
        return false;
    }
}
