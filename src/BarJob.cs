/// <summary>
/// Bartending, jobs[2]; built with a name it is the spy, jobs[9].
/// </summary>
public class BarJob : Job
{
	public BarJob() { numer = 2; job_name = "Бармен"; job_time = 8; }
	public BarJob(string name) { numer = 9; job_name = name; job_time = 2; }
}
