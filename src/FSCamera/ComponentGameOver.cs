/*
 * Sets up the game-over camera after base initialisation. It stops early unless a look target and
 * main camera exist, then has the character manager change skins and outlines, places the camera
 * and applies the game-over far clip plane.
 */
using UnityEngine;

namespace FSCamera
{
    public class ComponentGameOver : FSComponent
    {
        public override void Init()
        {
            base.Init();
            if (LookTarget == null || MainCamera == null)
                return;

            SingletonO<CharManager>.Instance.OnCameraCloseUpTriggerCharsChangeSkinAndCharsOutLine(0.003f);

            param = new FixParam();
            InitGameOverCamera();
        }

        void InitGameOverCamera()
        {
            Vector3 camForward = LookTarget.forward;
            MainCamera.transform.position = new Vector3(7.62f, 1.58f, -4.5f);

            // The camera points opposite to the target's forward direction. Rotate then pitches it
            // 7 degrees about its own X axis, so the rotation must come after this assignment.
            MainCamera.transform.forward = camForward * -1f;
            MainCamera.transform.Rotate(7, 0, 0);

            CameraSys.Instance.SetCameraFarClipPlane(CameraSys.Instance.GetCameraFarClipPlane(FSCameraType.CAMERAGAMEOVER));
        }
    }
}
