/*
 * Emits one burst from the ParticleEmitter on its own object.
 */
using UnityEngine;

public class EmitcharacterParticle : Singleton<EmitcharacterParticle>
{
	public void EmitTheParticles()
	{
		GetComponent<ParticleEmitter>().Emit();
	}
}
