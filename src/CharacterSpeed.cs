/*
 * Inspector-tunable movement speed and player stats kept on a character object, together with the
 * Character set through SetCharacter; nothing in this class reads them, and Update does no work.
 */
using UnityEngine;

public class CharacterSpeed : MonoBehaviour {
    
    private Character mCharacter;
    public float mSpeed = 2.7f;
    public int mStatRun = 10;
    public int mStatJump = 10;
    public int mStatStr = 100;
    public int mStatPass = 100;
    public int mStatDribble = 20;
    public int mStatRebound = 100;

    public int mStatBlock = 100;
    public int mStatSteal = 100;
    public int mStat2Point = 100;
    public int mStat3Point = 100;
    public int mStatDrive = 100;
    public int mStatClose = 100;

    public float mfLightness = 1.0f ;

    void Update()
    {

    }

    public void SetCharacter(Character character)
    {
        mCharacter = character;
    }
}
