using Game.Character;
using Game.Character.CharacterController;
using UnityEngine;

namespace Game.Enemy
{
    public class HumanoidStatusNPC : MonoBehaviour
    {
        public float Health = 100f;

        public void OnHit(DamageType damageType, Player owner, float damage, Vector3 hitPosition, Vector3 force)
        {
            Health -= damage;
        }

        /// <summary>
        /// The ragdoll's bodies stop being kinematic, and are given the force when addForce is set.
        /// </summary>
        public void ReplaceOnRagdoll(bool addForce, Vector3 force)
        {
            foreach (Rigidbody body in gameObject.GetComponentsInChildren<Rigidbody>())
            {
                body.isKinematic = false;
                if (addForce)
                    body.AddForce(force, ForceMode.Impulse);
            }
        }
    }
}
