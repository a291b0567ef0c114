/*
 * Declares camera kinds, camera component kinds, follow view angles and the IFSCamera contract for
 * adding, changing, initialising, updating, clearing and resetting. Each enum ends in COUNT, one
 * past its last real member.
 */
namespace FSCamera
{
    public enum FSCameraType
    {
        CAMERANONE              = 0,
        CAMERAFOLLOW            ,
        CAMERACELEBRATE         ,
        CAMERABEGINSHOW         ,
        CAMERAPLAYBACK          ,
        CAMERASHOWMVP           ,
        CAMERAGAMEOVER          ,
        CAMERADUNK              ,
        COUNT                  ,
    };
    
    public enum FSComponentType : uint
    {
        NONE = 0,
        CAMERA_FOLLOW_LOW,
        CAMERA_FOLLOW_MIDDLE,
        CAMERA_FOLLOW_HIGH,
        CAMERA_CELEBRATE_NORMAL,
        COUNT,
    };

    public enum CameraFollowViewType : uint
    {
        NONE = 0,
        NORMAL,
        RIGHTVIEW,
        BACKVIEW,
        /// <summary>
        /// FollowViewTypeEnd aliases BACKVIEW (3); COUNT has no initializer, so it takes the
        /// previous member plus one and is 4, not 5.
        /// </summary>
        FollowViewTypeEnd = BACKVIEW,
        COUNT,
    };

    public interface IFSCamera
    {
        void AddComponent(FSComponent newComponent);
        void Init();
        bool Update();
        void Clear();
        void Reset();
        void ChangeComponent(FSComponent newComponent);
    };
}
