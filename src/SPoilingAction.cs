/// <summary>
/// Spoiling the beer, aactions[6].
/// </summary>
public class SPoilingAction : AgentAction
{
	public SPoilingAction() { num = 6; aa_name = "Испортить пиво"; job_time = 2; cost = 250; fix_chance = 10; }
}
