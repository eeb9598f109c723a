/*
 * Plays shot tracer particles: Awake caches the emitters under both tracer objects and sets
 * Instance, then Emit places and aims this object before firing one set.
 */
using UnityEngine;

namespace Game.Weapons
{
public class TraceSFX : MonoBehaviour 
{
    ParticleEmitter[] emmiters;
    ParticleEmitter[] laserEmmiters;
    
    public static TraceSFX Instance;

    public GameObject laserTracer;
    public GameObject tracerGun;

    protected void Awake()
    {
        emmiters = tracerGun.GetComponentsInChildren<ParticleEmitter>();
        laserEmmiters = laserTracer.GetComponentsInChildren<EllipsoidParticleEmitter>();
        // Instance refers to the last TraceSFX to run Awake.
        Instance = this;
    }
    
    public void Emit(Vector3 pos, Vector3 direction, bool blaster)
    {
        transform.position = pos;
        transform.forward = direction;
        // True fires the laser emitters, false the gun emitters.
        if(blaster)
        {
            foreach (var emmiter in laserEmmiters)
            {
                Debug.Log("pew pew");
                emmiter.Emit();
            }
        }
        else
        {
            foreach (var emmiter in emmiters)
            {
                emmiter.Emit();
            }
        }
    }
}
}
