/*
 * Declares option enums for image effects and related settings, giving each member an explicit
 * integer. Two of these enums sit in the global namespace and the rest in
 * UnitySampleAssets.ImageEffects.
 */
using System;


public enum LightShaftsShadowmapMode
{
    Dynamic = 0,
    Static = 1,
}


/// <summary>
/// Listed highest first, but comparisons use the numeric values, not the declaration order.
/// </summary>
public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low = 0,
}


namespace UnitySampleAssets.ImageEffects
{
    /// <summary>
    /// BackgroundAndForeground is 0x3, the bitwise OR of Background 0x1 and Foreground 0x2, so it
    /// has both bits set.
    /// </summary>
    [Flags]
    public enum BokehDestination
    {
        Background = 0x1,
        Foreground = 0x2,
        BackgroundAndForeground = 0x3,
    }


    public enum Dof34QualitySetting
    {
        OnlyBackground = 0x1,
        BackgroundAndForeground = 0x2,
    }


    /// <summary>
    /// Values start at 2, so a default zero matches no named member.
    /// </summary>
    public enum DofResolution
    {
        High = 2,
        Medium = 3,
        Low = 4,
    }


    /// <summary>
    /// Powers of two, though this enum has no Flags attribute.
    /// </summary>
    public enum DofBlurriness
    {
        Low = 0x1,
        High = 0x2,
        VeryHigh = 0x4,
    }


    public enum HDRBloomMode
    {
        Auto = 0,
        On = 1,
        Off = 2,
    }


    public enum SunShaftsResolution
    {
        Low = 0,
        Normal = 1,
        High = 2,
    }


    public enum ShaftsScreenBlendMode
    {
        Screen = 0,
        Add = 1,
    }


    public enum LensflareStyle34
    {
        Ghosting = 0,
        Anamorphic = 1,
        Combined = 2,
    }


    public enum TweakMode34
    {
        Basic = 0,
        Complex = 1,
    }


    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1,
    }


    public enum AAMode
    {
        FXAA2 = 0,
        FXAA3Console = 1,
        FXAA1PresetA = 2,
        FXAA1PresetB = 3,
        NFAA = 4,
        SSAA = 5,
        DLAA = 6,
    }
}
