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
        public int downsample = 1;
        public float blurSize = 3f;
        public int blurIterations = 2;
    }
    public class VignetteAndChromaticAberration : PostEffectsBase
    {
        public float intensity = 0.036f;
        public float chromaticAberration = 0.2f;
        public float blur;
    }
}

namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour { public float multiplier = 1f; }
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
public class CC_Vintage : CC_Base
{
    public int filter;
    public float amount = 1f;
}
public class FrostEffect : MonoBehaviour
{
    public float FrostAmount = 0.5f;
    public float EdgeSharpness = 1f;
    public float minFrost;
    public float maxFrost = 1f;
    public float seethroughness = 0.2f;
    public float distortion = 0.1f;
    void OnRenderImage(RenderTexture source, RenderTexture destination) => Graphics.Blit(source, destination);
}
public class ScreenFader : MonoBehaviour
{
    public float fadeSpeed = 1.5f;
    public bool fadeIn = true;
}
