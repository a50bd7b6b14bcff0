/*
 * Supplies wall descriptors for the body modifiers, the sweeps and the automatic cleanup flag. The
 * body modifier and sweep descriptors both read the wall's custom geometry collection, keep only
 * entries of their own element type in an ArrayList subclass, and dispose the enumerator and
 * collection through PropertyUtilities before returning. The cleanup descriptor reports the
 * inverse of the wall's DontCleanup flag.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    /// <summary>
    /// The two ArrayList subclasses give body-modifier and sweep results separate runtime types;
    /// neither adds any members.
    /// </summary>
    internal class WallBodyModifierCollection : ArrayList
    {
	public WallBodyModifierCollection()
	{
	}
    }

    internal class WallSweepCollection : ArrayList
    {
	public WallSweepCollection()
	{
	}
    }

    public class BodyModifiersDescriptor : SimplePropertyDescriptor,
	IPropertyValueProvider
    {
	public BodyModifiersDescriptor()
	{
	    Name = "BodyModifiers";
	    LocalizableString ls = new LocalizableString(
	    LocalizableString.CommonResourceDll.ArchKitOplugs,
	    (uint)Constants.IDS_AECXARCHBASE_OPM_BODY_MODIFIERS);
	    DisplayName = ls.LocalText;
	    Description = ls.LocalText;
	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    // Protect ourself
	    if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
	    {
		return null;
	    }

	    // Runs only after the ClassValidator check against Wall, and the cast relies on that
	    // check.
	    Wall wall = obj as Wall;
	    WallCustomGeometryCollection customColl = wall.WallCustomGeometry;
	    int WallCustomGeometryBodyCount = customColl.Count;

	    // A wall with no custom geometry yields null rather than an empty list. A wall with
	    // geometry but no body entries yields an empty list.
	    if (WallCustomGeometryBodyCount <= 0) return null;

	    WallBodyModifierCollection boList = new WallBodyModifierCollection();
	    System.Collections.IEnumerator enumerator = customColl.GetEnumerator();

	    while (enumerator.MoveNext() == true)
	    {
		// The collection mixes bodies, sweeps and any other entries, so only
		// WallCustomGeometryBody items are kept.
		if (enumerator.Current is WallCustomGeometryBody)
		{
		    boList.Add(enumerator.Current);
		}
	    }

	    // The enumerator and collection are released only after every matching item has been
	    // copied into the list.
	    PropertyUtilities.disposeOfObject(enumerator);
	    PropertyUtilities.disposeOfObject(customColl);

	    return boList;
	}
	public System.Type supportedClassType() { return typeof(Autodesk.Aec.Arch.DatabaseServices.Wall); }

	private enum Constants
	{
	    IDS_AECXARCHBASE_OPM_BODY_MODIFIERS = 20592,
	};

    }

    public class SweepsDescriptor : SimplePropertyDescriptor,
	IPropertyValueProvider
    {
	public SweepsDescriptor()
	{
	    Name = "Sweeps";
	    LocalizableString ls = new LocalizableString(
			LocalizableString.CommonResourceDll.ArchKitOplugs, 
			(uint)Constants.IDS_AECXARCHBASE_OPM_SWEEP);
	    DisplayName = ls.LocalText;
	    Description = ls.LocalText;
	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    // Protect ourself
	    if (!ClassValidator.isDerivedFrom(obj,supportedClassType()))
	    {
		return null;
	    }

	    Wall wall = obj as Wall;
	    WallCustomGeometryCollection customColl = wall.WallCustomGeometry;
	    int cnt = customColl.Count;

	    // Same empty rule as body modifiers: zero entries give null, while entries with no sweeps
	    // among them give an empty list.
	    if (cnt <= 0) return null;

	    WallSweepCollection sweeps = new WallSweepCollection();
	    System.Collections.IEnumerator enumerator = customColl.GetEnumerator();

	    while (enumerator.MoveNext() == true)
	    {
		// Only WallCustomGeometrySweep entries are kept; bodies are left to
		// BodyModifiersDescriptor.
		if (enumerator.Current is WallCustomGeometrySweep)
		{
		    sweeps.Add(enumerator.Current);
		}
	    }

	    PropertyUtilities.disposeOfObject(enumerator);
	    PropertyUtilities.disposeOfObject(customColl);

	    return sweeps;
	}
	public System.Type supportedClassType() { return typeof(Autodesk.Aec.Arch.DatabaseServices.Wall); }

	private enum Constants
	{
	    IDS_AECXARCHBASE_OPM_SWEEP = 20746
	};

    }

    public class CleanupAutomaticallyPropertyDescriptor : SimplePropertyDescriptor,
	IPropertyValueProvider
    {
	public CleanupAutomaticallyPropertyDescriptor()
	{  
	    Name = "CleanupAutomatically";
	    LocalizableString localStr = new LocalizableString(
			LocalizableString.CommonResourceDll.ArchKitOplugs, 
			(uint)Constants.IDS_AECXARCHBASE_OPM_CLEANUP);
	    DisplayName = localStr.LocalText;
	    Description = DisplayName;
	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{ 
	    if (obj is Wall)
	    {
		Wall wall = obj as Wall;
		// Inverted, so a wall flagged DontCleanup reports false.
		return !wall.DontCleanup;
	    }
	    return null; 
	}

	private enum Constants
	{
	    IDS_AECXARCHBASE_OPM_CLEANUP = 20618
	};

    };
