/*
 * Activates the assigned town GameObject once, when Unity calls Start.
 */
using UnityEngine;

public class ActivateTown : MonoBehaviour {
	public GameObject townForActivation;
	void Start () {
		townForActivation.SetActive (true);
	}
	
}
