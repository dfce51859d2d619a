/// <summary>
/// Bribing the inspector, jobs[7].
/// </summary>
public class InspectorJob : Job
{
	public InspectorJob() { numer = 7; job_name = "Подкуп"; job_time = 2; }
}
