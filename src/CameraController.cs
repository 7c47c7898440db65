/*
 * Sits on the game camera, next to its Cinemachine confiner and framing transposer. Shake moves the
 * camera once for the settings' duration, fading out, and puts it back; an additive shake runs on
 * top of that from StartAdditiveShake until EndAdditiveShake.
 */
using System;
using UnityEngine;
using Cinemachine;

public class CameraController : Singleton<CameraController>
{
    public Camera Camera { get; private set; }
    public CinemachineConfiner Confiner { get; private set; }
    public CinemachineFramingTransposer FramingTransposer { get; private set; }

    CameraShakeSettings shake, additiveShake;
    float shakeTime, additiveShakeTime;
    Vector3 offset;

    public override void Awake()
    {
        base.Awake();
        Camera = GetComponent<Camera>();
        Confiner = GetComponent<CinemachineConfiner>();
        FramingTransposer = GetComponent<CinemachineFramingTransposer>();
    }

    public void Shake(CameraShakeSettings settings)
    {
        shake = settings;
        shakeTime = 0f;
    }

    public void StartAdditiveShake(CameraShakeSettings settings)
    {
        additiveShake = settings;
        additiveShakeTime = 0f;
    }

    public void EndAdditiveShake()
    {
        additiveShake = null;
    }

    void Update()
    {
        // Only this frame's shake offset is added to wherever the camera was put.
        transform.position -= offset;
        offset = Vector3.zero;

        if (shake != null)
        {
            shakeTime += Time.deltaTime;
            if (shakeTime >= shake.duration) shake = null;
            else offset += Wave(shake, shakeTime) * (1f - shakeTime / shake.duration);
        }
        if (additiveShake != null)
        {
            additiveShakeTime += Time.deltaTime;
            offset += Wave(additiveShake, additiveShakeTime);
        }

        transform.position += offset;
    }

    Vector3 Wave(CameraShakeSettings settings, float time)
    {
        float angle = time * settings.frequency * 2f * Mathf.PI;
        return (transform.right * Mathf.Sin(angle) + transform.up * Mathf.Sin(angle * 1.3f)) * settings.amplitude;
    }
}

[Serializable]
public class CameraShakeSettings
{
    public float duration = 0.3f;
    public float amplitude = 0.1f;
    public float frequency = 20f;
}
