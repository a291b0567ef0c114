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

	private void Update()
	{
	}

	public void PlayEffect()
	{
		// Also plays child particle systems.
		this.particleSystem.Play(true);
	}
}
