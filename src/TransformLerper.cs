/*
 * Flies a world object from its spot on screen to a UI element, then destroys it and runs a
 * callback. The object is pinned a fixed depth in front of the main camera and parented to it, so
 * the flight is computed in camera-local space. Each tween step applies a curved sideways arc,
 * eased progress, and linear rotation and scale. Settings live on one shared instance found in the
 * scene or loaded from Resources.
 */
using System;

using UnityEngine;

public class TransformLerper : MonoBehaviour
{
    private static TransformLerper instance;
    private static TransformLerper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<TransformLerper>();

                if (instance == null)
                {
                    instance = Instantiate(Resources.Load<TransformLerper>("Prefabs/TransformLerper"));
                }

                if (instance == null)
                {
                    Debug.LogError("Transform Lerper din't found in Prefabs/TransformLerper");
                }
            }

            return instance;
        }
    }

    public float[] horizontalOffsets;
    private ShuffleArray<float> horizontalShuffleOffsets;

    public float[] verticalOffsets;
    private ShuffleArray<float> verticalShuffleOffsets;

    public AnimationCurve verticalOffsetCurve;
    public AnimationCurve timeCurve;
    public float timeBetweenBottomAndTop;
    private float distanceBetweenBottomAndTop;

    private int lastHorizontalDirection;

    private void Awake()
    {
        // World height of the view from viewport bottom to top, used to scale flight duration by
        // distance.
        distanceBetweenBottomAndTop = Camera.main.ViewportToWorldPoint(Vector3.up).y - Camera.main.ViewportToWorldPoint(Vector3.zero).y;
        
        horizontalShuffleOffsets = new ShuffleArray<float>(horizontalOffsets);
        verticalShuffleOffsets = new ShuffleArray<float>(verticalOffsets);
    }

    public static void MoveToCanvas(Transform transform, Transform canvasElement, Quaternion endRotation, Vector3 endScale, Action onMoveFinish, int horizontalDirection = 0)
    {
        Camera camera = Camera.main;
        Vector3 transformViewport = camera.WorldToViewportPoint(transform.position);
        // Keeps the object's screen position but moves it to depth 5 from the camera.
        transform.position = camera.ViewportToWorldPoint(new Vector3(transformViewport.x, transformViewport.y, 5));

        transform.SetParent(camera.transform);

        Vector3 startPosition = transform.localPosition;
        Vector3 endPosition = camera.transform.InverseTransformPoint(canvasElement.position);
        endPosition.z = startPosition.z;

        // Duration scales with vertical distance: with a view height of 10,
        // timeBetweenBottomAndTop 1 and a climb from y -2 to 3, the flight takes 0.5 seconds.
        float duration = ((endPosition.y - startPosition.y) / Instance.distanceBetweenBottomAndTop) * Instance.timeBetweenBottomAndTop;

        Quaternion startRotation = transform.rotation;
        Vector3 startScale = transform.localScale;

        if (horizontalDirection == 0)
        {
            // With no direction given the arc side alternates: a last value of 1 gives -1,
            // anything else gives 1. A given direction is negated.
            Instance.lastHorizontalDirection = (Instance.lastHorizontalDirection == 1) ? -1 : 1;
        }
        else
        {
            Instance.lastHorizontalDirection = -horizontalDirection;
        }

        float horizontalOffset = Instance.horizontalShuffleOffsets.GetElement() * Instance.lastHorizontalDirection;

        // Copied so that moving a key never changes the shared curve; key 1 is moved to a shuffled
        // time with value 1, which sets when the arc peaks. The curve needs at least two keys.
        AnimationCurve verticalOffsetCurve = new AnimationCurve(Instance.verticalOffsetCurve.keys);
        verticalOffsetCurve.MoveKey(1, new Keyframe(Instance.verticalShuffleOffsets.GetElement(), 1));

        Tween.Create(transform.gameObject, "TransformLerper", false, 0, 1, duration, (tween =>
        {
            // Perpendicular to the travel line in the camera plane, then scaled by the arc curve
            // and the signed offset.
            Vector3 offsetDirection = Vector3.Cross((startPosition - endPosition).normalized, Vector3.forward).normalized;
            offsetDirection *= verticalOffsetCurve.Evaluate(tween.Value) * horizontalOffset;

            // Position is eased by timeCurve, while rotation and scale follow the raw tween value.
            transform.localPosition = Vector3.Lerp(startPosition, endPosition, Instance.timeCurve.Evaluate(tween.Value)) + offsetDirection;
            transform.rotation = Quaternion.Lerp(startRotation, endRotation, tween.Value);
            transform.localScale = Vector3.Lerp(startScale, endScale, tween.Value);
        }),
        (tween =>
        {
            Destroy(transform.gameObject);
            if (onMoveFinish != null)
            {
                onMoveFinish();
            }
        }));
    }
}
