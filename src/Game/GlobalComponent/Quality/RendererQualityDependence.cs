/*
 * Swaps a MeshRenderer's materials for quality changes, from a menu-created asset. Setup puts
 * material_low into every material slot and uninstall puts material_main into every slot, each
 * time by editing the copied sharedMaterials array and assigning it back.
 */
using UnityEngine;

namespace Game.GlobalComponent.Quality
{
	[CreateAssetMenu(fileName = "Renderer Quality Dependence", menuName = "Quality Dependence/Renderer", order = 0)]
	public class RendererQualityDependence : QualityDependence<MeshRenderer>
	{
		public Material material_low;
		public Material material_main;

	    protected override void QualitySetupProcessing(MeshRenderer obj, QualityLvls state)
	    {
			// Editing this copied array changes nothing until it is assigned back to
			// obj.sharedMaterials.
			Material[] materials = obj.sharedMaterials;
			for (int i = 0; i < materials.Length; i++)
	        {
				materials[i] = material_low;
	        }

			obj.sharedMaterials = materials;
		}
		protected override void QualityUninstallProcessing(MeshRenderer obj, QualityLvls state)
		{
			Debug.Log("run instance QualityUninstallProcessing");
			Material[] materials = obj.sharedMaterials;
			for (int i = 0; i < materials.Length; i++)
			{
				// Every slot gets the same material, so a renderer whose slots held different
				// materials before setup ends with material_main in all of them.
				materials[i] = material_main;
			}

			obj.sharedMaterials = materials;
		}
	}
}
