// Stand-in for the Daikon Forge GUI library: the controls keep the state the game's scripts set
// (nothing is drawn; the host's show command prints it), and the types that the library's
// declarations in src/ name are there without members.
using System;
using UnityEngine;

public class dfControl : MonoBehaviour
{
	public bool IsVisible = true;
	public bool IsEnabled = true;
	float opacity = 1;

	/// <summary>From 0, transparent, to 1, opaque.</summary>
	public float Opacity
	{
		get { return opacity; }
		set { opacity = Math.Clamp(value, 0, 1); }
	}

	/// <summary>Draw order among the controls; nothing is drawn here, so it changes nothing that shows.</summary>
	public void SendToBack()
	{
	}
}

public class dfLabel : dfControl
{
	public string Text = "";
}

public class dfPanel : dfControl
{
}

public class dfButton : dfControl
{
}

public class dfSlider : dfControl
{
	public float Value;
}

public class dfTextureSprite : dfControl
{
}

public class dfEventCategoryAttribute : Attribute
{
	public dfEventCategoryAttribute(string category)
	{
	}
}

public class dfList<T>
{
}

public class dfRenderData
{
}

public class dfTouchInfo
{
}

public class dfMouseEventArgs
{
}

public class dfTouchEventArgs
{
}

public class dfKeyEventArgs
{
}

public class dfFocusEventArgs
{
}

public class dfDragEventArgs
{
}

public class dfGestureBase
{
}

public class dfTweenPlayableBase
{
}
