/// <summary>
/// Cleaning a pub, jobs[4].
/// </summary>
public class WaitJob : Job
{
	public WaitJob() { numer = 4; job_name = "Уборка"; job_time = 2; }
}
