using UnityEngine;

public class Spinner : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        gameObject.transform.localEulerAngles += new Vector3(0, 0.2f, 0) ;

    }
}
