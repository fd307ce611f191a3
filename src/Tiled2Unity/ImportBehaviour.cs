using UnityEngine;

namespace Tiled2Unity
{
	/// <summary>
	/// An edit-mode helper that logs an error every frame if it is left in a scene.
	/// </summary>
	public class ImportBehaviour : MonoBehaviour
	{
		// This class is temporary and used only in Edit Mode
		public string ImportName;

		// Update is called once per frame
		private void Update () 
		{
			Debug.LogErrorFormat("ImportBehaviour {0} left in scene after importing. Check if import was successful and remove this object from scene {1}", ImportName, this.gameObject.name);
		}
	}
}
