// Stand-in for Odin Inspector's SerializedMonoBehaviour: Odin's serializer has nothing to do where a scene is built in code.
using UnityEngine;

namespace Sirenix.OdinInspector
{
	public class SerializedMonoBehaviour : MonoBehaviour
	{
	}
}
