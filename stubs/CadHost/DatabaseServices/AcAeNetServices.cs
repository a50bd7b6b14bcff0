// Stand-in for the host CAD program's block-authoring services: not the real host. Kinds of block
// parameters, user parameters made in the block editor's evaluation graph (the drawing's EvalGraph).
using System;
using Autodesk.AutoCAD.Internal.DatabaseServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class AcAeNetServices
    {
        /// <summary>Bit 1: nested (a parameter of the graph); bit 2: basic (a geometric kind); the rest numbers the kind.</summary>
        public enum BlockParameterType
        {
            None = 0,
            Nested = 1,
            Basic = 2,
            Linear = (1 << 2) | 3,
            Polar = (2 << 2) | 3,
            XY = (3 << 2) | 3,
            Rotation = (4 << 2) | 3,
            Alignment = (5 << 2) | 3,
            Flip = (6 << 2) | 3,
            Visibility = (7 << 2) | 3,
            Lookup = (8 << 2) | 3,
            Point = (9 << 2) | 3,
            Base = (10 << 2) | 3,
            PropertiesTable = (11 << 2) | 1,
            User = (12 << 2) | 1,
        }

        public enum UserParameterType
        {
            None = 0,
            Real,
            Integer,
            Angular,
            Distance,
            Area,
            Volume,
        }

        /// <summary>By class; another parameter says its kind in the drawing text (Kind=Rotation), Linear if not.</summary>
        public static BlockParameterType GetBlockParameterType(BlockParameter parameter)
        {
            if (parameter is BlockUserParameter) return BlockParameterType.User;
            if (parameter is BlockLookupParameter) return BlockParameterType.Lookup;
            if (parameter is BlockFlipParameter) return BlockParameterType.Flip;
            if (parameter is BlockPropertiesTable) return BlockParameterType.PropertiesTable;
            return parameter.ExtraProperties.TryGetValue("Kind", out var kind) && Enum.TryParse(kind, true, out BlockParameterType t) ? t : BlockParameterType.Linear;
        }

        public static UserParameterType GetUserParameterType(BlockParameter parameter)
            => parameter is BlockUserParameter user && Enum.TryParse(user.UserParamType.ToString(), out UserParameterType t) ? t : UserParameterType.None;

        /// <summary>A name made of the prefix and the first number that no parameter of the drawing has.</summary>
        public static string GenerateUniqueVariableName(string prefix)
        {
            var db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            for (int n = 1; ; n++)
            {
                string name = prefix + n;
                bool taken = false;
                foreach (var obj in db.AllObjects())
                    if (obj is BlockParameter p && !p.IsErased && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) taken = true;
                if (!taken) return name;
            }
        }

        /// <summary>Adds a user parameter to the block editor's evaluation graph; null id if the name is taken or there is no graph.</summary>
        public static ObjectId CreateParameter(string name, string value, UserParameterType type, bool showInPalette)
        {
            var db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            EvalGraph graph = null;
            uint next = 1;
            foreach (var obj in db.AllObjects())
            {
                if (obj.IsErased) continue;
                if (graph == null && obj is EvalGraph g) graph = g;
                if (obj is BlockParameter p && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) return ObjectId.Null;
                next = Math.Max(next, EvalGraph.NodeIdOf(obj) + 1);
            }
            if (graph == null || string.IsNullOrEmpty(name)) return ObjectId.Null;
            var dataType = type == UserParameterType.Integer ? 2 : 1;
            var parameter = new BlockUserParameter
            {
                Name = name,
                NodeId = next,
                Value = value,
                UserParamType = (Internal.DatabaseServices.UserParameterType)Enum.Parse(typeof(Internal.DatabaseServices.UserParameterType), type.ToString()),
                ShowInPalette = showInPalette,
                Angular = type == UserParameterType.Angular,
                Properties = "Value:" + dataType + ":" + (type == UserParameterType.Distance ? 1 : type == UserParameterType.Angular ? 2
                    : type == UserParameterType.Area ? 3 : type == UserParameterType.Volume ? 4 : 0),
            };
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var id = db.AddDBObject(parameter);
                parameter.OwnerId = graph.ObjectId;
                tr.AddNewlyCreatedDBObject(parameter, true);
                tr.Commit();
                return id;
            }
        }
    }
}
