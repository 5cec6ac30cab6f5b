/*
 * Every frame, copies the main camera's facing onto this object so it is seen square-on.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
    private Transform cam;

    private void Start()
    {
        cam = Camera.main.transform;
    }

    private void Update()
    {
        transform.forward = cam.forward;
    }
}
