/*
 * Four seconds after Start, takes a tornado from the pool at this object's position and rotation.
 * It then repeats every 10 seconds by rescheduling itself.
 */
using UnityEngine;
using Game.GlobalComponent;

namespace Game.Character.CharacterController
{
    public class SpawnATornado : MonoBehaviour
    {
        public GameObject tornado;
        GameObject myTornado;
        void Start()
        {
            Invoke("SpawnTornado",4);
        }
        private void SpawnTornado()
        {
            myTornado = PoolManager.Instance.GetFromPool(tornado);
            myTornado.transform.position = gameObject.transform.position;
            myTornado.transform.rotation = gameObject.transform.rotation;
            Invoke("SpawnTornado", 10);
        }
    }
}
