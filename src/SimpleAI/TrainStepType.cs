global using AITrainStep = SimpleAI.TrainStepType;

namespace SimpleAI
{
    /// <summary>
    /// The drill steps sent to the guide's UpdateTrainStep, under the names TrainStepType and
    /// AITrainStep; the drills that send plain numbers use the same table (1 asks for D, 7 ends
    /// the action, 8 is reaching the spot, 9 follows the A press, 13 the S press).
    /// </summary>
    public enum TrainStepType
    {
        PressKey_D = 1,
        PressDown_D,
        PressKey_Down,
        PressKey_Left,
        PressKey_Right,
        LeftOrRight_Two,
        EXITACTION,
        Step3_CharacterUseBall,
        Step4_ButtonA,
        LeftOrRight_Three,
        WaitForPlayerHoldBall,
        WaitForPlayerReleaseBoard,
        PressDown_S,
        WaitForPlayerCancelAiming,
        PlayerHoldBallOutOfBound,
        PassInterception,
        PlayerBlocking,
        BlockOccupation,
        Looking_At_Basket,
    }
}
