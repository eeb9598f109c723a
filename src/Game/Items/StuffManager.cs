using System;
using UnityEngine;
using UnityEngine.Events;

namespace Game.Items
{
    public class StuffManager : MonoBehaviour
    {
        public static StuffManager Instance;
        // The names of the clothes that the player wears.
        public string[] WornClothes = new string[0];
        public UnityEvent changeCloakOnMoto = new UnityEvent();

        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Dresses the model as the player is dressed: the worn clothes shown, the others hidden.
        /// </summary>
        public void UpdateClothes(StuffHelper stuffHelper)
        {
            foreach (GameObject cloth in stuffHelper.Clothes)
            {
                cloth.SetActive(Array.IndexOf(WornClothes, cloth.name) >= 0);
            }
        }
    }
}
