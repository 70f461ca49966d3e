// Stand-in for NGUI's widgets: plain components that hold what the scripts set and read.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
}

public class UIPanel : MonoBehaviour
{
	public Vector3 clipOffset;
}
