// Stand-in for NGUI, the UI kit the scripts are written against: widgets keep their state (text, sprite,
// colour, size, slider value) and buttons pass clicks on; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback callback;

	public EventDelegate(Callback call)
	{
		callback = call;
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray())
			d.callback();
	}
}

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;

	public Vector2 localSize
	{
		get { return new Vector2(width, height); }
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	/// <summary>The sprite of that name; null when the atlas has none.</summary>
	public UISpriteData GetSprite(string name)
	{
		return spriteList.Find(s => s.name == name);
	}
}

public class UISprite : UIWidget
{
	public string spriteName;
	public UIAtlas atlas;
	public float fillAmount = 1f;
}

public class UISlider : MonoBehaviour
{
	[SerializeField] float mValue = 1f;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	/// <summary>Clamped to 0..1; a change runs onChange, as a drag does.</summary>
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == mValue)
				return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}

	public float sliderValue
	{
		get { return value; }
		set { this.value = value; }
	}
}

public class UIButton : MonoBehaviour
{
	public static UIButton current;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		current = this;
		EventDelegate.Execute(onClick);
		current = null;
	}
}

public class UITweener : MonoBehaviour
{
	public void ResetToBeginning() { }

	public void Play(bool forward = true)
	{
		enabled = true;
	}

	public void PlayForward()
	{
		Play(true);
	}
}

public class TweenAlpha : UITweener { }

public class TweenPosition : UITweener { }

public class TweenScale : UITweener { }
