// Stand-in for the host's DrawableType (Autodesk.AutoCAD.GraphicsInterface): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>Kinds of drawables (the lights among them).</summary>
    public enum DrawableType
    {
        Geometry,
        DistantLight,
        PointLight,
        SpotLight,
        AmbientLight,
        SolidBackground,
        GradientBackground,
        ImageBackground,
        GroundPlaneBackground,
        Viewport,
        WebLight,
        SkyBackground,
        ImageBasedLightingBackground,
    }
}
