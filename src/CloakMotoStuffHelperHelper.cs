/*
 * Shows the cloak model when sitInMotoEvent or changeCloakOnMoto fires. Start refreshes clothes
 * through StuffManager, hides the cloak, subscribes ActivateTheClosk to both events and caches the
 * Models array of the player's HideMe. ActivateTheClosk hides those cached models while sinInMoto
 * is true.
 */
using UnityEngine;
using Game.Character;
using Game.Items;

public class CloakMotoStuffHelperHelper : MonoBehaviour
{
    StuffHelper curretSuffHelper;
    public GameObject cloak;
    GameObject[] cloaks;

    void Start()
    {
        curretSuffHelper = gameObject.GetComponent<StuffHelper>();
        StuffManager.Instance.UpdateClothes(curretSuffHelper);
        cloak.SetActive(false);
        PlayerInteractionsManager.Instance.sitInMotoEvent.AddListener(ActivateTheClosk);
        StuffManager.Instance.changeCloakOnMoto.AddListener(ActivateTheClosk);
        cloaks = PlayerInteractionsManager.Instance.Player.rootModel.GetComponent<HideMe>().Models;
    }

    void OnEnable()
    {
        cloak.SetActive(false);
    }

    void OnDisable()
    {
        // Cloth is re-enabled here so that a VeryLow-quality disable made in ActivateTheClosk does
        // not carry into the next activation.
        cloak.GetComponent<Cloth>().enabled = true;
        cloak.SetActive(false);
    }

    void OnDestroy()
    {
        PlayerInteractionsManager.Instance.sitInMotoEvent.RemoveListener(ActivateTheClosk);
        StuffManager.Instance.changeCloakOnMoto.RemoveListener(ActivateTheClosk);
    }

    void ActivateTheClosk()
    {
        if(PlayerInteractionsManager.Instance.sinInMoto)
        {
            foreach (GameObject a in cloaks)
            {
                a.SetActive(false);
            }
        }
        StuffManager.Instance.UpdateClothes(curretSuffHelper);
        cloak.SetActive(true);
        // On VeryLow quality the cloak is still shown, but without Cloth simulation.
        if(Game.GlobalComponent.Quality.QualityManager.QualityLvl == Game.GlobalComponent.Quality.QualityLvls.VeryLow)
        {
            cloak.GetComponent<Cloth>().enabled = false;
        }
    }
}
