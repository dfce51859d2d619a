/*
 * Unity component holding a skill's name, info text, sprite and current level.
 */
using UnityEngine;

public class Skill : MonoBehaviour
{
    public string skill_name, info;
    public Sprite skillSprite;
    public int current_level;
    public Skill() { }
    public Skill(string name, string info) { skill_name = name; this.info = info; }
}
