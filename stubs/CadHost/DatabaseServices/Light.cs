// Stand-in for the host CAD program's Light: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Light : Entity
    {
        public Light() { }

        private Autodesk.AutoCAD.GraphicsInterface.DrawableType lightType = Autodesk.AutoCAD.GraphicsInterface.DrawableType.PointLight;
        public Autodesk.AutoCAD.GraphicsInterface.DrawableType LightType { get => lightType; set { AssertWriteEnabled(); lightType = value; } }
    }
}
