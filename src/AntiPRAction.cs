/// <summary>
/// Black PR against the pub, aactions[5].
/// </summary>
public class AntiPRAction : AgentAction
{
	public AntiPRAction() { num = 5; aa_name = "Устроить черный пиар"; job_time = 2; cost = 500; fix_chance = 25; }
}
