/// <summary>
/// The empty action, aactions[0].
/// </summary>
public class NoneAction : AgentAction
{
	public NoneAction() { aa_name = string.Empty; fix_chance = 100; }
}
