/*
 * Swaps the renderer material of a particle system to the configured one when a quality level is
 * set up.
 */
using UnityEngine;

namespace Game.GlobalComponent.Quality
{
    [CreateAssetMenu(
        fileName = "Particle Quality Dependence",
        menuName = "Quality Dependence/Particle",
        order    = 1
    )]
    public class ParticleQualityDependence : QualityDependence<ParticleSystem>
    {
        public Material material;
        protected override void QualitySetupProcessing(ParticleSystem obj, QualityLvls state)
        {
            obj.GetComponent<ParticleSystemRenderer>().material = material;
        }

        /// <summary>
        /// Uninstall does nothing, so the material set for a level stays until another level's
        /// setup replaces it.
        /// </summary>
        protected override void QualityUninstallProcessing(ParticleSystem obj, QualityLvls state)
        {
        }
    }
}
