/*
 * Emits one burst from the ParticleEmitter on its own object.
 */
using UnityEngine;

public class EmitShineParticles : Singleton<EmitShineParticles>
{
	public void EmitTheParticles()
	{
		GetComponent<ParticleEmitter>().Emit();
	}
}
