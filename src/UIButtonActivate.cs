using UnityEngine;

/// <summary>
/// Very simple script that activates the specified target when it gets activated
/// itself. Can be used to show or hide something, for example.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	/// <summary>
	/// Target that will be activated or deactivated.
	/// </summary>

	public GameObject target;

	/// <summary>
	/// Whether the target will be set to active or inactive.
	/// </summary>

	public bool state = true;

	/// <summary>
	/// Activate or deactivate the target object.
	/// </summary>

	void OnClick () { if (target != null) NGUITools.SetActive(target, state); }
}
