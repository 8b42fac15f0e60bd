using UnityEngine;

/// <summary>
/// Creates an edges effect. Uses postprocessing techniques.
/// Requires support for image effects on target platform.
/// </summary>
[ExecuteInEditMode]
public class UBEdgesPE : UBEffectBase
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
    /// Edges threshold.
    /// </summary>
    public float Threshold = 0.25f;

    /// <summary>
    /// Color for edges.
    /// </summary>
    public Color Color = new Color(0.5f, 0.5f, 0.5f, 1f);

    /// <summary>
    /// Main method. Takes a current render buffer and returns
    /// modified buffer.
    /// </summary>
    /// <param name="source">Source render buffer</param>
    /// <param name="destination">New render buffer</param>
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Rebuilt every frame so Shader, Threshold and Color edits apply at once, even in edit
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
            if (_material.HasProperty("_Threshold"))
                _material.SetFloat("_Threshold", Threshold);

            if (_material.HasProperty("_Color"))
                _material.SetColor("_Color", Color);
        }

        // Without a Shader nothing is blitted to destination.
        if (Shader != null && _material != null)
            Graphics.Blit(source, destination, _material);
    }
}
