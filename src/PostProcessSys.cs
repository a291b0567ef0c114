/// <summary>
/// The post-processing of the main camera. Only the background blur is switched from the game;
/// the stand-in player draws nothing, so the switch is kept as state.
/// </summary>
public class PostProcessSys : CGameSystem
{
    public bool IsBlurEnabled { get; private set; }

    public void BlurEnable(bool bEnable)
    {
        IsBlurEnabled = bEnable;
    }
}
