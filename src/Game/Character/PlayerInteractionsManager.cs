using UnityEngine;
using UnityEngine.Events;

namespace Game.Character
{
    public class PlayerInteractionsManager : MonoBehaviour
    {
        public static PlayerInteractionsManager Instance;
        public Player Player;
        // True while the player sits on a moto; sitInMotoEvent is raised when he sits on one.
        public bool sinInMoto;
        public UnityEvent sitInMotoEvent = new UnityEvent();

        void Awake()
        {
            Instance = this;
        }
    }
}
