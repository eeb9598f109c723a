namespace Game.GlobalComponent.Quality
{
    public interface IQualityDependence<T>
    {
        void QualitySetupProcessing(UnityEngine.Object obj, T state);
        void QualityUninstallProcessing(UnityEngine.Object obj, T state);
    }
}
