/*
 * Switches a whole GameObject on or off by quality: setting up a level it is registered under
 * activates it, and uninstalling that level deactivates it again.
 */
using UnityEngine;

namespace Game.GlobalComponent.Quality
{
    [CreateAssetMenu(
        fileName = "Particle Quality Dependence",
        menuName = "Quality Dependence/MyParticle",
        order    = 3
    )]
    public class MyEditedParticleQualityDependence : QualityDependence<GameObject>
    {
        protected override void QualitySetupProcessing(GameObject obj, QualityLvls state)
        {
            obj.SetActive(true);
        }

        protected override void QualityUninstallProcessing(GameObject obj, QualityLvls state)
        {
            obj.SetActive(false);
        }

    }
}
