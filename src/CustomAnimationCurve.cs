/*
 * Bundles three AnimationCurves so one time value gives a Vector3, with each axis read from its
 * own curve.
 */
using UnityEngine;

[System.Serializable]
public class CustomAnimationCurve
{
    // Variables
    public AnimationCurve x;
    public AnimationCurve y;
    public AnimationCurve z;

    // Methods
    public Vector3 Evaluate(float time)
    {
        return new Vector3(x.Evaluate(time), y.Evaluate(time), z.Evaluate(time));
    }
}
