// Stand-in for the building-systems layer's profile definition (shape and nominal size of a part end): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class ProfileDefinition : DBObject
    {
        private BuiltInShape profileShape;
        private double nominalWidth, nominalHeight;

        public BuiltInShape ProfileShape { get => profileShape; set { AssertWriteEnabled(); profileShape = value; } }
        /// <summary>Width, or the diameter of a round profile.</summary>
        public double NominalWidth { get => nominalWidth; set { AssertWriteEnabled(); nominalWidth = value; } }
        public double NominalHeight { get => nominalHeight; set { AssertWriteEnabled(); nominalHeight = value; } }

        /// <summary>The outline centred on the origin: a width x height rectangle (a 16-gon for a round profile).</summary>
        public Autodesk.Aec.Geometry.Profile Profile
        {
            get
            {
                var p = new Autodesk.Aec.Geometry.Profile();
                if (profileShape == BuiltInShape.Round)
                    for (int i = 0; i < 16; i++)
                        p.Points.Add(new Autodesk.AutoCAD.Geometry.Point2d(nominalWidth / 2 * System.Math.Cos(i * System.Math.PI / 8), nominalWidth / 2 * System.Math.Sin(i * System.Math.PI / 8)));
                else
                {
                    double w = nominalWidth / 2, h = nominalHeight / 2;
                    p.Points.Add(new Autodesk.AutoCAD.Geometry.Point2d(-w, -h)); p.Points.Add(new Autodesk.AutoCAD.Geometry.Point2d(w, -h));
                    p.Points.Add(new Autodesk.AutoCAD.Geometry.Point2d(w, h)); p.Points.Add(new Autodesk.AutoCAD.Geometry.Point2d(-w, h));
                }
                return p;
            }
        }
    }
}
