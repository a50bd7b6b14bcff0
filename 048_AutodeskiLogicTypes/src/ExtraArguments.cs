/*
 * Lets callers give a face or pattern feature index in more than one form, through implicit
 * conversions into one argument type. Each argument stores whichever form its constructor
 * received, leaving the other null, and ToString prints that form.
 */
using Inventor;
using System;
using System.Linq;

namespace Autodesk.iLogic.Types
{
    public class FaceIndexArgument
    {
        public int? Index { get; }

        public HoleFaceIdentifierEnum? HoleFaceIdentifier { get; }

        public FaceIndexArgument(int index) => Index = index;

        public FaceIndexArgument(HoleFaceIdentifierEnum holeFaceIdentifier) => HoleFaceIdentifier = holeFaceIdentifier;

        public static implicit operator FaceIndexArgument(int index) => new FaceIndexArgument(index);
        public static implicit operator FaceIndexArgument(HoleFaceIdentifierEnum holeFaceIdentifier) => new FaceIndexArgument(holeFaceIdentifier);

        /// <summary>
        /// Prints the index, else the enum member name; the base type-name output is the fallback
        /// when both are null.
        /// </summary>
        public override string ToString()
        {
            if (Index != null)
            {
                return Index.Value.ToString();
            }
            else if (HoleFaceIdentifier != null)
            {
                return HoleFaceIdentifier.Value.ToString();
            }
            else
            {
                return base.ToString();
            }
        }
    }

    public class PatternFeatureIndexArgument
    {
        public int? Index { get; }

        public int[] Indices { get; }

        public PatternFeatureIndexArgument(int index) => Index = index;

        public PatternFeatureIndexArgument(int[] indices) => Indices = indices;

        public static implicit operator PatternFeatureIndexArgument(int index) => new PatternFeatureIndexArgument(index);
        public static implicit operator PatternFeatureIndexArgument(int[] indices) => new PatternFeatureIndexArgument(indices);

        /// <summary>
        /// A single index prints as itself; an array prints in braces, e.g. {1, 3} as "{1, 3}" and
        /// an empty array as "{}"; a null array falls back to the type name.
        /// </summary>
        public override string ToString()
        {
            if (Index != null)
            {
                return Index.Value.ToString();
            }
            else if (Indices != null)
            {
                return "{" + string.Join(", ", Indices) + "}";
            }
            else
            {
                return base.ToString();
            }
        }
    }
}
