// A small working replacement for the NGUI UI kit, a paid asset that no registry serves: the widgets and
// tweens that the menu scripts call, written from their callers. A tween plays over `duration` seconds of
// game time, ends exactly on its end value, and then sends `callWhenFinished` to `eventReceiver`.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1;
}

public class UISprite : UIWidget
{
	public float fillAmount = 1;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
}

public class UISlider : MonoBehaviour
{
	public float value = 1;
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 0.5f;
	/// <summary>0 at from, 1 at to; the scene sets it for a tween that starts at its end.</summary>
	public float factor;
	public GameObject eventReceiver;
	public string callWhenFinished;
	/// <summary>1 while playing forward, -1 while playing back, 0 when stopped.</summary>
	public int direction { get; private set; }

	public void PlayForward() { direction = 1; }
	public void PlayReverse() { direction = -1; }

	void Update()
	{
		if (direction == 0)
			return;
		factor = Mathf.Clamp01(factor + direction * Time.deltaTime / duration);
		bool done = factor == (direction > 0 ? 1 : 0);
		Apply(factor);
		if (done)
		{
			direction = 0;
			if (eventReceiver && callWhenFinished != null)
				eventReceiver.SendMessage(callWhenFinished);
		}
	}

	protected static T Pick<T>(float f, T from, T to, T between) { return f <= 0 ? from : f >= 1 ? to : between; }
	protected abstract void Apply(float f);
}

/// <summary>Fades the widget or panel on its own object.</summary>
public class TweenAlpha : UITweener
{
	public float from, to = 1;

	protected override void Apply(float f)
	{
		float a = Pick(f, from, to, Mathf.Lerp(from, to, f));
		UIWidget widget = GetComponent<UIWidget>();
		UIPanel panel = GetComponent<UIPanel>();
		if (widget)
			widget.alpha = a;
		if (panel)
			panel.alpha = a;
	}
}

/// <summary>Moves its object's local position.</summary>
public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Apply(float f) { transform.localPosition = Pick(f, from, to, Vector3.Lerp(from, to, f)); }
}

/// <summary>Turns its object's local rotation, in degrees.</summary>
public class TweenRotation : UITweener
{
	public Vector3 from, to;
	protected override void Apply(float f) { transform.localEulerAngles = Pick(f, from, to, Vector3.Lerp(from, to, f)); }
}
