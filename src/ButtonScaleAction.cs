/// <summary>
/// Plays a short pop scale on a target transform, driven by (time, scale) keys. The scale jumps
/// from 0.8 up to 1.1 and settles at 1 within 0.3 seconds, stepping from key to key rather than
/// blending. OnPress arms a run and Update drives it.
/// </summary>
public class ButtonScaleAction : UnityEngine.MonoBehaviour
{
  private bool IsOver = true;
  public UnityEngine.Transform target;
  private bool IsStart;
  private float current_time;
  private int current_Index;
  private System.Collections.Generic.List<UnityEngine.Vector2> sclae_list;
  
	public ButtonScaleAction()
	{
	    this.sclae_list = new System.Collections.Generic.List<UnityEngine.Vector2>();
    }

	private void Start()
	{
		this.sclae_list.Clear();
		this.sclae_list.Add(new UnityEngine.Vector2(0.0f, 0.8f));
		this.sclae_list.Add(new UnityEngine.Vector2(0.025f, 0.875f));
		this.sclae_list.Add(new UnityEngine.Vector2(0.05f, 0.95f));
		this.sclae_list.Add(new UnityEngine.Vector2(0.075f, 1.025f));
		this.sclae_list.Add(new UnityEngine.Vector2(0.1f, 1.1f));
		this.sclae_list.Add(new UnityEngine.Vector2(0.15f, 1.025f));
		this.sclae_list.Add(new UnityEngine.Vector2(0.2f, 0.95f));
		this.sclae_list.Add(new UnityEngine.Vector2(0.25f, 0.975f));
		this.sclae_list.Add(new UnityEngine.Vector2(0.3f, 1f));
		if (!((UnityEngine.Object)this.target == (UnityEngine.Object)null))
			return;

		this.target = this.transform;
	}

	private void OnPress()
	{
		// Each call flips IsStart, and Update animates only while IsStart is false, so a run plays
		// after an even number of calls. A new run starts only once the previous one is over.
		this.IsStart = !this.IsStart;
		if (!this.IsOver)
			return;

		this.IsOver = false;
		this.current_Index = 0;
	}

	private void Update()
	{
		if (this.IsStart || (UnityEngine.Object)this.target == (UnityEngine.Object)null || (this.IsOver || this.sclae_list.Count <= 0))
			return;

		this.current_time += UnityEngine.Time.deltaTime;
		if (this.current_time >= this.sclae_list[this.sclae_list.Count - 1].x)
		{
			this.current_time = 0.0f;
			this.IsOver = true;
			this.current_Index = 0;
		}
		else
		{
			// The index moves by at most one key per frame, so during long frames the shown scale
			// lags behind the clock.
			if (this.current_time >= this.sclae_list[this.current_Index].x)
				++this.current_Index;
			float y = 0.0f;
			if (this.current_Index < this.sclae_list.Count)
			{
				y = this.sclae_list[this.current_Index].y;
			}
			else
			{
				this.IsOver = true;
				y = 1f;
			}
			this.target.localScale = new UnityEngine.Vector3(y, y, 1f);
		}
	}
}
