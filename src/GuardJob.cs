/// <summary>
/// Guarding a pub, jobs[6].
/// </summary>
public class GuardJob : Job
{
	public GuardJob() { numer = 6; job_name = "Охранник"; job_time = 4; }
}
