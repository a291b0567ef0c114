/*
 * Base for per-character motion parts: keeps the character it drives and offers empty update and
 * dispose hooks for subclasses.
 */
using UnityEngine;

public class MotionBase
{
    protected Character mCharacter;

    public MotionBase(Character character)
    {
        mCharacter = character;
    }

    public virtual void update(float fiexeddeltatime)
    {
    }

    public virtual void dispose()
    {
    }
}
