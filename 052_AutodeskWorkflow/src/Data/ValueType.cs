/*
 * Lists the kinds of value a data item can hold, numbered implicitly from 0.
 */
namespace Autodesk.Workflow.Data {
    public enum ValueType {
        /// <summary>
        /// NotSpecified is 0, so default(ValueType) means no kind was given.
        /// </summary>
        NotSpecified,
        String,
        Property,
        DateTime,
        URI,
        UUID,
        Boolean,
        Integer8,
        Unsigned8,
        Integer16,
        Unsigned16,
        Integer32,
        Unsigned32,
        Integer64,
        Unsigned64,
        Scalar,
        Double,
        Vector2,
        Vector3,
        Vector4,
        Matrix2X2,
        Matrix3X3,
        Matrix4X4,
        Array,
        Map,
        Table
    };
} // namespace Autodesk.Workflow.Data
