// Stand-in for the second CAD host's UserCoordinateSystems: not the real host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
    public class UserCoordinateSystems : IEnumerable
    {
        private readonly List<UserCoordinateSystem> items = new List<UserCoordinateSystem>();

        public UserCoordinateSystem Add(string name, Matrix transformation)
        {
            var ucs = new UserCoordinateSystem { Name = name, Transformation = transformation };
            items.Add(ucs);
            return ucs;
        }

        /// <summary>By name or 1-based index; throws when there is none.</summary>
        public UserCoordinateSystem this[object Index]
        {
            get
            {
                if (Index is int i)
                    return items[i - 1];
                foreach (var ucs in items)
                    if (ucs.Name == (string)Index)
                        return ucs;
                throw new ArgumentException("No coordinate system " + Index + ".");
            }
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
