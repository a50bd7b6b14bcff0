/*
 * Exposes wall modifier properties: whether the modifier is measured to the centerline, and the
 * formula descriptions of its start and end elevations. Each descriptor registers itself as value
 * provider and returns null for any object that is not a WallModifier.
 * WallModifierCustomProperties adds the three descriptors, and the provider and factory bind that
 * property set to wall modifiers. Both the group and the provider take their label from the
 * "Wall.Modifier" string key.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Arch;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.Arch.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;

    public class MeasureToCenterPropertyDescriptor : SimplePropertyDescriptor,
	IPropertyValueProvider
    {

	public MeasureToCenterPropertyDescriptor()
	{  
	    Name = "MeasureToCenter";
	    DisplayName = StringResourceManager.GetString("Wall.Modifier.MeasureToCenter");
	    Description = DisplayName;

	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    if (obj is Autodesk.Aec.Arch.DatabaseServices.WallModifier)
	    {
            	Autodesk.Aec.Arch.DatabaseServices.WallModifier wm = obj as Autodesk.Aec.Arch.DatabaseServices.WallModifier;
		// Only the centerline measure type yields true; any other MeasureToType reports false.
		return	 wm.XPosition.MeasureToType == CurveXMeasureToType.MEASURETO_CENTERLINE;
	    }
	    return null;
	}
    };

    public class EndElevationOffsetPropertyDescriptor : SimplePropertyDescriptor,
	IPropertyValueProvider
    {
	public EndElevationOffsetPropertyDescriptor()
	{  
	    Name = "EndElevationOffset";
	    DisplayName = StringResourceManager.GetString("Wall.Modifier.EndElevationOffset");
	    Description = DisplayName;

	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    if (obj is Autodesk.Aec.Arch.DatabaseServices.WallModifier)
	    {
            	Autodesk.Aec.Arch.DatabaseServices.WallModifier wm = obj as Autodesk.Aec.Arch.DatabaseServices.WallModifier;
		// Returns the end elevation's formula description text, not a numeric offset.
		return	 wm.EndElevation.FormulaDescription;
	    }
	    return null;
	}
    };

    public class StartElevationOffsetPropertyDescriptor : SimplePropertyDescriptor,
	IPropertyValueProvider
    {
	public StartElevationOffsetPropertyDescriptor()
	{  
	    Name = "StartElevationOffset";
	    DisplayName = StringResourceManager.GetString("Wall.Modifier.StartElevationOffset");
	    Description = DisplayName;

	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    if (obj is Autodesk.Aec.Arch.DatabaseServices.WallModifier)
	    {
            	Autodesk.Aec.Arch.DatabaseServices.WallModifier wm = obj as Autodesk.Aec.Arch.DatabaseServices.WallModifier;
		// Same as the end offset, but read from StartElevation.
		return	 wm.StartElevation.FormulaDescription;
	    }
	    return null;
	}
    };

    public class WallModifierCustomProperties:
    _GSimpleObjectProperties<Autodesk.Aec.Arch.DatabaseServices.WallModifier>
    {
	internal enum Constants
	{
	    AECAA_STR_DISPLAYNAME_AECDBWALL_WALL = 14776
	};

	public WallModifierCustomProperties() : base() { }
	public WallModifierCustomProperties(object obj) : base(obj) { }
	public WallModifierCustomProperties(object obj,
	      Autodesk.Aec.PropertyManagement.IObjectProperties parent) :
	      base(obj, parent)
	{ }
	protected override string getLocalString()
	{
	    // Uses the same "Wall.Modifier" key as the provider's label, so the group and the provider
	    // show one name.
	    return StringResourceManager.GetString("Wall.Modifier");
	}
	protected override void addPropertyDescriptors()
	{
	    // Added in a fixed order: measure-to-center, end offset, then start offset.
	    m_properties.Add(new MeasureToCenterPropertyDescriptor());
	    m_properties.Add(new EndElevationOffsetPropertyDescriptor());
	    m_properties.Add(new StartElevationOffsetPropertyDescriptor());
	}
    }

    /// <summary>
    /// Binds wall modifiers to WallModifierCustomProperties, passing the same base flags as the
    /// stair and stair style providers.
    /// </summary>
    public class WallModifierCustomPropertyProvider:
    _GSimplePropertyProvider<WallModifierCustomProperties,
    Autodesk.Aec.Arch.DatabaseServices.WallModifier>
    {
	public WallModifierCustomPropertyProvider(object obj1, object obj2,
	      IPropertyProvider parentProvider) :
	      base(obj1,obj2,parentProvider,false,true)
	{ }

	public WallModifierCustomPropertyProvider() : base() { }

	protected override string getLocalString()
	{
	    return StringResourceManager.GetString("Wall.Modifier");
	}
    };

    /// <summary>
    /// Registers WallModifierCustomPropertyProvider for wall modifiers with the EXPAND collection
    /// behavior.
    /// </summary>
    public class WallModifierCustomProviderFactory :
    _GPropertyProviderFactory<WallModifierCustomPropertyProvider,Autodesk.Aec.Arch.DatabaseServices.WallModifier>
    {
	public WallModifierCustomProviderFactory() : base(PropertyCollectionBehaviorType.EXPAND)
	{
	}
    };
