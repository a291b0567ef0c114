/*
 * On system init, sets up the Bugly agent and turns on its exception capture.
 */
using UnityEngine;


public class BuglySys : CGameSystem
{

    public override void SysInitial()
    {
        BuglyAgent.ConfigDebugMode(false);
        BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID");
        BuglyAgent.EnableExceptionHandler();
    }
}
