/// <summary>
/// Brewing in a kettle, jobs[1].
/// </summary>
public class BrewJob : Job
{
	public BrewJob() { numer = 1; job_name = "Варка пива"; job_time = 2; }
}
