/*
 * Holds, for each quality level, a list of dependence assets to run on this GameObject, and runs
 * them as the quality setter announces that levels are set up or uninstalled. At start it applies
 * the current level once and then subscribes to both events, unsubscribing on destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
namespace Game.GlobalComponent.Quality
{
    public class QualityDependentObject : SerializedMonoBehaviour
    {
        private IQualitySetuper<QualityLvls> QualitySetuper;

        [SerializeField]
        Dictionary<QualityLvls, List<IQualityDependence<QualityLvls>>> dependences =
        new Dictionary<QualityLvls, List<IQualityDependence<QualityLvls>>>();

        protected virtual void Start()
        {
            // The global manager is taken only when no setter is assigned, and its current level
            // is applied at once, so the object matches the active quality before any later change
            // event arrives.
            if (QualitySetuper == null)
            {
                QualitySetuper = QualityManager.Instance;
                OnQualitySetup(QualitySetuper.CurrentQuality);
            }

            if (QualitySetuper != null)
            {
                QualitySetuper.OnQualitySetup += OnQualitySetup;
                QualitySetuper.OnQualityUninstall += OnQualityUninstall;
            }
        }

        protected virtual void OnDestroy()
        {
            if (QualitySetuper != null)
            {
                QualitySetuper.OnQualitySetup -= OnQualitySetup;
                QualitySetuper.OnQualityUninstall -= OnQualityUninstall;
            }
        }

        private void OnQualitySetup(QualityLvls state)
        {
            // A level with no entry in the dictionary does nothing. Each dependence listed for it
            // gets this GameObject, which the base class narrows to the type it needs.
            if (dependences.ContainsKey(state))
            {
                foreach (var dependence in dependences[state])
                    dependence.QualitySetupProcessing(this.gameObject, state);
            }
        }

        private void OnQualityUninstall(QualityLvls state)
        {
            if (dependences.ContainsKey(state))
            {
                foreach (var dependence in dependences[state])
                    dependence.QualityUninstallProcessing(this.gameObject, state);
            }
        }

        /// <summary>
        /// Reapplies setup for a level on demand without uninstalling anything first.
        /// </summary>
        public void RunOnQualitySetup(QualityLvls state) {
            OnQualitySetup(state);
        }
    }
}
