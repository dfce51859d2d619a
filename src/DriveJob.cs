/// <summary>
/// Transporting beer, jobs[8].
/// </summary>
public class DriveJob : Job
{
	public DriveJob() { numer = 8; job_name = "Перевозка пива"; job_time = 2; }
}
