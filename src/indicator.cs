using UnityEngine;

/// <summary>
/// The turn indicator. While it holds the brake lights, the vehicle input leaves them lit.
/// </summary>
public class indicator : MonoBehaviour
{
	public static bool handbrakelightControl;
}
