/*
 * Stores the fade timings of the current close-up movie and passes them, or timings the caller
 * gives, to CameraSys.ResetFadeCamera. Reset must run with a movie index before the parameterless
 * TriggerCameraFadeEnd, because that method only reads the stored parameters.
 */
using UnityEngine;

public class CameraFadeController : SingletonO<CameraFadeController>
{
    private FadeParm _curCloseUpCameraFadeParms; 

    public void Init()
    {

    }

    public void Clear()
    {
    }

    public void SysFinalize()
    {
    }

    public void Reset(int curMovieIndex)
    {
        // The index selects one entry of the close-up data's fade table. That entry stays in use
        // until the next Reset.
        _curCloseUpCameraFadeParms = CloseUpCameraDataSys.Instance.CloseUpCameraFadeParms[curMovieIndex];
    }

    public void TriggerCameraFadeEnd()
    {
        CameraSys.Instance.ResetFadeCamera(_curCloseUpCameraFadeParms.fadeInTimeCloseUpCameraEnd,
                                           _curCloseUpCameraFadeParms.fadeStateTimeCloseUpCameraEnd,
                                           _curCloseUpCameraFadeParms.fadeOutTimeCloseUpCameraEnd);
    }

    public void TriggerCameraFadeEnd(float fadeIn, float fadeState, float fadeOut)
    {
        CameraSys.Instance.ResetFadeCamera(fadeIn, fadeState, fadeOut);
    }

}
