/*
 * Stages a fixed celebration shot after a goal. Init saves the camera's position, rotation and
 * field of view, and each character's position and rotation. It then places the camera in front of
 * LookTarget and turns it to look along the target's backward direction, picking one of two
 * placements by MatchSys.CurMovieType. Team movie types use a fixed distance and height with no
 * sideways shift, while the rest use FixParam's values plus a shift scaled by field of view.
 * Update counts down a five-second lifetime and returns false once it runs out, and
 * RevertCameraToInitState puts the saved camera state back.
 */
using UnityEngine;
using Cmd;

namespace FSCamera
{
    public class ComponentCelebrate : FSComponent
    {
        public enum CelebrateType //庆祝动画
        {
            NONE,
            CELEBRATE_NORMAL, //普通庆祝
            Camera3PointGoalIn,
            COUNT,
        }

        public CelebrateType mtype = CelebrateType.CELEBRATE_NORMAL;

        /// <summary>
        /// Six slots each, indexed like CharManager's character list; Init writes one entry per
        /// character, so that list is expected to hold at most six characters.
        /// </summary>
        private Vector3[] originPos = new Vector3[6];
        private float[] originFloatRot = new float[6];

        /// <summary>
        /// Filled by Init before the camera is moved and read back by RevertCameraToInitState; if
        /// Init returned early it keeps its default values.
        /// </summary>
        public CameraParm MCameraInitParm = new CameraParm();		//相机初始参数；

        public override void Init()
        {
            base.Init();

            // Without a target or camera, no camera state is saved and no shot is set up.
            if (LookTarget == null || MainCamera == null)
            {
                return;
            }

            //相应换装，使所有人的身上出现描边。
            SingletonO<CharManager>.Instance.OnCameraCloseUpTriggerCharsChangeSkinAndCharsOutLine(0.003f);

            //保存摄像机初始状态；
            MCameraInitParm.Pos = MainCamera.transform.position;
            MCameraInitParm.Rot = MainCamera.transform.rotation.eulerAngles;
            MCameraInitParm.Fov = MainCamera.fieldOfView;

            for (int i = 0; i < SingletonO<CharManager>.Instance.getListCharacters().Count; i++)
            {
                Character c = SingletonO<CharManager>.Instance.getListCharacters()[i];
                originPos[i] = c.mVecPos;
                originFloatRot[i] = c.mfRotate;
            }


            // Created before either placement method runs, because both set lastingTime on it and
            // the Normal shot reads VecDis and PosY from it through a FixParam cast.
            param = new FixParam();
            // Both single-high types and any unlisted type get the Normal shot; both team types
            // get InitCelebrateTeam1.
            switch (MatchSys.CurMovieType)
            {
                case MovieType.MOVIE_TYPE_SIGLE_HIGH1:
                    InitCelebrateCamera_Normal();
                    break;
                case MovieType.MOVIE_TYPE_SIGLE_HIGH2:
                    InitCelebrateCamera_Normal();
                    break;
                case MovieType.MOVIE_TYPE_TEAM_HIGH1:
                    InitCelebrateTeam1();
                    break;
                case MovieType.MOVIE_TYPE_TEAM_HIGH2:
                    InitCelebrateTeam1();
                    break;
                default:
                    InitCelebrateCamera_Normal();
                    break;
            }
        }

        //恢复摄像机初始状态
        public void RevertCameraToInitState()
        {
            MainCamera.transform.position = MCameraInitParm.Pos;
            MainCamera.transform.rotation = Quaternion.Euler(MCameraInitParm.Rot);
            MainCamera.fieldOfView = MCameraInitParm.Fov;
        }

        //电影镜头1
        private void InitCelebrateCamera_Normal()
        {
            param.lastingTime = 5;
            FixParam tempFixParm = param as FixParam;
            Vector3 forward = LookTarget.forward;
            Vector3 _VecPos = LookTarget.position;
            // Flattening the target position to the ground makes the camera height come only from
            // PosY, whatever height the target stands at.
            _VecPos.y = 0.0f;
            Vector3 posB = _VecPos + forward * tempFixParm.VecDis;
            posB.y = tempFixParm.PosY;
            MainCamera.transform.position = posB;

            //查看场景是否有篮球架
            SingletonO<Basketery>.Instance.CheckBasketryFrameVisible(posB);


            // Since the camera sits in front of the target, looking along the target's backward
            // direction points it back at the target.
            Vector3 TargetAverageDir = -forward;

            //方向进行修正
            Quaternion rot = Quaternion.AngleAxis(Vector3.Angle(MainCamera.transform.forward, Vector3.forward), MainCamera.transform.right);
            if (Vector3.Cross(MainCamera.transform.forward, Vector3.forward).x < 0)
            {
                rot = Quaternion.Inverse(rot);
            }
            MainCamera.transform.forward = rot * MainCamera.transform.forward;
            // The sign of the cross product's y component picks the turn direction: when negative,
            // 30° becomes 330°, the same as turning 30° the other way about the camera's up axis.
            float yAngle = Vector3.Cross(MainCamera.transform.forward, TargetAverageDir).y;
            float angle = Vector3.Angle(MainCamera.transform.forward, TargetAverageDir);
            if (yAngle < 0)
            {
                angle = 360 - angle;
            }
            Quaternion rot1 = Quaternion.AngleAxis(angle, MainCamera.transform.up);
            MainCamera.transform.forward = rot1 * MainCamera.transform.forward;
            //计算摄像机偏移

            float Adjustment = MainCamera.fieldOfView / 100.0f;


            //摄像机水平偏移
            MainCamera.transform.Translate(Vector3.right * Adjustment, LookTarget);

             //相机远裁剪面处理
             float farClipplane = CameraSys.Instance.GetCameraFarClipPlane(FSCameraType.CAMERACELEBRATE);
             CameraSys.Instance.SetCameraFarClipPlane(farClipplane);
      
        }

        //团队欢呼
        private void InitCelebrateTeam1()
        {
            param.lastingTime = 5;
            FixParam tempFixParm = param as FixParam;
            Vector3 forward = LookTarget.forward;
            Vector3 _VecPos = LookTarget.position;
            _VecPos.y = 0.0f;
            // A fixed 3 units in front of the target at height 1.1 replaces FixParam's VecDis and
            // PosY; the facing steps below match the Normal shot, and no sideways shift follows.
            Vector3 posB = _VecPos + forward * 3.0f;
            posB.y = 1.1f;
            MainCamera.transform.position = posB;

            //查看场景是否有篮球架
            SingletonO<Basketery>.Instance.CheckBasketryFrameVisible(posB);


            Vector3 TargetAverageDir = -forward;

            //方向进行修正
            Quaternion rot = Quaternion.AngleAxis(Vector3.Angle(MainCamera.transform.forward, Vector3.forward), MainCamera.transform.right);
            if (Vector3.Cross(MainCamera.transform.forward, Vector3.forward).x < 0)
            {
                rot = Quaternion.Inverse(rot);
            }
            MainCamera.transform.forward = rot * MainCamera.transform.forward;
            float yAngle = Vector3.Cross(MainCamera.transform.forward, TargetAverageDir).y;
            float angle = Vector3.Angle(MainCamera.transform.forward, TargetAverageDir);
            if (yAngle < 0)
            {
                angle = 360 - angle;
            }
            Quaternion rot1 = Quaternion.AngleAxis(angle, MainCamera.transform.up);
            MainCamera.transform.forward = rot1 * MainCamera.transform.forward;
  

            //相机远裁剪面处理
            float farClipplane = CameraSys.Instance.GetCameraFarClipPlane(FSCameraType.CAMERACELEBRATE);
            CameraSys.Instance.SetCameraFarClipPlane(farClipplane);

        }

        public override bool Update()
        {
            if (!base.Update()) return false;

            // Returns true while time remains and false on the first frame lastingTime is at or
            // below zero; at 0.02 s per frame, 5 seconds lasts about 250 frames.
            if (param.lastingTime > 0)
            {
                param.lastingTime -= Time.deltaTime;
            }
            else
            {
                return false;
            }
        

            // Every movie type returns true here, so the countdown alone decides when the shot
            // ends.
            switch (MatchSys.CurMovieType)
            {
                case MovieType.MOVIE_TYPE_SIGLE_HIGH1:
                    {
                        return true;
                    }
                case MovieType.MOVIE_TYPE_SIGLE_HIGH2:
                    {
                        return true;
                    }
                case MovieType.MOVIE_TYPE_TEAM_HIGH1:
                    {
                        return true;
                    }
                case MovieType.MOVIE_TYPE_TEAM_HIGH2:
                    {
                        return true;
                    }
                default:
                    {
                        return true;
                    }
            }
           
        }
    }

}
