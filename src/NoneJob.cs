/// <summary>
/// The empty job, jobs[0].
/// </summary>
public class NoneJob : Job
{
	public NoneJob() { job_name = string.Empty; }
}
