/*
 * Ties a component to one sector, looked up from its position at Start, and calls Activate or
 * Deactivate as that sector turns on or off. It registers with the sector manager at Start, sets
 * its initial state from the manager, and unregisters on destroy.
 */
using UnityEngine;

namespace Game.GlobalComponent {
	public abstract class SectorObserver : MonoBehaviour {
		protected abstract void Activate ();

		protected abstract void Deactivate ();

		private int sectorNumber;

		protected virtual void Start ()
		{
			sectorNumber = SectorManager.Instance.GetSector (transform.position);
			// A negative sector number only logs the object's name; the listeners are still
			// registered.
			if (sectorNumber < 0) {
				Debug.Log ("!!! " + gameObject.name);
			}
			SectorManager.Instance.AddOnActivateListener (ActivateSectorProcessing);
			SectorManager.Instance.AddOnDeactivateListener (DeactivateSectorProcessing);
			if (SectorManager.Instance.IsInActiveSector (transform.position)) {
				Activate ();
			} else {
				Deactivate ();
			}
		}

		protected virtual void OnDestroy ()
		{
			SectorManager.Instance.RemoveOnActivateListener (ActivateSectorProcessing);
			SectorManager.Instance.RemoveOnDeactivateListener (DeactivateSectorProcessing);
		}

		void ActivateSectorProcessing (int[] sectorArray)
		{
			// Only one call is made even if the sector number appears more than once in the array.
			foreach (var item in sectorArray) {
				if (item == sectorNumber) {
					Activate ();
					break;
				}
			}
		}

		void DeactivateSectorProcessing (int[] sectorArray)
		{
			foreach (var item in sectorArray) {
				if (item == sectorNumber) {
					Deactivate ();
					break;
				}
			}
		}
	}
}
