/// <summary>
/// Scouting a rival pub, aactions[1].
/// </summary>
public class RazvedkaAction : AgentAction
{
	public RazvedkaAction() { num = 1; aa_name = "Разведать обстановку"; job_time = 2; cost = 100; fix_chance = 85; }
}
