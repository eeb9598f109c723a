using UnityEngine;

namespace Game.Character
{
    /// <summary>
    /// The model's parts that are hidden while riding.
    /// </summary>
    public class HideMe : MonoBehaviour
    {
        public GameObject[] Models;
    }
}
