/// <summary>
/// Cleaning a kettle, jobs[3].
/// </summary>
public class CleanerJob : Job
{
	public CleanerJob() { numer = 3; job_name = "Чистка котла"; job_time = 2; }
}
