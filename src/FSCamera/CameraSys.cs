/*
 * Camera components share a base that caches the main camera and a look target and reports from
 * Update whether it can keep running. ComponentDunk tweens the camera to a configured dunk pose,
 * holds it, and tweens back to the pose saved at Init. It then hands control back to follow mode,
 * counting each phase down with frame time.
 */
namespace FSCamera
{
using UnityEngine;
using UnityEngine.UI;

public class FSComponent : IFSComponent
{


		

	  ///<summary>Component类型</summary>
    public FSComponentType type;
	/// <summary>运镜参数</summary>
	public FSParam param;
	
	
	public Camera MainCamera;
    public Transform LookTarget;

	  public virtual void Init()
	  {   
             MainCamera = Camera.main;
      }
      
	  public virtual void SetCameraParam(Camera mainCamera)
	  {
	   	  // param must be assigned before this is called.
	   	  param.SetCameraParam(mainCamera);
	  }

      /// <summary>
      /// Base components count as active only once a parameter set is assigned.
      /// </summary>
      public virtual bool Update()
      {
          if (param == null)
          {
              return false;
          }
          return true;
      }
      
      public virtual void Clear()
      {
      }

      public virtual void Reset()
      {
        
      }
      public virtual void LoadParam()
	  {

	  }

	  public void SetTarget(Transform lookTarget)
	  {
	  	LookTarget = lookTarget;
	  }


      public virtual void SysFinalize()
      {
    
	  }
	 
     
  
}

public class ComponentDunk : FSComponent
{
    public	float InitToTarTimer;
	public	float TarWaitTimer;
	public	float TarToInitTimer;
   	
	
	public ComponentDunk()
	{

	}

	public override void Init()
	{
		base.Init();
		//初始化时间
		
		CGameRoot.Instance.DunkCameraInitAng = MainCamera.transform.eulerAngles;
		// The starting pose is saved on the shared root so the return tween after the hold goes
		// back to it.
		CGameRoot.Instance.DunkCameraInitPos = MainCamera.transform.position;

		iTween.MoveTo(MainCamera.transform.gameObject, CGameRoot.Instance.DunkCameraTarPos, CGameRoot.Instance.InitToTarTime);
		iTween.RotateTo(MainCamera.transform.gameObject, CGameRoot.Instance.DunkCameraTarAng, CGameRoot.Instance.InitToTarTime);
		// Each timer counts down only after the one before it has dropped below zero.
		InitToTarTimer = CGameRoot.Instance.InitToTarTime;
		TarWaitTimer = CGameRoot.Instance.TarWaitTime;
		TarToInitTimer = CGameRoot.Instance.TarToInitTime ;
		
	}

	public void HitRim()
	{
		// Shakes whatever Camera.main is at call time, not the cached MainCamera.
		iTween.ShakePosition(Camera.main.gameObject,CGameRoot.Instance.ShakePos,CGameRoot.Instance.ShakePosTime);
		iTween.ShakeRotation(Camera.main.gameObject,CGameRoot.Instance.ShakeRot,CGameRoot.Instance.ShakeRotTime);
	
	}

	public override bool Update()
	{
		InitToTarTimer -= Time.deltaTime;
		if (InitToTarTimer < 0 )
		{
			// Once the move-in phase ends, the method returns false on every frame.
			if (TarWaitTimer < 0)
			{
				if (TarToInitTimer < 0 )
				{
					return false;
				}
				TarToInitTimer -= Time.deltaTime;
				// ResetFollowCamera runs on the frame this timer first goes negative; later frames
				// return at the check above.
				if (TarToInitTimer < 0 )
				{

					CameraSys.Instance.ResetFollowCamera();
				}
				return false;
			}
			TarWaitTimer -= Time.deltaTime;
			// The frame the hold runs out starts the return tween, once.
			if (TarWaitTimer < 0 )
			{
				iTween.MoveTo(MainCamera.transform.gameObject, CGameRoot.Instance.DunkCameraInitPos, CGameRoot.Instance.TarToInitTime);
				iTween.RotateTo(MainCamera.transform.gameObject, CGameRoot.Instance.DunkCameraInitAng, CGameRoot.Instance.TarToInitTime);
			}
			return false;
		}
		return base.Update();
	}
}
}
