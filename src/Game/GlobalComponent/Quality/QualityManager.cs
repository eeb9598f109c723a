using System;
using UnityEngine;

namespace Game.GlobalComponent.Quality
{
    public class QualityManager : MonoBehaviour, IQualitySetuper<QualityLvls>
    {
        public static QualityManager Instance;
        public static event Action updateQuality;
        public event Action<QualityLvls> OnQualitySetup;
        public event Action<QualityLvls> OnQualityUninstall;

        public static QualityLvls QualityLvl { get; private set; }

        public QualityLvls CurrentQuality
        {
            get { return QualityLvl; }
        }

        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Uninstalls the old level, puts the new one in force, sets it up, then tells updateQuality.
        /// </summary>
        public static void ChangeQuality(QualityLvls lvl, bool applyExpensiveChanges)
        {
            if (Instance != null && Instance.OnQualityUninstall != null)
                Instance.OnQualityUninstall(QualityLvl);
            QualityLvl = lvl;
            QualitySettings.SetQualityLevel((int)lvl, applyExpensiveChanges);
            if (Instance != null && Instance.OnQualitySetup != null)
                Instance.OnQualitySetup(lvl);
            if (updateQuality != null)
                updateQuality();
        }
    }
}
