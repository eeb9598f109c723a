// Stand-in for Unity's Material, known by its name.
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
