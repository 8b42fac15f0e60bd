using UnityEngine;

/// <summary>
/// Creates a lens distort effect. Uses postprocessing techniques.
/// Requires support for image effects on target platform.
/// </summary>
[ExecuteInEditMode]
public class UBDistortedLensPE : UBEffectBase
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
    public float Power = 0.7f;

    /// <summary>
    /// Main method. Takes a current render buffer and returns
    /// modified buffer.
    /// </summary>
    /// <param name="source">Source render buffer</param>
    /// <param name="destination">New render buffer</param>
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // The material is rebuilt every frame, so edits to Shader or Power apply at once, even in
        // edit mode.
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

            // A shader without _Power keeps its own value.
            if (_material.HasProperty("_Power"))
                _material.SetFloat("_Power", Power);
        }

        if (Shader != null && _material != null)
            Graphics.Blit(source, destination, _material);
    }
}
