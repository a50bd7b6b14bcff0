/*
 * Registers a fixed set of custom property provider factory types with the AEC property provider
 * manager when AutoCAD loads this extension, and unregisters them when it terminates. Initialize
 * and Terminate each fetch the manager singleton afresh and skip all work if it is null, so the
 * class keeps no state between the two calls. Each type goes through a private wrapper that
 * forwards it to the manager and swallows any exception, so a factory that fails does not stop the
 * others. The two lists name the same factory types in the same order, and any factory added to
 * one should be added to the other.
 */
using System;
using Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// AutoCAD finds this class through the IExtensionApplication interface and calls Initialize when
/// the assembly is loaded and Terminate when the application shuts down; the class has no fields,
/// so both calls work only from the manager singleton.
/// </summary>
public class AecCustomPropertyProvider : Autodesk.AutoCAD.Runtime.IExtensionApplication
{
    /// <summary>
    /// Registration follows the order of the list below; because each call is isolated by the
    /// wrapper, an exception from one type neither stops later types nor undoes earlier ones.
    /// </summary>
    public void Initialize()
    {
        // The manager is looked up here rather than cached, so Initialize works with whatever
        // instance getInstance returns at load time.
        Autodesk.Aec.PropertyManagement.PropertyProviderManager mgr = Autodesk.Aec.PropertyManagement.PropertyProviderManager.getInstance();
        // With no manager, nothing is registered and Initialize returns quietly; nothing in this
        // class tries again later, so these factories stay unregistered for the session.
        if (mgr != null)
        {
            // Only the Type object is handed over, never an instance; whether and when a factory
            // is constructed is left to the manager.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.PropertySetsProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BodyPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.ProfilePropertyProviderFactory), mgr);
            // Factories in sub-namespaces such as MvBlockRef and MvBlockDef are written with their
            // full path; a using directive for CustomPropertyProviders imports only its types, not
            // its nested namespaces.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MvBlockRef.MultiViewBlockReferenceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MvBlockDef.MultiViewBlockDefinitionProviderFactory), mgr);
            // AecMaterialProviderFactory sits in its own AecMaterials namespace and is registered
            // before the interference factories; its position only matters for keeping this list
            // aligned with Terminate's.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.AecMaterials.AecMaterialProviderFactory), mgr);
            // EntityInterferenceProviderFactory and GridAssemblyInterferenceProviderFactory have
            // empty bodies, so all their behavior comes from _GInterferenceProviderFactory closed
            // over EntityInterference and GridAssemblyInterference respectively.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.EntityInterferenceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridAssemblyInterferenceProviderFactory), mgr);
            // The NestedGrid factories, from InfillDefinition through EdgeProfileOverride, are
            // registered as one consecutive block; Terminate unregisters them in the same
            // sequence.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.InfillDefinitionProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.DivisionProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.DivisionRepeatProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.DivisionManualProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.CellAssignmentProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.EdgeAssignmentProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.CellMergeProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.CellOverrideProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.EdgeOverrideProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.EdgeProfileOverrideProviderFactory), mgr);
            // The anchor factory comes from the GridAssemblyAnchor namespace and is the only entry
            // taken from it.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridAssemblyAnchor.AnchorEntityToGridAssemblyProviderFactory), mgr);
            // GridUv, GridUvw and GridAssembly property factories are registered next to each
            // other, so all grid-related providers are in place before the AEC object factories
            // that follow.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridUvPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridUvwPropertyProviderFactory), mgr);
            // GridAssemblyPropertyProviderFactory is built with ShowPrimaryOnly and supplies a
            // NumberCells value that counts cells that are not void, not transferred and are leaf
            // cells; for example, six leaf cells with one void and one transferred report 4, and a
            // non-GridAssembly object gets null.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridAssemblyPropertyProviderFactory), mgr);
            // Section2dStyleProviderFactory is taken from the SectionElevationStyle namespace and
            // needs the full path like the other nested entries.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle.Section2dStyleProviderFactory), mgr);
            // From here through MemberComponent the list names factories for AEC object types by
            // their factory names: mass, railing, roof segment, slab, stair, wall, space, member
            // and trim plane.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MassGroupProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MassElementProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.RailingProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.RoofSegmentProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SlabBase.SlabBaseProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SlabInterferenceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StairProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StairStyleProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.WallCustomProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.WallInterferenceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.WallModifierCustomProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SpaceInterferenceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MemberInterferenceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TrimPlaneProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MemberComponentProviderFactory), mgr);
            // From here through MLeaderAttributeCollection the factories are named after base
            // AutoCAD database types such as block table records, curves, tables, polylines,
            // solids, text, dimensions and leaders.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BlockTableRecordContentPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BlockTableRecordPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Curve2dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Curve3dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.CurvePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.FacePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.HatchProviderFactory), mgr);
            // LeaderProviderFactory is the only factory in this group from a nested namespace,
            // Leader, so it carries the extra path segment.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader.LeaderProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MlinePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NotesAndDocsPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Point2dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Point3dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SplineProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SurfaceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TableContentPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TableDataLinkPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TablePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Vector2dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Vector3dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.PolylineProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Polyline2dProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Polyline3dProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.RegionPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Solid2dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.PolyfaceMeshPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.PolygonMeshPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.HelixPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TracePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BlockReferenceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Solid3dProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.DBTextPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.DimensionPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MTextPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.FeatureControlFramePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MLeaderPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MLeaderAttributeCollectionProviderFactory), mgr);
            // BoundSpaces is the last registration; a factory appended after it needs a matching
            // line at the end of Terminate's list so it is also removed on shutdown.
            registerCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BoundSpaces.BoundSpacesProviderFactory), mgr);
        }
    }

    /// <summary>
    /// Unregistration runs in the same order as registration, not in reverse; because the wrapper
    /// swallows exceptions, a type whose registration failed in Initialize still reaches unregister
    /// without stopping the loop.
    /// </summary>
    public void Terminate()
    {
        // The manager is fetched again instead of being reused from Initialize, because the class
        // holds no reference to it between the two calls.
        Autodesk.Aec.PropertyManagement.PropertyProviderManager mgr = Autodesk.Aec.PropertyManagement.PropertyProviderManager.getInstance();
        // A null manager here skips all unregistration, even if Initialize found a manager and
        // registered every type.
        if (mgr != null)
        {
            // Each line mirrors the matching registration in Initialize at the same list position,
            // which makes a missing or extra pair easy to spot when comparing the two methods.
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.PropertySetsProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BodyPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.ProfilePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MvBlockRef.MultiViewBlockReferenceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MvBlockDef.MultiViewBlockDefinitionProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.AecMaterials.AecMaterialProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.EntityInterferenceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridAssemblyInterferenceProviderFactory), mgr);
            // The NestedGrid block is unregistered consecutively, matching its block in
            // Initialize.
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.InfillDefinitionProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.DivisionProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.DivisionRepeatProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.DivisionManualProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.CellAssignmentProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.EdgeAssignmentProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.CellMergeProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.CellOverrideProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.EdgeOverrideProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid.EdgeProfileOverrideProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridAssemblyAnchor.AnchorEntityToGridAssemblyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridUvPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridUvwPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridAssemblyPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle.Section2dStyleProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MassGroupProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MassElementProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.RailingProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.RoofSegmentProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SlabBase.SlabBaseProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SlabInterferenceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StairProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StairStyleProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.WallCustomProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.WallInterferenceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.WallModifierCustomProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SpaceInterferenceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MemberInterferenceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TrimPlaneProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MemberComponentProviderFactory), mgr);
            // The base AutoCAD type factories start here, in the same order as their
            // registrations.
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BlockTableRecordContentPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BlockTableRecordPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Curve2dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Curve3dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.CurvePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.FacePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.HatchProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader.LeaderProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MlinePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NotesAndDocsPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Point2dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Point3dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SplineProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SurfaceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TableContentPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TableDataLinkPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TablePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Vector2dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Vector3dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.PolylineProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Polyline2dProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Polyline3dProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.RegionPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Solid2dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.PolyfaceMeshPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.PolygonMeshPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.HelixPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.TracePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BlockReferenceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Solid3dProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.DBTextPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.DimensionPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MTextPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.FeatureControlFramePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MLeaderPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MLeaderAttributeCollectionProviderFactory), mgr);
            // BoundSpaces is unregistered last, matching its place at the end of Initialize.
            unregisterCustomProviderFactory(typeof(Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BoundSpaces.BoundSpacesProviderFactory), mgr);
        }
    }

    /// <summary>
    /// Forwards one type to the manager and catches every Exception, so Initialize never sees a
    /// failure and nothing records which types failed to register; the inner call is made on mgr,
    /// so it goes to the manager's method and does not recurse into this wrapper despite the shared
    /// name.
    /// </summary>
    private void registerCustomProviderFactory(Type factoryType, Autodesk.Aec.PropertyManagement.PropertyProviderManager mgr)
    {
        try
        {
            // The wrapper does not check mgr for null; it relies on both callers having checked it
            // before the first call.
            mgr.registerCustomProviderFactory(factoryType);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Shutdown counterpart of the register wrapper: any Exception from the manager is swallowed,
    /// so Terminate keeps working through its list after a failure.
    /// </summary>
    private void unregisterCustomProviderFactory(Type factoryType, Autodesk.Aec.PropertyManagement.PropertyProviderManager mgr)
    {
        try
        {
            // The same precondition holds here: mgr is non-null because Terminate checks it before
            // calling.
            mgr.unregisterCustomProviderFactory(factoryType);
        }
        catch (Exception) { }
    }
}
