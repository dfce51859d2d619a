/*
 * Component holding numer, job_name, job_time and job_icon as plain public fields.
 */
using UnityEngine;

public class Job : MonoBehaviour 
{
	public int numer;
	public string job_name;
	public int job_time;
	public Sprite job_icon;
}
