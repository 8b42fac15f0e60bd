using UnityEngine;

/// <summary>
/// Base of the UB post-processing effects (UBDistortedLensPE, UBEdgesPE, UBEmbossPE,
/// UBSimplesNoisePE). Each one renders in its own OnRenderImage and requires support for image
/// effects on the target platform; where that support is missing the effect switches itself off,
/// so the camera renders its picture unchanged.
/// </summary>
public class UBEffectBase : MonoBehaviour
{
    /// <summary>
    /// Checks once, before the first frame is rendered, that the platform runs image effects.
    /// </summary>
    protected virtual void Start()
    {
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
        }
    }
}
