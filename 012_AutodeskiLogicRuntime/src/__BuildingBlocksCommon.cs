namespace Autodesk.iLogic.Runtime
{
   #region iNodes
   internal interface IGCurve2d
   {
      /// <summary>
      /// Reports the squared distance so that callers can compare closeness without taking a square
      /// root.
      /// </summary>
      GPoint2d GetClosePoint(GPoint2d otherPoint, out double distanceSquared);
   }
    /// <summary>
    ///  Specifies the rounding options for functions using a rounding argument.
    /// </summary>
    public enum RoundingMethod
    {
        /// <summary>
        /// Use traditional rounding method (5 will round up and 4 round down)
        /// </summary>
        Round = 0,

        /// <summary>
        /// Always round up
        /// </summary>
        RoundUp = 1,

        /// <summary>
        /// Always round down
        /// </summary>
        RoundDown = 2,
    }  
    #endregion

   #region Common
   /// <summary>
   /// None is the default value of 0.
   /// </summary>
   internal enum Justifications
   {
      None,
      OnRight,
      OnTop
   }
   #endregion
}
