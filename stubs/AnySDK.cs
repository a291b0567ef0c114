// Stand-in for the AnySDK sign-in SDK: there is no account service behind it, so it signs nobody in. Login reports
// the failure through ShowErrorTip; no success or logout callback is ever called.
using System;
using UnityEngine;

namespace anysdk
{
    public class AnySDK
    {
        private static AnySDK sInstance;

        public static AnySDK getInstance()
        {
            if (sInstance == null)
            {
                sInstance = new AnySDK();
            }
            return sInstance;
        }

        public void release()
        {
            sInstance = null;
        }
    }

    public class TestUserPlugin : MonoBehaviour
    {
        public static string userId;

        public string LoginKey;
        public Action<string> LoginSuccessCallBack;
        public Action<string> ShowErrorTip;
        public Action LogoutSuccess;

        /// <summary>The Android SDK is not there, so it does not start.</summary>
        public static bool AndSDKStart()
        {
            return false;
        }

        public bool isDebug()
        {
            return false;
        }

        public void Login()
        {
            if (ShowErrorTip != null)
            {
                ShowErrorTip("Login failed: no account service");
            }
        }

        /// <summary>A login result from the iOS side; nobody can be signed in, so it fails as Login does.</summary>
        public void iOSLoginCallBack(string result)
        {
            Login();
        }

        public void AccountSwitch()
        {
        }

        public void EnterUserCenter()
        {
        }

        public void CustomStart()
        {
        }
    }
}
