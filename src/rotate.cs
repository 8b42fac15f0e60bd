using UnityEngine;

/// <summary>
/// Spins the cab fan's motor about its own axes while enabled. INTERIER_CONTROL enables it when
/// the fan is switched on and disables it when switched off, so the blades stop where they are.
/// </summary>
public class rotate : MonoBehaviour
{
    // Degrees per second about the local x, y and z axes.
    public Vector3 speed = new Vector3(0f, 0f, 720f);

    void Update()
    {
        transform.Rotate(speed * Time.deltaTime);
    }
}
