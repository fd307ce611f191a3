/*
 * Declares no members, so it adds no data or behaviour of its own.
 */
using UnityEngine;

namespace Tiled2Unity
{
	public class SortingLayerExposed: MonoBehaviour
	{
	}
} // namespace Tiled2Unity
