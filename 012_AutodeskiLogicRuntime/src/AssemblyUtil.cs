/*
 * Finds Inventor assembly occurrences and user coordinate systems by name, and returns null
 * instead of throwing when nothing matches. FindOccurrence checks the top-level occurrences first.
 * Only then does it search each subtree depth-first through the recursive helper, so a top-level
 * match beats a nested one. The two public static delegate fields hold lookup routines that are
 * set from outside this class.
 */
using Autodesk.iLogic.Runtime.Resources;
using Autodesk.iLogic.Types;
using Inventor;
using System;

namespace Autodesk.iLogic.Runtime
{
  public static class AssemblyUtil
  {
    /// <summary>
    /// This is a public static hook that nothing in this class assigns or calls; invoking it while
    /// it is null throws NullReferenceException.
    /// </summary>
    public static AssemblyUtil.FindComponentDelegate FindComponent;
    public static AssemblyUtil.FindComponentEntityDelegate FindEntity;

    public static ComponentOccurrence FindOccurrence(AssemblyDocument assemDoc, string name)
    {
      if (assemDoc == null)
        return null;
      AssemblyComponentDefinition componentDefinition = assemDoc.ComponentDefinition;
      // The first pass compares only top-level names, ignoring case, so "bolt:1" finds "Bolt:1".
      foreach (ComponentOccurrence occurrence in componentDefinition.Occurrences)
      {
        if (string.Equals(occurrence.Name, name, StringComparison.OrdinalIgnoreCase))
          return occurrence;
      }
      // The second pass searches each top-level subtree depth-first, in order, and the first hit
      // at any depth ends the search.
      foreach (ComponentOccurrence occurrence in componentDefinition.Occurrences)
      {
        ComponentOccurrence componentOccurrenceB = AssemblyUtil.FindComponentOccurrenceB(occurrence, name);
        if (componentOccurrenceB != null)
          return componentOccurrenceB;
      }
      return null;
    }

    private static ComponentOccurrence FindComponentOccurrenceB(ComponentOccurrence compOcc, string compoName)
    {
      // The name test comes before the suppression test, so a suppressed occurrence can itself
      // match, but its children are never searched.
      if (string.Equals(compOcc.Name, compoName, StringComparison.OrdinalIgnoreCase))
        return compOcc;
      ComponentOccurrence componentOccurrence = null;
      try
      {
        if (compOcc.Suppressed)
          return null;
        if (compOcc.SubOccurrences != null)
        {
          // Children are taken from the definition cast to an assembly definition. Any exception
          // in this block, including one from that cast, is swallowed, so the subtree reports null
          // and the caller moves on to the next sibling.
          foreach (ComponentOccurrence occurrence in (compOcc.Definition as AssemblyComponentDefinition).Occurrences)
          {
            componentOccurrence = AssemblyUtil.FindComponentOccurrenceB(occurrence, compoName);
            if (componentOccurrence != null)
              return componentOccurrence;
          }
        }
      }
      catch
      {
      }
      return null;
    }

    internal static UserCoordinateSystem FindUCS(ComponentDefinition componentDefinition, string ucsName)
    {
      try
      {
        // The name goes to the collection indexer. A missing name or any other failure falls into
        // the empty catch and yields null, as does a definition that is neither an assembly nor a
        // part.
        if (componentDefinition is AssemblyComponentDefinition)
          return (componentDefinition as AssemblyComponentDefinition).UserCoordinateSystems[ucsName];
        if (componentDefinition is PartComponentDefinition)
          return (componentDefinition as PartComponentDefinition).UserCoordinateSystems[ucsName];
      }
      catch
      {
      }
      return null;
    }

    public delegate ComponentOccurrence FindComponentDelegate(Inventor.Document doc, ComponentArgument componentName, string callerName, string entityName);

    public delegate object FindComponentEntityDelegate(Inventor.Document rootDoc, ComponentArgument component, string entityName, string visibleCallerName);
  }
}
