/*
 * Moves the object along its own forward axis every frame, then returns it to the pool after
 * timeOfLife seconds. OnEnable sets up the speed and starts the timer each time a pooled instance
 * is reactivated.
 */
using System.Collections;
using Game.GlobalComponent;
using UnityEngine;

namespace Game.Character.CharacterController {
    public class move_forward_and_destroy : MonoBehaviour {
        public float timeOfLife = 2f;
        public float tornadoSpeed = 4;
        private float initialSpeed;
        void OnEnable () {
            // A speed of zero falls back to 10, so an enabled object always moves.
            if (tornadoSpeed == 0f) {
                tornadoSpeed = 10f;
            }
            this.initialSpeed = tornadoSpeed;

            StartCoroutine (
                ReturnToPoolAfter (timeOfLife)
            );
        }
        void Update () {
            transform.position += transform.forward * Time.deltaTime * tornadoSpeed;
        }

        IEnumerator ReturnToPoolAfter (float waitTime) {
            yield return new WaitForSeconds (waitTime);
            // Restores the speed recorded in OnEnable before the object goes back to the pool.
            this.tornadoSpeed = this.initialSpeed;
            PoolManager.Instance.ReturnToPool (gameObject);
        }
    }
}
