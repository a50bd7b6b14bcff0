/*
 * Registers an AutoCAD extension application whose load and unload hooks are both empty.
 */
namespace Autodesk.AutoCAD.Interfere
{
  public class MyApplication : Autodesk.AutoCAD.Runtime.IExtensionApplication
  {
    public void Terminate()
    { }

    public void Initialize()
    { }
  }
}
