/*
 * Declares the option sets that other scripts choose from, each marked serializable. Members with
 * no explicit number take consecutive values from zero in declaration order, so inserting or
 * reordering members shifts the integer value of every later member.
 */
using System;
using System.Runtime.CompilerServices;
using UnityScript.Lang;

[System.Serializable]
public enum AAMode
{
    FXAA2,
    FXAA3Console,
    FXAA1PresetA,
    FXAA1PresetB,
    NFAA,
    SSAA,
    DLAA,
}

[System.Serializable]
public enum BloomScreenBlendMode
{
    Screen,
    Add,
}

[System.Serializable]
public enum BokehDestination
{
    /// <summary>
    /// Numbering starts at 1, so zero is not a named member; BackgroundAndForeground, 3, is the
    /// bitwise OR of Background and Foreground.
    /// </summary>
    Background = 1,
    Foreground = 2,
    BackgroundAndForeground = 3,
}

[System.Serializable]
public enum ColorCorrectionMode
{
    Simple,
    Advanced,
}

[System.Serializable]
public enum ConstraintAxis
{
    X,
    Y,
    Z,
}

[System.Serializable]
public enum Dof34QualitySetting
{
    OnlyBackground = 1,
    BackgroundAndForeground = 2,
}

[System.Serializable]
public enum DofBlurriness
{
    /// <summary>
    /// The explicit values 1, 2 and 4 are powers of two, so each member has its own bit.
    /// </summary>
    Low = 1,
    High = 2,
    VeryHigh = 4,
}

[System.Serializable]
public enum DofResolution
{
    /// <summary>
    /// Numbering begins at 2, so a default zero value of this type matches no member.
    /// </summary>
    High = 2,
    Medium = 3,
    Low = 4,
}

[System.Serializable]
public enum EdgeDetectMode
{
    TriangleDepthNormals,
    RobertsCrossDepthNormals,
    SobelDepth,
    SobelDepthThin,
}

[System.Serializable]
public enum GUIComponent
{
    Health,
    Bullet,
    Clip,
    Init,
}

[System.Serializable]
public enum HDRBloomMode
{
    Auto,
    On,
    Off,
}

[System.Serializable]
public enum LensflareStyle34
{
    Ghosting,
    Anamorphic,
    Combined,
}

[System.Serializable]
public enum MovementTransferOnJump
{
    None,
    InitTransfer,
    PermaTransfer,
    PermaLocked,
}

[System.Serializable]
public enum RotateC
{
    Classic,
    Accelerometer,
    gyroscope,
}

[System.Serializable]
public enum ShaftsScreenBlendMode
{
    Screen,
    Add,
}

[System.Serializable]
public enum SunShaftsResolution
{
    Low,
    Normal,
    High,
}

[System.Serializable]
public enum TweakMode34
{
    Basic,
    Complex,
}

[System.Serializable]
public enum radarLocationValues
{
    topLeft,
    topCenter,
    topRight,
    middleLeft,
    middleCenter,
    middleRight,
    bottomLeft,
    bottomCenter,
    bottomRight,
    /// <summary>
    /// As the tenth member, custom has the value 9, after the nine members valued 0 to 8.
    /// </summary>
    custom,
}
