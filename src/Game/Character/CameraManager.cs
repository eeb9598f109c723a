using UnityEngine;

namespace Game.Character
{
    public class CameraManager : MonoBehaviour
    {
        public static CameraManager Instance;
        // The camera that the game is seen through.
        public Camera UnityCamera;

        void Awake()
        {
            Instance = this;
        }
    }
}
