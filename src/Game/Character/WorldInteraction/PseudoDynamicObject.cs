using UnityEngine;

namespace Game.Character.WorldInteraction
{
    /// <summary>
    /// A world object that stands still until something moves it.
    /// </summary>
    public class PseudoDynamicObject : MonoBehaviour
    {
        public void ReplaceOnDynamic()
        {
            if (GetComponent<Rigidbody>() == null)
                gameObject.AddComponent<Rigidbody>();
        }
    }
}
