/*
 * Moving hazard that, once the level starts and after the level's peaksDelay, travels along a
 * stored forward direction at peaksSpeed while its body spins. Failing or completing the level
 * cancels a pending delay and stops the movement. Each frame it measures how close it is to the
 * camera's view line. Crossing below cameraDistanceToShake starts an additive camera shake, and
 * crossing back above ends it. shakeStarted makes each start or end call happen once per crossing.
 */
using UnityEngine;

public class Peaks : MonoBehaviour
{
    private bool move = false;

    public float moveSpeed;
    private float moveDelay;
    private TweenElement moveDelayTween;

    public Transform body;
    public float rotationSpeed;

    /// <summary>
    /// Set only by the SetForwardDirection context menu. Left at zero, Translate moves nothing.
    /// </summary>
    [SerializeField, HideInInspector]
    private Vector3 forwardDirection;

    public CameraShakeSettings nearbyShake;
    private bool shakeStarted;
    public float cameraDistanceToShake;
    public float currentCameraDistance;

    private void Awake()
    {
        LevelManager.Instance.onLevelStarted.AddListener(OnLevelStarted);
        LevelManager.Instance.onLevelFail.AddListener(OnLevelFail);
        LevelManager.Instance.onLevelComplete.AddListener(OnLevelComplete);
    }
    private void Start()
    {
        // Values from the level data overwrite the inspector speed and delay.
        moveSpeed = LevelManager.Instance.LevelData.peaksSpeed;
        moveDelay = LevelManager.Instance.LevelData.peaksDelay;
    }

    private void Update()
    {
        if (move)
            transform.Translate(forwardDirection * moveSpeed * Time.deltaTime, Space.World);

        body.Rotate(Vector3.left * rotationSpeed * Time.deltaTime);

        CalculateDistanceToCamera();
        if (currentCameraDistance < cameraDistanceToShake)
        {
            if (!shakeStarted)
            {
                CameraController.Instance.StartAdditiveShake(nearbyShake);
                shakeStarted = true;
            }
        }
        else
        {
            if (shakeStarted)
            {
                CameraController.Instance.EndAdditiveShake();
                shakeStarted = false;
            }
        }
    }

    [ContextMenu("Set Forward Direction")]
    private void SetForwardDirection()
    {
        float deltaZ = 0.7071f;
        float deltaY = 0.5f;
        float hypotenuse = Mathf.Sqrt(Mathf.Pow(deltaZ, 2) + Mathf.Pow(deltaY, 2));

        // Law of cosines on a right triangle with legs 0.7071 (z) and 0.5 (y), so the hypotenuse
        // is about 0.866. The cosine ratio is (0.25 − 0.5 − 0.75) / 1.2247 ≈ −0.8165, so alpha ≈
        // 144.7°. The X rotation becomes ≈ −35.3°, which tilts forward up along (0, 0.5, 0.7071).
        float angleAlpha = Mathf.Acos((Mathf.Pow(deltaY, 2) - Mathf.Pow(deltaZ, 2) - Mathf.Pow(hypotenuse, 2)) / (2 * deltaZ * hypotenuse)) * Mathf.Rad2Deg;
        transform.eulerAngles = Vector3.right * (angleAlpha - 180);
        forwardDirection = transform.forward;
    }
    private void OnLevelStarted()
    {
        // The tween is kept so that failure or completion can stop it before it sets move.
        moveDelayTween = Tween.Delay(gameObject, "MoveDelay", false, moveDelay, (onFinish) => { move = true; });
    }
    private void OnLevelFail()
    {
        if (moveDelayTween != null)
            moveDelayTween.Stop(TweenStopAction.Nothing);
        move = false;
    }
    private void OnLevelComplete()
    {
        if (moveDelayTween != null)
            moveDelayTween.Stop(TweenStopAction.Nothing);
        move = false;
    }
    private Vector3 LineIntersection(Vector3 pointA, Vector3 pointADirection, Vector3 pointB, Vector3 pointBDirection)
    {
        Vector3 lineVector = pointB - pointA;
        Vector3 crossVector1and2 = Vector3.Cross(pointADirection, pointBDirection);
        Vector3 crossVector3and2 = Vector3.Cross(lineVector, pointBDirection);

        // Line parameter along A for the point nearest line B: ((B−A)×dB)·(dA×dB)/|dA×dB|². For
        // crossing lines this is the intersection. Parallel directions make the denominator zero.
        float planarFactor = Vector3.Dot(crossVector3and2, crossVector1and2) / crossVector1and2.sqrMagnitude;

        return pointA + (pointADirection * planarFactor);
    }

    private void CalculateDistanceToCamera()
    {
        Vector3 cameraPoint1 = CameraController.Instance.Camera.ViewportToWorldPoint(new Vector3(0.5f, 0, 0));
        Vector3 cameraDirection = CameraController.Instance.Camera.transform.forward;
        // Uses the viewport's bottom-centre point and the camera's forward direction as one line,
        // and the peaks' travel line as the other. The distance is measured from the peaks to the
        // resulting point on the camera line.
        Vector3 intersectionPoint = LineIntersection(cameraPoint1, cameraDirection, transform.position, forwardDirection);
        currentCameraDistance = (intersectionPoint - transform.position).magnitude;
    }
}
