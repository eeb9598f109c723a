/*
 * While enabled, calls Null_for_skinnedMeshRenderer on targetCloth once at once and then again
 * every timeWait seconds. Disabling the component stops the loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.Items;
using Game.Character;
using Obi;

public class CloakUpdaterManager : MonoBehaviour
{
    public ObiCloth targetCloth;
    public float timeWait = 2f;
    Coroutine refreshRoutine;
    IEnumerator RefreshCloth()
    {
        while (true)
        {
            targetCloth.Null_for_skinnedMeshRenderer();
            // A realtime wait keeps the interval independent of Time.timeScale.
            yield return new WaitForSecondsRealtime(timeWait);
        }
    }
    void OnEnable()
    {
        refreshRoutine = StartCoroutine(RefreshCloth());
    }
    void OnDisable()
    {
        if (refreshRoutine != null)
        {
            StopCoroutine(refreshRoutine);
            refreshRoutine = null;
        }
    }
}
