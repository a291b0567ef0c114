/*
 * Enums naming sound list categories and the sound contexts login, hall, match and guide.
 */
using UnityEngine;

public enum SoundListType
{
    Type_None = 0,
    Type_UI = 1,
    Type_UIRole = 2,
    Type_Match = 3,
    Type_MatchCV = 4,
    Type_MatchRV = 5,
    Type_Guide = 6
}

public enum SoundType
{
    Login = 1,
    Hall = 2,
    Match = 3,
    Guide = 4
}
