using UnityEngine;

/// <summary>
/// The on-screen steering wheel. NGUI sends OnPress and OnDrag to it; input is its turn from -1
/// (full left) to 1 (full right), and it springs back to 0 when released.
/// </summary>
public class SteeringWheel : MonoBehaviour
{
	public float input;
	[Tooltip("Drag in pixels for a full turn.")]
	public float fullTurnDrag = 200f;

	void OnDrag(Vector2 delta)
	{
		input = Mathf.Clamp(input + delta.x / fullTurnDrag, -1, 1);
	}

	void OnPress(bool isPressed)
	{
		if (!isPressed) input = 0;
	}
}
