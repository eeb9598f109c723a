/*
 * Shows or hides every direct child object as the object's sector is activated or deactivated,
 * keeping a cached child list that is rebuilt whenever the children change.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.GlobalComponent {
	public class SectorChilderShowing : SectorObserver {
		private List<GameObject> childer = new List<GameObject> ();

		protected override void Start ()
		{
			// The child list is filled before base.Start, because base.Start immediately calls
			// Activate or Deactivate on it.
			OnTransformChildrenChanged ();
			base.Start ();
		}

		protected override void Activate ()
		{
			// While this component is disabled, the children keep whatever active state they
			// already have.
			if (this.enabled) {
				foreach (var item in childer) {
					item.SetActive (true);
				}
			}
		}

		protected override void Deactivate ()
		{
			if (this.enabled) {
				foreach (var item in childer) {
					item.SetActive (false);
				}
			}
		}

		void OnTransformChildrenChanged ()
		{
			childer.Clear ();
			for (int i = 0, imax = transform.childCount; i < imax; i++) {
				childer.Add (transform.GetChild (i).gameObject);
			}
		}
	}
}
