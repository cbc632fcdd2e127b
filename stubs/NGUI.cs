// Stand-in for the few NGUI widgets and tweens that the scripts use: labels, sprites, a slider,
// buttons, and the position and field-of-view tweens. Nothing is drawn; the host prints their state.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
    float fill = 1f;

    // Clamped to 0..1, as NGUI does.
    public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public class UIButtonColor : MonoBehaviour
{
    // True while the button is held.
    public bool pressWhat;

    // Sent when the player presses the button (true) and lets it go (false).
    public void OnPress(bool isPressed)
    {
        pressWhat = isPressed;
    }
}

public class UIButton : UIButtonColor
{
    string normal;

    // Also shows the sprite on the button's own UISprite.
    public string normalSprite
    {
        get { return normal; }
        set
        {
            normal = value;
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.spriteName = value;
            }
        }
    }
}

// Runs from the start value to the end value over the duration, on real (unscaled) time.
public abstract class UITweener : MonoBehaviour
{
    float duration;
    float factor = 1f;

    protected void Play(float seconds)
    {
        duration = seconds;
        factor = 0f;
        if (seconds <= 0f)
        {
            factor = 1f;
            Apply(1f);
        }
    }

    protected void Update()
    {
        if (factor < 1f)
        {
            factor = Mathf.Clamp01(factor + Engine.frameTime / duration);
            Apply(factor);
        }
    }

    protected abstract void Apply(float t);

    protected static T Get<T>(GameObject go) where T : UITweener, new()
    {
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }
}

public class TweenPosition : UITweener
{
    Vector3 from, to;

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = Get<TweenPosition>(go);
        tween.from = go.transform.localPosition;
        tween.to = pos;
        tween.Play(duration);
        return tween;
    }

    protected override void Apply(float t)
    {
        transform.localPosition = Vector3.Lerp(from, to, t);
    }
}

public class TweenFOV : UITweener
{
    // The camera's field of view; Unity's default is 60.
    public float fieldOfView = 60f;
    float from, to;

    public static TweenFOV Begin(GameObject go, float duration, float fov)
    {
        TweenFOV tween = Get<TweenFOV>(go);
        tween.from = tween.fieldOfView;
        tween.to = fov;
        tween.Play(duration);
        return tween;
    }

    protected override void Apply(float t)
    {
        fieldOfView = Mathf.Lerp(from, to, t);
    }
}
