// Stand-in for the NGUI interface kit (global namespace): the widgets and tweens that the game's
// scripts call. Every widget is a MonoBehaviour, so `enabled` shows or hides it.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1);
}

public class UISlider : MonoBehaviour { }

// Play(true) runs from -> to over duration seconds, Play(false) runs back from to -> from.
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1;
    float factor;
    bool forward;

    public void Play(bool forward)
    {
        this.forward = forward;
        factor = forward ? 0 : 1;
        enabled = true;
        Sample(factor);
    }

    protected void Update()
    {
        factor += (forward ? 1 : -1) * Time.deltaTime / duration;
        if (factor >= 1 || factor <= 0)
        {
            factor = forward ? 1 : 0;
            enabled = false;
        }
        Sample(factor);
    }

    protected abstract void Sample(float factor);
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float factor) { transform.localRotation = Quaternion.Euler(from + (to - from) * factor); }
}

public class TweenScale : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float factor) { transform.localScale = from + (to - from) * factor; }
}
