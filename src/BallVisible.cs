/// <summary>
/// Keeps state for a screen-edge marker found under TipsRoot/BallVisibleControl. Start records the
/// screen rectangle, the main camera and the UI pixel adjustment, then Init locates the marker and
/// its Back sprite. CalculateRotate turns screenPos into an angle in m_frotate when that position
/// lies on the inset border. setBallPos looks up a Lua function on first use and caches it.
/// </summary>
public class BallVisible : UnityEngine.MonoBehaviour
{
	private const string cStrTeamName = "prompt_blue_background";
	private const string cStrEnemyName = "prompt_red_background";
	private UnityEngine.Rect screenRect;
	private UnityEngine.Camera targetCamera;
	private UnityEngine.Vector3 screenPos = UnityEngine.Vector3.zero;
	private float m_fSheepWidth = 40f;
	private float m_fAdjustment = 1f;
	private bool mActive = true;
	private bool mLastActive = true;
	private float m_frotate;
	private UnityEngine.Transform mBallTag;
	private UISprite mBallSprite;
	private SLua.LuaFunction _setBallPos;

	public BallVisible()
	{
	}

	public SLua.LuaFunction setBallPos
	{
		get
		{
			if ((SLua.LuaVar)this._setBallPos == (SLua.LuaVar)null)
			{
				this._setBallPos = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.SetInvisibleBallPos");
			}
			return this._setBallPos;
		}
	}

	private void Start()
	{
		this.screenRect = new UnityEngine.Rect(0.0f, 0.0f, (float)UnityEngine.Screen.width, (float)UnityEngine.Screen.height);
		this.targetCamera = UnityEngine.Camera.main;
		this.m_fAdjustment = CGameRoot.UIRoot.pixelSizeAdjustment;
		this.Init();
	}

	private void CalculateRotate()
	{
		// An angle is set only when screenPos lies exactly on the border inset by m_fSheepWidth,
		// and the left and right edges are checked before the top and bottom. On a 1280x720
		// screen: x=40, y=360 gives 67.5; x=1240, y=360 gives 270; y=40, x=640 gives 180; y=680,
		// x=640 gives 360. Anywhere else, m_frotate keeps its last value.
		if (this.screenPos.x == this.m_fSheepWidth || this.screenPos.x == ((float)UnityEngine.Screen.width - this.m_fSheepWidth))
		{
			if (this.screenPos.x == this.m_fSheepWidth)
				this.m_frotate = 135f - 135f * this.screenPos.y / (float)UnityEngine.Screen.height;
			else
				this.m_frotate = 225f + this.screenPos.y / (float)UnityEngine.Screen.height * 90f;
		}
		else
		{
			if (this.screenPos.y != this.m_fSheepWidth && this.screenPos.y != ((float)UnityEngine.Screen.height - this.m_fSheepWidth))
				return;
			if (this.screenPos.y == this.m_fSheepWidth)
				this.m_frotate = 135f + this.screenPos.x / (float)UnityEngine.Screen.width * 90f;
			else
				this.m_frotate = 405f - this.screenPos.x / (float)UnityEngine.Screen.width * 90f;
		}
	}

	private void Init()
	{
		// Init does nothing once the marker is found. If TipsRoot is not found, both fields stay
		// null and a later call can try again. A found TipsRoot must contain BallVisibleControl
		// with a Back child, or these lookups throw.
		if (!((UnityEngine.Object)this.mBallTag == (UnityEngine.Object)null))
			return;

		UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("TipsRoot");
		if (!((UnityEngine.Object)gameObject != (UnityEngine.Object)null))
			return;

		this.mBallTag = gameObject.transform.FindChild("BallVisibleControl");
		this.mBallSprite = this.mBallTag.FindChild("Back").GetComponent<UISprite>();
	}

	private void Update()
	{
	}
}
