/*
 * Retunes per-layer camera culling distances and toggles sector child showing whenever the quality
 * manager reports a change. Ten seconds after start it reapplies quality setup on every collected
 * quality dependent object and recomputes the culling. Both target lists are gathered once in
 * Start, so objects created later are not touched.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.GlobalComponent.Quality;
using Game.GlobalComponent;
using Game.Character;

public class MyScriptSetLowQuality : MonoBehaviour
{
    List<SectorChilderShowing> listOfSectorChilderShowing = new List<SectorChilderShowing>();
    List<QualityDependentObject> listOfQualityDependentObject = new List<QualityDependentObject>();


    // Start is called before the first frame update
    void Start()
    {
        // Subscribed before the lists are filled. The handler is removed in OnDestroy so a
        // destroyed instance is not called.
        QualityManager.updateQuality += UpdateCulling;
        SectorChilderShowing[] arrOfSectorChilderShowing = FindObjectsOfType<SectorChilderShowing>();
        foreach(SectorChilderShowing SectorChilderShowingElement in arrOfSectorChilderShowing)
        {
            listOfSectorChilderShowing.Add(SectorChilderShowingElement);
        }
        QualityDependentObject[] arrOfqualityDependentObject = FindObjectsOfType<QualityDependentObject>();
        foreach (QualityDependentObject QualityDependentObjectElement in arrOfqualityDependentObject)
        {
            listOfQualityDependentObject.Add(QualityDependentObjectElement);
        }
        // Unity's Invoke finds the method by this name string, so renaming ResetQuality silently
        // stops the delayed call.
        Invoke("ResetQuality", 10f);

    }

    private void OnDestroy()
    {
        QualityManager.updateQuality -= UpdateCulling;
    }

    private void ActivateDeactivatelistOfSectorChilderShowing(bool activate)
    {
        foreach (SectorChilderShowing SectorChilderShowingElement in listOfSectorChilderShowing)
        {
            SectorChilderShowingElement.enabled = activate;
        }
    } 
    
    private void RunQualityDependObjectProcessingFunction()
    {
        foreach (QualityDependentObject qualityDependentObject in listOfQualityDependentObject)
        {
            qualityDependentObject.RunOnQualitySetup(QualityManager.QualityLvl);
        }
    }

    private void UpdateCulling()
    {
        // A fresh array of 32 entries, one per layer as Unity's layerCullDistances expects. Every
        // entry left at zero makes that layer use the camera's far clip plane.
        float[] distances = new float[32];

        // The level checks are independent. A level matching none of them, such as Low, leaves all
        // distances at zero and does not change sector showing. For example, Ultra sets layers 0
        // and 14 to zero, so those layers cull only at the far plane.
        if (QualityManager.QualityLvl == QualityLvls.VeryLow)
        {
            distances[12] = 50;
            distances[15] = 50;
            distances[19] = 50;
            distances[20] = 30;
            distances[0]  = 50;
            distances[27] = 50;
            ActivateDeactivatelistOfSectorChilderShowing(false);
        }

        if (QualityManager.QualityLvl == QualityLvls.Ultra)
        {
            distances[12] = 200;
            distances[27] = 300;
            distances[14] = 0;
            distances[15] = 300;
            distances[0]  = 0;
            distances[19] = 200;
            distances[20] = 200;
            ActivateDeactivatelistOfSectorChilderShowing(true);
        }

        if (QualityManager.QualityLvl == QualityLvls.High)
        {
            distances[12] = 100;
            distances[19] = 150;
            distances[20] = 150;
            distances[0]  = 150;
            distances[15] = 150;
            distances[27] = 150;
            distances[14] = 350;
            ActivateDeactivatelistOfSectorChilderShowing(false);
        }

        if (QualityManager.QualityLvl == QualityLvls.Mid)
        {
            distances[12] = 100;
            distances[15] = 0;
            distances[19] = 0;
            distances[20] = 0;
            distances[0]  = 0;
            distances[27] = 0;
            ActivateDeactivatelistOfSectorChilderShowing(false);
        }

        // The whole array is assigned back, because Unity applies layer cull distances only when
        // the property is set.
        CameraManager.Instance.UnityCamera.layerCullDistances = distances;
    }

    private void SetLowQuality()
    {
        if (QualityManager.QualityLvl == QualityLvls.VeryLow)
            QualityManager.ChangeQuality(QualityLvls.Low, true);
    }

    private void ResetQuality()
    {
            // Reapplies the current level's setup dependences on the collected objects, then
            // recomputes culling and sector showing.
            RunQualityDependObjectProcessingFunction();
            UpdateCulling();
    }
}
