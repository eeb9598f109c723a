using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Game.GlobalComponent {
	/// <summary>
	/// The XZ plane as a square grid of sectors; the followed sector and the eight around it are active.
	/// </summary>
	public class SectorManager : MonoBehaviour {
		public static SectorManager Instance;

		public Vector3 origin;
		public float sectorSize = 100f;
		public int sectorsPerSide = 10;
		public Transform target;

		private int currentSector = -1;
		private event Action<int[]> onActivate;
		private event Action<int[]> onDeactivate;

		void Awake ()
		{
			Instance = this;
		}

		void Update ()
		{
			int sector = GetSector (target.position);
			if (sector == currentSector) {
				return;
			}
			List<int> before = ActiveAround (currentSector);
			List<int> now = ActiveAround (sector);
			currentSector = sector;
			if (onDeactivate != null) {
				onDeactivate (before.Except (now).ToArray ());
			}
			if (onActivate != null) {
				onActivate (now.Except (before).ToArray ());
			}
		}

		// -1 off the grid.
		public int GetSector (Vector3 position)
		{
			int x = (int)Math.Floor ((position.x - origin.x) / sectorSize);
			int z = (int)Math.Floor ((position.z - origin.z) / sectorSize);
			if (x < 0 || z < 0 || x >= sectorsPerSide || z >= sectorsPerSide) {
				return -1;
			}
			return z * sectorsPerSide + x;
		}

		public bool IsInActiveSector (Vector3 position)
		{
			return ActiveAround (GetSector (target.position)).Contains (GetSector (position));
		}

		public void AddOnActivateListener (Action<int[]> listener)
		{
			onActivate += listener;
		}

		public void AddOnDeactivateListener (Action<int[]> listener)
		{
			onDeactivate += listener;
		}

		public void RemoveOnActivateListener (Action<int[]> listener)
		{
			onActivate -= listener;
		}

		public void RemoveOnDeactivateListener (Action<int[]> listener)
		{
			onDeactivate -= listener;
		}

		private List<int> ActiveAround (int sector)
		{
			var sectors = new List<int> ();
			if (sector < 0) {
				return sectors;
			}
			int x = sector % sectorsPerSide, z = sector / sectorsPerSide;
			for (int i = Math.Max (z - 1, 0); i <= Math.Min (z + 1, sectorsPerSide - 1); i++) {
				for (int j = Math.Max (x - 1, 0); j <= Math.Min (x + 1, sectorsPerSide - 1); j++) {
					sectors.Add (i * sectorsPerSide + j);
				}
			}
			return sectors;
		}
	}
}
