using UnityEngine;

/// <summary>
/// Creates an emboss effect. Uses postprocessing techniques.
/// Requires support for image effects on target platform.
/// </summary>
[ExecuteInEditMode]
public class UBEmbossPE : UBEffectBase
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
    /// Strength of the effect.
    /// </summary>	
    public float Strength = 3f;

    /// <summary>
    /// Direction of the light. Angle in degrees.
    /// </summary>	
    public float Angle = 90f;

    /// <summary>
    /// Main method. Takes a current render buffer and returns
    /// modified buffer.
    /// </summary>
    /// <param name="source">Source render buffer</param>
    /// <param name="destination">New render buffer</param>
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Rebuilt every frame so Shader, Strength and Angle edits apply at once, even in edit
        // mode.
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

            // Shaders lacking these properties keep their own values.
            if (_material.HasProperty("_Strength"))
                _material.SetFloat("_Strength", Strength);

            if (_material.HasProperty("_Angle"))
                _material.SetFloat("_Angle", Angle);
        }

        // Without a Shader nothing is blitted to destination.
        if (Shader != null && _material != null)
            Graphics.Blit(source, destination, _material);
    }
}
