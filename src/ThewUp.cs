/*
 * Throws upward anything except the player that enters this trigger. OnTriggerEnter converts a
 * pseudo-dynamic object that has no Rigidbody through ReplaceOnDynamic and sets threwUpAPDO, then
 * passes the contact point to ThrewUp. ThrewUp sends humanoid NPCs into ragdoll with an upward
 * push. Other bodies get force and torque according to their names, and RotateObject then orbits
 * them around this object's position in timed steps.
 */
using System.Collections;
using Game.Character;
using Game.Character.CharacterController;
using Game.Character.WorldInteraction;
using Game.Enemy;
using Game.GlobalComponent;
using UnityEngine;

public class ThewUp : MonoBehaviour
{
    private bool threwUpAPDO;
    // use this to manipulate the force of the actor
    public float addingForce = 5f;

    private void OnTriggerEnter (Collider other) {
        GameObject collider = other.gameObject;
        if (collider.tag.Equals ("Player")) {
            return;
        }

        Rigidbody   rigidbody = collider.GetComponent<Rigidbody> ();
        PseudoDynamicObject pdo = collider.GetComponent<PseudoDynamicObject> ();

        // Finding a pseudo-dynamic object sets the flag that later lets unnamed rigidbodies be
        // launched.
        if (pdo != null) {
            threwUpAPDO = true;
            if (rigidbody == null) {
                pdo.ReplaceOnDynamic ();
                // The point on the collider's bounds nearest this object is used as the hit
                // position.
                ThrewUp (other, collider.GetComponent<Collider> ().ClosestPointOnBounds (this.transform.position));
            } else {
                //PseudoDynamic and rigidbody
                ThrewUp (other, collider.GetComponent<Collider> ().ClosestPointOnBounds (this.transform.position));
            }
        } else {
            ThrewUp (other, collider.GetComponent<Collider> ().ClosestPointOnBounds (this.transform.position));
        }
    }

    private void ThrewUp (Collider other, Vector3 hitPosition) {
        GameObject otherGameObject = other.gameObject;
        // Para enemigos y NPCs humanoids
        HumanoidStatusNPC humanoidStatus = otherGameObject.GetComponentInParent<HumanoidStatusNPC> ();
        // Humanoids take the hit and ragdoll with an upward impulse, then skip the rigidbody
        // handling below.
        if (humanoidStatus != null) {
            // Recibe el daño
            humanoidStatus.OnHit (DamageType.MeleeHit, PlayerInteractionsManager.Instance.Player, 111, hitPosition, Vector3.up * addingForce);

            // Saca al NPC de la animación y lo desactiva para que aplique físicas
            humanoidStatus.ReplaceOnRagdoll (true, Vector3.up * addingForce);
            return;
        }

        // Searching the parents lets a limb collider resolve to a Rigidbody on itself or an
        // ancestor.
        Rigidbody hitRb = other.gameObject.GetComponentInParent<Rigidbody> (); //This is necessary for ragdoll bodies.
        if (hitRb == null) {
            return;
        }

        GameObject hitRbGameObject = hitRb.gameObject;
        if (hitRb != null && humanoidStatus == null) //monsters
        {
            //if hitted ragdoll
            if (hitRbGameObject.name.Equals ("Hips")) {
                StartCoroutine (RotateObject (hitRb, gameObject, Vector3.up, 5f, .1f));
                return;
            }

            if (otherGameObject.name.Equals ("Collider")) {
                //if collider
                hitRb.AddForce (Vector3.up * this.addingForce * hitRb.mass * 200f);
                hitRb.AddTorque (hitRbGameObject.transform.right * 800, ForceMode.VelocityChange);
                StartCoroutine (RotateObject (hitRb, gameObject, Vector3.up, 5f, .01f));
            } else {
                // Other bodies are launched, more weakly, only after some pseudo-dynamic object
                // has set the flag.
                if (threwUpAPDO) {
                    hitRb.AddForce (Vector3.up * this.addingForce * hitRb.mass * 50f);
                    hitRb.AddTorque (hitRbGameObject.transform.right * 100, ForceMode.VelocityChange);
                    StartCoroutine (RotateObject (hitRb, gameObject, Vector3.up, 5f, .01f));
                }
            }
        }
    }

    public void rotateRigidBodyAroundPointBy (Rigidbody rb, Vector3 origin, Vector3 axis, float angle) {
        // Rotates the body's offset from origin by angle degrees about axis and applies the same
        // turn to its orientation.
        Quaternion q = Quaternion.AngleAxis (angle, axis);
        rb.MovePosition (q * (rb.transform.position - origin) + origin);
        rb.MoveRotation (rb.transform.rotation * q);
    }

    IEnumerator RotateObject (
        Rigidbody rb,
        GameObject originGameObject,
        Vector3 axis,
        float angle,
        float waitTime
    ) {
        // Twenty steps of the callers' 5 degrees make a 100-degree orbit; each step waits at least
        // waitTime.
        for (int i = 0; i < 20; i++) {
            rotateRigidBodyAroundPointBy (rb, originGameObject.transform.position, axis, angle);
            yield return new WaitForSeconds (waitTime);
        }
    }
}
