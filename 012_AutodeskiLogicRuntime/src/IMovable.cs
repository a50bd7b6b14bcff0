/*
 * Declares one operation for moving an entity by a 2D vector.
 */
namespace Autodesk.iLogic.Runtime
{
   internal interface IMovable
   {
      void TranslateBy(GVector2d vector, Inventor.InventorServerObject app);
   } 
}
