/*
 * Sizes the UITexture on this object to the screen in NGUI virtual pixels. The screen size is
 * scaled by the pixelSizeAdjustment of the UIRoot found under one of two object names, or by 1
 * when that object has no UIRoot.
 */
using UnityEngine;

public class AutoReseToScreen : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		UITexture tex = transform.GetComponent<UITexture>();
		
		if (tex != null)
		{
            //step 1 校正图片的位置和宽高~~
            transform.parent.localScale = new Vector3(1, 1, 1);
			//step 2 防止手机尺寸大到1280x800不规则
			float finalScale =0.0f;
            GameObject root = GameObject.Find("UI Root");
            if (root != null)
            {

				UIRoot tableRoot = GameObject.Find( "UI Root").GetComponent<UIRoot>();
				if (tableRoot != null)
                {
                    finalScale = tableRoot.pixelSizeAdjustment;
                }
                else
                {
                    finalScale = 1f;
                }
            }
            else
			{
				root = GameObject.Find( "UIRoot");
				UIRoot pc = root.GetComponent<UIRoot>();
				if (pc != null)
                {
                    finalScale = pc.pixelSizeAdjustment;
                }
                else
                {
                    finalScale = 1f;
                }
			}
			
			// For example, a 1280x720 screen with an adjustment of 0.5 gives a 640x360 texture.
			tex.width = (int)(UnityEngine.Screen.width * finalScale);
			tex.height = (int)(UnityEngine.Screen.height * finalScale);
		}
	}
}
