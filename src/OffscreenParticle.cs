/*
 * Drifts a particle slowly toward one of a few preset points picked at random, and after a
 * staggered delay snaps it back to a fixed position. Start schedules the snap and a later re-pick
 * of the target. The first delays grow with the object's sibling index, so siblings fire at
 * different times. Update eases toward Point2 every frame.
 */
using UnityEngine;

public class OffscreenParticle : MonoBehaviour
{

    public Vector3 Point1;
    public Vector3 Point2;

    public void Start()
    {
        // The first delay is 0.5 to 2.5 s plus the sibling index, so index 3 gives 3.5 to 5.5 s.
        // The repeat period of at least 100000 s puts any second call more than a day later.
        InvokeRepeating("RestartPosition", Random.RandomRange(0.0f+transform.GetSiblingIndex(), 2.0f+transform.GetSiblingIndex()) + 0.5f, Random.RandomRange(100000.5f, 999900));
        InvokeRepeating("RepositionParticle", Random.RandomRange(10.7f+transform.GetSiblingIndex(), 13.2f+transform.GetSiblingIndex()) + 0.5f, Random.RandomRange(100099.5f, 99999900));

        // The int overload leaves out the upper bound, so the value is 1 to 5. A 5 lands in
        // default, where the target is (0.3, 0.3, 0).
        int directions = Random.RandomRange(1, 6);

        switch (directions)
        {
                
		case 1: Point1 = new Vector3(-0.3f, 0.4f, 0); Point2 = new Vector3(3.4f, 0.4f, 0);    break;
		case 2: Point1 = new Vector3(1.1f, 0.4f, 0); Point2 = new Vector3(-2.5f, 0.4f, 0);    break;
		case 3: Point1 = new Vector3(0.3f, 0.1f, 0); Point2 = new Vector3(0.3f, 0.9f, 0);    break;
		case 4: Point1 = new Vector3(0.3f, 0.9f, 0); Point2 = new Vector3(0.3f, 0.1f, 0);    break;
		default: Point1 = new Vector3(0.3f, 0.3f, 0); Point2 = new Vector3(0.3f, 0.3f, 0);  break;
            
		}

    }

    public void Update ()  
    {
        // Each frame closes deltaTime times 0.001 of what is left of the way to Point2, from where
        // the particle is now, so it drifts slowly and RestartPosition's jump back is kept.
        transform.position = Vector3.Lerp(transform.position, Point2, Time.deltaTime * 0.001f);
    }

    public void RestartPosition()
    {
    transform.position = new Vector3(-0.3f, 0.4f, 0);
    }

    public void RepositionParticle()
    {
        int directions = Random.RandomRange(1, 6);

        switch (directions)
        {

            case 1: Point1 = new Vector3(-0.3f, 0.4f, 0); Point2 = new Vector3(3.4f, 0.4f, 0); break;
            case 2: Point1 = new Vector3(1.1f, 0.4f, 0); Point2 = new Vector3(-2.5f, 0.4f, 0); break;
            case 3: Point1 = new Vector3(0.3f, 0.1f, 0); Point2 = new Vector3(0.3f, 0.9f, 0); break;
            case 4: Point1 = new Vector3(0.3f, 0.9f, 0); Point2 = new Vector3(0.3f, 0.1f, 0); break;
            default: Point1 = new Vector3(0.3f, 0.3f, 0); Point2 = new Vector3(0.3f, 0.3f, 0); break;

        }
    }

}
