// Stand-in for Prime31.MonoBehaviourGUI, the plug-in's base class for its demo screens; the game's
// StoreKitGUIManager derives from it and adds nothing.
using UnityEngine;

namespace Prime31
{
	public class MonoBehaviourGUI : MonoBehaviour
	{
	}
}
