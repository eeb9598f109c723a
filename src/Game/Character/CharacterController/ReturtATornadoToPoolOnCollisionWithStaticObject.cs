/*
 * When a trigger collider on layer 27, 14 or 8 enters, spawns the pooled endingTornado at
 * parentTornado's position and rotation. It then halts parentTornado by setting its
 * move_forward_and_destroy speed to 0. After 1.5 seconds the saved speed is restored and
 * parentTornado goes back to the pool.
 */
using UnityEngine;
using Game.GlobalComponent;


namespace Game.Character.CharacterController
{
    public class ReturtATornadoToPoolOnCollisionWithStaticObject : MonoBehaviour
    {
        public GameObject parentTornado;
        public GameObject endingTornado;
        private float tornadoSpeed;
        private move_forward_and_destroy tornadoMoving;

        private void OnTriggerEnter(Collider other)
        {
            int layer = other.gameObject.layer;
            if (layer == 27 || layer == 14 || layer == 8)
            {
                if (endingTornado != null)
                {
                    // An ending tornado is taken from the pool on every qualifying hit, including
                    // hits during the halt.
                    GameObject endingTornadoFromPool = PoolManager.Instance.GetFromPool(endingTornado);
                    endingTornadoFromPool.transform.position = parentTornado.transform.position;
                    endingTornadoFromPool.transform.rotation = parentTornado.transform.rotation;
                }
                // The IsInvoking check stops a second hit during the halt from overwriting the
                // saved speed with 0.
                if(parentTornado != null && !IsInvoking("ReturTornadoToPool"))
                {
                    tornadoMoving = parentTornado.GetComponent<move_forward_and_destroy>();
                    tornadoSpeed = tornadoMoving.tornadoSpeed;
                    tornadoMoving.tornadoSpeed = 0;
                    Invoke("ReturTornadoToPool", 1.5f);
                }    
            }
        }
        private void ReturTornadoToPool()
        {
            if(tornadoMoving != null)
            {
                // Speed is restored before pooling so the pooled instance does not keep a speed of
                // 0.
                tornadoMoving.tornadoSpeed = tornadoSpeed;
                PoolManager.Instance.ReturnToPool(parentTornado);
            }     
        }
        // Pooled when its life ends during the halt: no second return.
        private void OnDisable()
        {
            CancelInvoke("ReturTornadoToPool");
        }
    }
}
