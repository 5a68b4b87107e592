/*
 * Emits one burst from the ParticleEmitter on its own object.
 */
using UnityEngine;

public class EmitLiceKillingParticle : Singleton<EmitLiceKillingParticle>
{
	public void EmitTheParticles()
	{
		GetComponent<ParticleEmitter>().Emit();
	}
}
