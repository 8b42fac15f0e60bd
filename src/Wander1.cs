using System.Collections;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class Wander1 : MonoBehaviour
{
    public float speed = 5f; // movement speed

    public float directionChangeInterval = 1f; // Time between heading changes within the bounds of the max change.

    public float maxHeadingChange = 30f; // Max heading change

    CharacterController controller;

    float heading; // heading of rotation along the y-axis

    Vector3 targetRotation; // rotation around the y-axis

    void Awake()
    {
        controller = GetComponent<CharacterController>();

        // Set random initial rotation
        heading = Random.Range(0, 360);
        transform.eulerAngles = new Vector3(0, heading, 0);

        StartCoroutine(NewHeading());
    }

    void LateUpdate()
    {
        transform.eulerAngles = Vector3.Slerp(transform.eulerAngles, targetRotation, Time.deltaTime * directionChangeInterval);

        Vector3 forward = transform.TransformDirection(Vector3.forward);
        controller.SimpleMove(forward * speed*2f);
        controller.SimpleMove(forward * speed * 2.5f);
    }

    IEnumerator NewHeading()
    {
        while (true)
        {
            NewHeadingRoutine();
            yield return new WaitForSeconds(directionChangeInterval);
        }
    }

    void NewHeadingRoutine()
    {
        float floor = Mathf.Clamp(heading - maxHeadingChange, 0, 360);
        float ceil = Mathf.Clamp(heading + maxHeadingChange, 0, 360);
        heading = Random.Range(floor, ceil);
       
        targetRotation = new Vector3(0, heading, 0);
    }
}
