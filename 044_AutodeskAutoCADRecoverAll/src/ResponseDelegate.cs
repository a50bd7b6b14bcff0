/*
 * Defines a callback type that receives two integer counts and a file path.
 */
using System.Windows.Forms;

namespace Autodesk.AutoCAD.RecoverAll
{
    public delegate void ResponseDelegate(int current, int total, string filePath);
}
