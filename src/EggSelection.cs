using UnityEngine;

/// <summary>
/// An egg of the home scene; CheckAllScriptGone and ResetEggs look its instances up.
/// </summary>
public class EggSelection : MonoBehaviour {
}
