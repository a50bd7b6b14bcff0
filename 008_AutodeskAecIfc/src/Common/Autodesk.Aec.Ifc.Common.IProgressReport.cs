using System.ComponentModel;

namespace Autodesk.Aec.Ifc.Common
{
  /// <summary>
  /// A simple interface to a simple progress report to monitor the progress bar and associated feedback.  Assume
  ///  a two level process, first level is a couunter ogf sorts, detail level is a description of how the first
  ///  item gets proceessed.  Orignially intended to support a long AutoCAD IFC Data exchange.
  /// </summary>   

  [TypeConverter(typeof(ExpandableObjectConverter))]  
  public interface IProgressReport
  {
    /// <summary>
    ///  Sets the the text discription of processsing activty by caller,  For example "Walls"
    ///  indicate the caller is currently processing walls.
    /// </summary>
    string MainProgressDesc { get;set; }
    /// <summary>
    ///  Counts number of calls to operator () <see cref=" Autodesk.Sample.WalApi.FeedbackForm"/> for this value.  Resets when MainProggressDesc changes.  
    ///  caller N
    /// </summary>
    int MainElementCount {get;set;}

    /// <summary>
    ///  Sets the total number of expected messages in the run, or 0xFFFFFFFF if not known.
    /// </summary>
    int MainElementTotal {get;set;}


    /// <summary>
    ///  Sets the the text discription of detail activty by caller.
    /// </summary>
    string DetailProgressDesc {get;set; }

    /// <summary>
    ///  Counts number of calls to operator () <see cref=" Autodesk.Sample.WalApi.FeedbackForm"/> for this value.  Resets when MainProggressDesc changes.  Calls with
    /// two arguemnts will work wit
    /// </summary>
    int DetailElementCount {get; set; }

    /// <summary>
    ///  Sets the total number of expected messages in the run, or 0xFFFFFFFF if not known.
    /// </summary>
    int DetailElementTotal {get; set; }

  }

}
