/*
 * Every LateUpdate, turns this object to face the assigned camera, or the main camera when none is
 * set.
 */
using UnityEngine;

/// <summary>
/// 粒子转向镜头容器组件
/// 负责控制自身容器下所有粒子的朝向（朝向镜头）
/// </summary>
public class ParticleTurn : MonoBehaviour
{

    public Camera ca;

    // Use this for initialization
    void Start()
    {

    }

    void LateUpdate()
    {
        TurnToCamera();
    }


    public void TurnToCamera()
    {
        if (this.transform != null)//如果绑定的脚本没有销毁
        {

            if (ca != null)//如果你自定义镜头。那么优先用你的镜头。
            {
                // Pointing forward opposite the camera's forward makes the object's forward face
                // back toward the camera.
                this.transform.forward = -ca.transform.forward;
            }
            else if (Camera.main != null)//如果主镜头存在
            {
                this.transform.forward = -Camera.main.transform.forward;
            }
        }
    }
}
