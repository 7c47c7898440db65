/*
 * Full-screen vignette whose clear circle follows the character. Once Lerp or LerpFromCurrent has
 * run, Update moves the circle to the character, sizes it from percent and offset, and stretches
 * four mask parts around it. Both lerp methods tween percent under the same tween name.
 */
using UnityEngine;

public class VignetteEffect : Singleton<VignetteEffect>
{
    public RectTransform canvas;
    public RectTransform circle;
    public RectTransform[] parts;

    [Range(0, 1)] public float percent;
    [Range(0, 1)] public float offset;

    bool vignetteShown;

    public override void Awake()
    {
        base.Awake();
    }

    public void Update()
    {
        if (!vignetteShown) { return; }

        Vector3 characterPosition = transform.InverseTransformPoint(CharacterBase.Character.Position);
        characterPosition.z = 0;
        circle.localPosition = characterPosition;
        
        // Diagonal of the canvas, widened by twice the circle's distance from the centre, so at
        // percent 1 the circle covers the screen wherever it is. Example: on a 1080x1920 canvas
        // with the circle centred this is about 2203, and an offset of 0.1 raises it to about
        // 2423.
        float hypotenuse = Mathf.Sqrt(Mathf.Pow(canvas.sizeDelta.x + Mathf.Abs(circle.anchoredPosition.x) * 2, 2) + Mathf.Pow(canvas.sizeDelta.y + Mathf.Abs(circle.anchoredPosition.y) * 2, 2));
        float value = hypotenuse + hypotenuse * offset;
        circle.sizeDelta = Vector2.one * value * percent;

        // Half the uncovered width and height. These go negative when the circle is larger than
        // the canvas, and the clamps below turn that into zero-size parts.
        float x = (canvas.sizeDelta.x - circle.sizeDelta.x) / 2;
        float y = (canvas.sizeDelta.y - circle.sizeDelta.y) / 2;
        // Parts 0 and 1 fill the space left and right of the circle at its height, and parts 2 and
        // 3 fill above and below it; moving the circle right widens part 0 and narrows part 1.
        parts[0].sizeDelta = new Vector2(Mathf.Clamp(x + circle.anchoredPosition.x, 0, float.MaxValue), circle.sizeDelta.y);
        parts[1].sizeDelta = new Vector2(Mathf.Clamp(x - circle.anchoredPosition.x, 0, float.MaxValue), circle.sizeDelta.y);
        parts[0].anchoredPosition = new Vector2(parts[0].anchoredPosition.x, circle.anchoredPosition.y);
        parts[1].anchoredPosition = new Vector2(parts[1].anchoredPosition.x, circle.anchoredPosition.y);
        parts[2].sizeDelta = new Vector2(parts[2].sizeDelta.x, Mathf.Clamp(y - circle.anchoredPosition.y, 0, float.MaxValue));
        parts[3].sizeDelta = new Vector2(parts[3].sizeDelta.x, Mathf.Clamp(y + circle.anchoredPosition.y, 0, float.MaxValue));
    }

    public void Lerp(float start, float end, float duration)
    {
        Tween.Create(this.gameObject, "VignetteEffectLerp", false, start, end, duration, (tween) =>
        {
            percent = tween.Value;
        });

        if (!vignetteShown)
        {
            vignetteShown = true;

            circle.gameObject.SetActive(true);

            // Runs once immediately, so the mask is in place in the same frame it appears.
            Update();
        }
    }

    public void LerpFromCurrent(float end, float duration)
    {
        Tween.Create(this.gameObject, "VignetteEffectLerp", false, percent, end, duration, (tween) =>
        {
            percent = tween.Value;
        });

        if (!vignetteShown)
        {
            vignetteShown = true;

            circle.gameObject.SetActive(true);

            Update();
        }
    }
}
