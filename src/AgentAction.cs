/*
 * Computes the success chance and money cost of an agent action aimed at a pub. Both methods start
 * from the action's own fix_chance or cost and adjust it by the pub's pubups[2] level, by whether
 * the pub has a security employee and that employee's xp[3], and by the agent's xp[4]. The result
 * is rounded to two decimals. The action with the same num as aactions[1] takes its own shorter
 * branch in both methods, and the chance is always clamped to the range 0 to 100.
 */
using System;

public class AgentAction : Job
{
	public int num;
	public float cost;
	public float fix_chance;
	
	public string aa_name;

    /// <summary>
    /// When the target pub's chief shares companies[0]'s sprite, a bonus is added based on
    /// DeadEnemies: 1 gives 10, 2 gives 15, 3 gives 20, 4 or more gives 25, and otherwise 0.
    /// </summary>
    public float CurrentChance(Pub target_pub, Employee agent)
    {
		float vstup = 0f;
		if (target_pub.chief.companySprite == Game.Instance.companies[0].companySprite)
		{
			if (Game.Instance.tasksSystem.DeadEnemies() == 1)
			{
				vstup = 10f;
			}
            else if (Game.Instance.tasksSystem.DeadEnemies() == 2)
            {
                vstup = 15f;
            }
            else if (Game.Instance.tasksSystem.DeadEnemies() == 3)
            {
                vstup = 20f;
            }
            else if (Game.Instance.tasksSystem.DeadEnemies() >= 4)
            {
                vstup = 25f;
            }
		}
		
        // Pubs flagged _razvedka get a flat +40, and this check runs before the aactions[1]
        // branch, so that branch is never reached for them. Example with no security: fix_chance
        // 50, pubups[2] level 1, agent xp[4] 20 and no bonus give 50 + 40 - 10 + 8 = 88.
        if (target_pub._razvedka)
        {
            if (target_pub.security == null)
            {
                if ((float)Math.Round(vstup + 40f + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level + 0.4f * (float)agent.xp[4], 2) >= 100f)
                {
                    return 100f;
                }
                else if ((float)Math.Round(vstup + 40f + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level + 0.4f * (float)agent.xp[4], 2) <= 0f)
                {
                    return 0f;
                }
                else
                {
                    return (float)Math.Round(vstup + 40f + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level + 0.4f * (float)agent.xp[4], 2);
                }
            }
            else
            {
                // A security employee subtracts a further 15 plus 0.3 per security xp[3]. In the
                // example above, a security xp[3] of 50 takes 88 down to 58.
                if ((float)Math.Round(vstup + 40f + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level - 15f - 0.3f * (float)target_pub.security.xp[3] + 0.4f * (float)agent.xp[4], 2) >= 100f)
                {
                    return 100f;
                }
                else if ((float)Math.Round(vstup + 40f + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level - 15f - 0.3f * (float)target_pub.security.xp[3] + 0.4f * (float)agent.xp[4], 2) <= 0f)
                {
                    return 0f;
                }
                else
                {
                    return (float)Math.Round(vstup + 40f + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level - 15f - 0.3f * (float)target_pub.security.xp[3] + 0.4f * (float)agent.xp[4], 2);
                }
            }
        }

        // For this action, the pub's pubups[2] level and security play no part. The agent's xp[4]
        // is subtracted, so fix_chance 50 and xp[4] 20 give 42.
        if (this.GetComponent<AgentAction>().num == Game.Instance.aactions[1].num)
        {
            if ((float)Math.Round((double)(vstup + this.fix_chance - 0.4f * (float)agent.xp[4]), 2) >= 100f)
            {
                return 100f;
            }
            else if ((float)Math.Round((double)(vstup + this.fix_chance - 0.4f * (float)agent.xp[4]), 2) <= 0f)
            {
                return 0f;
            }
            else
            {
                return (float)Math.Round((double)(vstup + this.fix_chance - 0.4f * (float)agent.xp[4]), 2);
            }
        }

        // General case: fix_chance 50, pubups[2] level 1 and xp[4] 20 give 48. A security employee
        // with xp[3] 50 lowers that to 18, and a result of 0 or below is returned as 0.
        if (target_pub.security == null)
        {
            if ((float)Math.Round(vstup + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level + 0.4f * (float)agent.xp[4], 2) >= 100f)
            {
                return 100f;
            }
            else if ((float)Math.Round(vstup + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level + 0.4f * (float)agent.xp[4], 2) <= 0f)
            {
                return 0f;
            }
            else
            {
                return (float)Math.Round(vstup + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level + 0.4f * (float)agent.xp[4], 2);
            }
        }
        else
        {
            if ((float)Math.Round(vstup + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level - 15f - 0.3f * (float)target_pub.security.xp[3] + 0.4f * (float)agent.xp[4], 2) >= 100f)
            {
                return 100f;
            }
            else if ((float)Math.Round(vstup + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level - 15f - 0.3f * (float)target_pub.security.xp[3] + 0.4f * (float)agent.xp[4], 2) <= 0f)
            {
                return 0f;
            }
            else
            {
                return (float)Math.Round(vstup + this.fix_chance - 10f * (float)target_pub.pubups[2].current_level - 15f - 0.3f * (float)target_pub.security.xp[3] + 0.4f * (float)agent.xp[4], 2);
            }
        }
    }

    /// <summary>
    /// Each agent xp[4] point cuts the cost by 0.4 percent. The pubups[2] level raises it 20
    /// percent per level, and a security employee multiplies it by 1.2 plus 0.003 per security
    /// xp[3].
    /// </summary>
    public float CurrentCost(Pub target_pub, Employee agent)
    {
        // The aactions[1] cost ignores the pub entirely. For example, a cost of 200 with xp[4] 50
        // gives 200 * 0.8 = 160.
        if (this.GetComponent<AgentAction>().num == Game.Instance.aactions[1].num)
        {
            return (float)Math.Round((double)(this.cost * (1f - 0.004f * (float)agent.xp[4])), 2);
        }
        else if (this.GetComponent<AgentAction>().num == Game.Instance.aactions[4].num && target_pub.free_time > 0 || this.GetComponent<AgentAction>().num == Game.Instance.aactions[4].num && target_pub._proverka)
        {
            if (target_pub.security == null)
            {
                return (float)Math.Round((double)(500f + this.cost * (1f + 0.2f * (float)target_pub.pubups[2].current_level) * (1f - 0.004f * (float)agent.xp[4])), 2);
            }
            else
            {
                return (float)Math.Round((double)(500f + this.cost * (1f + 0.2f * (float)target_pub.pubups[2].current_level) * (1.2f + 0.003f * (float)target_pub.security.xp[3]) * (1f - 0.004f * (float)agent.xp[4])), 2);
            }
        }
        else
        {
            if (target_pub.security == null)
            {
                // Same example without the flat 500: 1000 * 1.4 * 0.8 = 1120.
                return (float)Math.Round((double)(this.cost * (1f + 0.2f * (float)target_pub.pubups[2].current_level) * (1f - 0.004f * (float)agent.xp[4])), 2);
            }
            else
            {
                return (float)Math.Round((double)(this.cost * (1f + 0.2f * (float)target_pub.pubups[2].current_level) * (1.2f + 0.003f * (float)target_pub.security.xp[3]) * (1f - 0.004f * (float)agent.xp[4])), 2);
            }
        }
    }
}
