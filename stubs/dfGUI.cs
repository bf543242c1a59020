// Stand-in for the dfGUI user-interface plugin: the controls, event args and types the game names.
// It draws nothing; a click goes by control name to the OnClick handlers, as dfGUI's input would.
using System;
using UnityEngine;

public class dfControl : MonoBehaviour
{
	bool visible = true, enabledState = true;
	public bool IsInteractive = true;
	public bool IsVisible { get { return visible; } set { Engine.Set(ref visible, value, name + (value ? " shown" : " hidden")); } }
	public bool IsEnabled { get { return enabledState; } set { Engine.Set(ref enabledState, value, name + (value ? " enabled" : " disabled")); } }

	// Host side: a click reaches a control only while it and its parent controls are visible and enabled;
	// it goes to OnClick on the control's GameObject and on its parents. False when none can take it.
	public static bool Click(string name)
	{
		foreach (GameObject g in Engine.objects.ToArray())
		{
			dfControl control = g.GetComponent<dfControl>();
			if (control == null || g.name != name || !g.activeInHierarchy || !control.Reachable()) continue;
			for (Transform t = g.transform; t != null; t = t.parent)
				foreach (Component c in t.gameObject.components.ToArray()) Engine.Call(c, "OnClick", control, new dfMouseEventArgs());
			return true;
		}
		return false;
	}

	bool Reachable()
	{
		for (Transform t = transform; t != null; t = t.parent)
		{
			dfControl c = t.gameObject.GetComponent<dfControl>();
			if (c != null && !(c.visible && c.enabledState)) return false;
		}
		return true;
	}
}

public class dfPanel : dfControl { }

public class dfButton : dfControl { }

public class dfTextureSprite : dfControl { }

public class dfLabel : dfControl
{
	string text = "";
	public string Text { get { return text; } set { Engine.Set(ref text, value, name + ": " + value); } }
}

public class dfTweenPlayableBase : MonoBehaviour
{
	public void Play() { Engine.Log(name + " tween played"); }
}

public class dfTweenFloat : dfTweenPlayableBase { }

public class dfEventCategoryAttribute : Attribute
{
	public dfEventCategoryAttribute(string category) { }
}

public class dfMouseEventArgs { }
public class dfTouchEventArgs { }
public class dfKeyEventArgs { }
public class dfFocusEventArgs { }
public class dfDragEventArgs { }
public class dfRenderData { }
public class dfTouchInfo { }
public class dfList<T> { }
