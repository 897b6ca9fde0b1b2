using UnityEngine;

#region ### Enums & Delegates ###

/// <summary>
/// Declared as Low, Medium, High, so their integer values run 0 to 2.
/// </summary>
public enum WaterQuality
{
    Low, Medium, High
}

/// <summary>
/// Defines how extrusion meshes are initially up-oriented
/// </summary>
[System.Obsolete]
public enum CurvyInitialUpDefinition
{
    /// <summary>
    /// Use control point up
    /// </summary>
    ControlPoint,
    /// <summary>
    /// Use the axis of lowest value of Vector3.up
    /// </summary>
    MinAxis
}

#endregion
