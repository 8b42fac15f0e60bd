/*
 * Parents this object under PARENT at start, then forces a fixed local pose every frame.
 */
using UnityEngine;

public class POS_ : MonoBehaviour
{
public GameObject PARENT;
void Start(){
SetParent(PARENT);
}

void Update()
{
// Rewritten each frame, so any other change to the local transform is overwritten.
gameObject.transform.localPosition = new Vector3(-0.1f,-0.1f,0); 
gameObject.transform.localScale = new Vector3(-0.85f ,0.87f,0.85f);
gameObject.transform.localRotation = Quaternion.Euler(-244.2f,-97.4f,29.31f);
}

public void SetParent(GameObject newParent)
{
gameObject.transform.SetParent(PARENT.transform);
}
}
