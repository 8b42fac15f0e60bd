using UnityEngine;

/// <summary>
/// Creates a simple noise effect over the picture. Uses postprocessing techniques.
/// Requires support for image effects on target platform.
/// The options switch it on and off on the cameras (NOISE setting).
/// </summary>
[ExecuteInEditMode]
public class UBSimplesNoisePE : UBEffectBase
{
    /// <summary>
    /// A shader that will be used to create the effect
    /// </summary> 
    public Shader Shader;

    /// <summary>
    /// A material which uses <see cref="Shader"/>
    /// </summary>
    private Material _material;

    /// <summary>
    /// Strength of the noise.
    /// </summary>	
    public float Strength = 0.2f;

    /// <summary>
    /// Main method. Takes a current render buffer and returns
    /// modified buffer.
    /// </summary>
    /// <param name="source">Source render buffer</param>
    /// <param name="destination">New render buffer</param>
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Rebuilt every frame so Shader and Strength edits apply at once, even in edit mode.
        if (_material)
        {
            DestroyImmediate(_material);
            _material = null;
        }

        if (Shader)
        {
            _material = new Material(Shader);
            // Hidden and never saved; the destroy at the top of the next call frees it.
            _material.hideFlags = HideFlags.HideAndDontSave;

            // A shader without _Strength keeps its own value.
            if (_material.HasProperty("_Strength"))
                _material.SetFloat("_Strength", Strength);
        }

        // Without a Shader nothing is blitted to destination.
        if (Shader != null && _material != null)
            Graphics.Blit(source, destination, _material);
    }
}
