using UnityEngine;

namespace Game.Items
{
    /// <summary>
    /// The clothes that one model can show, known by their names.
    /// </summary>
    public class StuffHelper : MonoBehaviour
    {
        public GameObject[] Clothes;
    }
}
