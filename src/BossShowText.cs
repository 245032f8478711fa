/*
 * Holds a boss's lines as jagged string arrays, one for each moment: start, two skills, normal,
 * near death and death. The six-argument constructor stores each array as it is given.
 */
using UnityEngine;

public class BossShowText{

    public string[][] start;

    public string[][] skill0;
    
    public string[][] skill1;
    
    public string[][] normal;

    public string[][] willDie;

    public string[][] die;


	public BossShowText () {}

	public BossShowText (
		string[][] Start, 
		string[][] Skill0, 
		string[][] Skill1, 
		string[][] Normal,
		string[][] WillDie,
		string[][] Die
		) {
		start = Start;
		skill0 = Skill0;
		skill1 = Skill1;
		normal = Normal;
		willDie = WillDie;
		die = Die;
	}
}
