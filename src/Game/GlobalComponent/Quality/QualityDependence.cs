/*
 * Base asset for per-level quality effects: the public untyped entry points narrow the incoming
 * Unity object to W and forward it to the typed abstract hooks that subclasses implement.
 */
using System;
using UnityEngine;

namespace Game.GlobalComponent.Quality
{
    public abstract class QualityDependence<W> : ScriptableObject, IQualityDependence<QualityLvls>
        where W : class
    {
        public void QualitySetupProcessing(UnityEngine.Object obj, QualityLvls state)
        {
            // An object that already is W goes straight through. When W is a component type and a
            // GameObject arrives, the W found on that GameObject is passed instead, which is null
            // if it has none. Any other object is ignored.
            if (obj is W)
                QualitySetupProcessing(obj as W, state);
            else if (typeof(Component).IsAssignableFrom(typeof(W)) && obj is GameObject)
                QualitySetupProcessing((obj as GameObject).GetComponent<W>(), state);
        }

        public void QualityUninstallProcessing(UnityEngine.Object obj, QualityLvls state)
        {
            if (obj is W)
                QualityUninstallProcessing(obj as W, state);
            else if (typeof(Component).IsAssignableFrom(typeof(W)) && obj is GameObject)
                QualityUninstallProcessing((obj as GameObject).GetComponent<W>(), state);
        }

        protected abstract void QualitySetupProcessing(W obj, QualityLvls state);
        protected abstract void QualityUninstallProcessing(W obj, QualityLvls state);
    }
}
