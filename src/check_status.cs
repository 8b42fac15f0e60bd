/*
 * Tints this image by the social platform's sign-in state. It is fully transparent when enabled,
 * then checked every 150 frames: near-opaque white when signed in, faint black otherwise.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class check_status : MonoBehaviour
{
    void OnEnable()
    {
        gameObject.GetComponent<Image>().color = new Color(0, 0, 0, 0);
    }

    void Update()
    {
        if (Time.frameCount % 150 == 0)
        {
            if (Social.localUser.authenticated == true)
            {
                gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0.9f);
            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            }
        }
    }
}
