using System;

namespace Game.GlobalComponent.Quality
{
    public interface IQualitySetuper<T>
    {
        T CurrentQuality { get; }
        event Action<T> OnQualitySetup;
        event Action<T> OnQualityUninstall;
    }
}
