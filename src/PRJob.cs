/// <summary>
/// Advertising, jobs[5].
/// </summary>
public class PRJob : Job
{
	public PRJob() { numer = 5; job_name = "Реклама"; job_time = 8; }
}
