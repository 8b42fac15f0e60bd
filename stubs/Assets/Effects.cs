// Stand-in for the image-effect asset packages (standard image effects, colour-correction CC_*,
// FrostEffect, ScreenFader). Nothing is rendered: each effect holds its settings and, when the
// engine asks it to render, copies the source image to the destination unchanged.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class PostEffectsBase : MonoBehaviour
    {
        void OnRenderImage(RenderTexture source, RenderTexture destination) => Graphics.Blit(source, destination);
    }
    public class BlurOptimized : PostEffectsBase
    {
        public float blurSize = 3f;
    }
    public class VignetteAndChromaticAberration : PostEffectsBase { }
}

namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour { }
}

public class CC_Base : MonoBehaviour
{
    void OnRenderImage(RenderTexture source, RenderTexture destination) => Graphics.Blit(source, destination);
}
public class CC_HueSaturationValue : CC_Base
{
    public float hue, saturation, value;
    /// <summary>Set when the settings changed, so the effect rebuilds its colour table.</summary>
    public bool change;
}
public class CC_Vintage : CC_Base { }
public class FrostEffect : MonoBehaviour
{
    public float maxFrost = 1f;
    void OnRenderImage(RenderTexture source, RenderTexture destination) => Graphics.Blit(source, destination);
}
public class ScreenFader : MonoBehaviour { }
