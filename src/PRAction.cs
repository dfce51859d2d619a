/// <summary>
/// Provoking a brawl, aactions[3].
/// </summary>
public class PRAction : AgentAction
{
	public PRAction() { num = 3; aa_name = "Спровоцировать дебош"; job_time = 2; cost = 250; fix_chance = 40; }
}
