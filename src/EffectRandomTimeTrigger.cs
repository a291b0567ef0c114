public class EffectRandomTimeTrigger : UnityEngine.MonoBehaviour
{
  private float LastTime;
  private UnityEngine.ParticleSystem particleSystem;
	public float fMin = 1f;
	public float fMax = 2f;

	public EffectRandomTimeTrigger()
	{
	}

	private void Start()
	{
		this.particleSystem = ((UnityEngine.Component)this).gameObject.GetComponent<UnityEngine.ParticleSystem>();
		// A random float between fMin and fMax, both inclusive.
		this.LastTime = UnityEngine.Random.Range(this.fMin, this.fMax);
	}

	/// <summary>
	/// LastTime counts down to the next play, which draws a new random wait.
	/// </summary>
	private void Update()
	{
		this.LastTime -= UnityEngine.Time.deltaTime;
		if (this.LastTime <= 0f)
		{
			this.PlayEffect();
			this.LastTime = UnityEngine.Random.Range(this.fMin, this.fMax);
		}
	}

	public void PlayEffect()
	{
		// Also plays child particle systems.
		this.particleSystem.Play(true);
	}
}
