/// <summary>
/// Tax evasion, jobs[10].
/// </summary>
public class TaxJob : Job
{
	public TaxJob() { numer = 10; job_name = "Уход от налогов"; job_time = 4; }
}
