/// <summary>
/// Calling an inspection, aactions[4].
/// </summary>
public class PRProvAction : AgentAction
{
	public PRProvAction() { num = 4; aa_name = "Вызвать проверку"; job_time = 2; cost = 500; fix_chance = 20; }
}
