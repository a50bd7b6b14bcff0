namespace RceBrokerUtils
{
    /// <summary>An element id of the model with its name (a category of a 3D view).</summary>
    public class IdWithName
    {
        public int Id;
        public string Name;
    }
}
