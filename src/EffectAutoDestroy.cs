/// <summary>
/// Hands its effect object to EffectSys.DestroyEffect once none of its child particle systems is
/// playing. SetDestroy sets bDestroy, which holds the object back, and SetActive clears it again.
/// </summary>
public class EffectAutoDestroy : UnityEngine.MonoBehaviour
{
	private UnityEngine.ParticleSystem[] particlesys;
	private bool bLoop;
	private bool bDestroy;

	public EffectAutoDestroy()
	{
	}

	private bool IsPlay()
	{
		bool bAnyPlaying = false;
		if (this.particlesys != null && this.particlesys.Length >= 1)
		{
			for (int index = 0; index < this.particlesys.Length; ++index)
				bAnyPlaying |= this.particlesys[index].isPlaying;
		}
		return bAnyPlaying;
	}

	private void Awake()
	{
		this.particlesys = ((UnityEngine.Component)this).gameObject.GetComponentsInChildren<UnityEngine.ParticleSystem>();
		if (this.particlesys != null && this.particlesys.Length >= 1)
		{
			for (int index = 0; index < this.particlesys.Length; ++index)
				this.bLoop |= this.particlesys[index].loop;
		}
		this.bDestroy = false;
	}

	private void Update()
	{
		// With no particle systems, IsPlay is false, so the object is handed over on its first
		// Update unless it is held. The check repeats every frame while nothing plays.
		if (this.IsPlay() || this.bDestroy)
			return;
		this.Destroy();
	}

	public void SetDestroy()
	{
		this.bDestroy = true;
	}

	public void SetActive()
	{
		this.bDestroy = false;
	}

	private void Destroy()
	{
		EffectSys.Instance.DestroyEffect(((UnityEngine.Component)this).gameObject, false);
	}
}
