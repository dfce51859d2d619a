/// <summary>
/// Stealing the takings, aactions[2].
/// </summary>
public class StealingAction : AgentAction
{
	public StealingAction() { num = 2; aa_name = "Украсть выручку"; job_time = 2; cost = 250; fix_chance = 10; }
}
