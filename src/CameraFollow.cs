/*
 * Eases the camera toward the target each physics step, then places it after every frame, ten
 * units back on z.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target;
    public Vector3 cameraPos = Vector3.zero;

    void FixedUpdate()
    {
        // SmoothStep with t of 0.3 moves each axis about 21.6% of the remaining gap per step.
        cameraPos = new Vector3(Mathf.SmoothStep(transform.position.x, target.position.x, .3f), Mathf.SmoothStep(transform.position.y, target.position.y, .3f));
    }

    void LateUpdate()
    {
        transform.position = cameraPos + Vector3.forward * -10;
    }
}
