using UnityEngine;

namespace Game.Character
{
    public class Player : MonoBehaviour
    {
        public GameObject rootModel;
    }
}
