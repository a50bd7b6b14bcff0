// Functions of the absent native half of this mixed-mode module that its managed wrappers call,
// declared as extern unmanaged methods. They cannot run here: the native code is not in the build.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal static unsafe partial class NativeModule
{
    // Connector specification probes: does the connector carry this specification.
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool BalancedPowerSpecification_Exists(global::Workflow.Connectors.Connector* conn);

    /// <summary>
    /// The U1 return attribute makes the marshaller read one byte for the bool, so a nonzero byte
    /// means true and the rest of the return register is ignored.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool CableTraySpecification_Exists(global::Workflow.Connectors.Connector* conn);

    /// <summary>
    /// The connector is passed as a raw native pointer, so a Connector* from
    /// ConnectorCollection_Item fits directly; a null pointer goes to native code with no managed
    /// check.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ConduitSpecification_Exists(global::Workflow.Connectors.Connector* conn);

    /// <summary>
    /// PreserveSig keeps the native signature as written: the bool comes back as the return value,
    /// and no HRESULT is turned into an exception.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool DuctSpecification_Exists(global::Workflow.Connectors.Connector* conn);

    /// <summary>
    /// SuppressUnmanagedCodeSecurity lets each probe call skip the stack walk the runtime would
    /// otherwise make for unmanaged code permission.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GenericElectricalSpecification_Exists(global::Workflow.Connectors.Connector* conn);

    /// <summary>
    /// The seven probes share one signature, a Connector* in and a one-byte bool out; a new kind
    /// needs all three attributes and the MarshalAs return.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool PipeSpecification_Exists(global::Workflow.Connectors.Connector* conn);

    /// <summary>
    /// The U1 attribute matters because bool's default marshaling is a four-byte Win32 BOOL, which
    /// would not match a one-byte native bool.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool UnbalancedPowerSpecification_Exists(global::Workflow.Connectors.Connector* conn);

    // Package files: the address of each file kind's identifier string and the conversion from a
    // generic package file (the result is a new native object).
    internal static extern void* BuildingComponentFile_WorkflowId
    {
        // The attributes sit on the accessor because the getter is the method bound to native
        // code; the extern property itself has no body.
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        get;
    }

    /// <summary>
    /// The section comment says the result is a new native object, so the caller becomes
    /// responsible for it; it is distinct from the PackageFile passed in, which PackageFile_Delete
    /// frees.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.BuildingComponent.Package.BuildingComponentFile* BuildingComponentFile_ToBuildingComponentFile(global::Workflow.Package.PackageFile* file);

    /// <summary>
    /// BuildingSiteFile.WorkflowId casts this address to char** and dereferences it once, so the
    /// value points at the string pointer, not at the characters; read
    /// BuildingComponentFile_WorkflowId the same way.
    /// </summary>
    internal static extern void* BuildingSiteFile_WorkflowId
    {
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        get;
    }

    /// <summary>
    /// BuildingSiteFile.ToBuildingSiteFile forwards its argument here unchanged and returns this
    /// newly created object to its caller.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.BuildingSite.Package.BuildingSiteFile* BuildingSiteFile_ToBuildingSiteFile(global::Workflow.Package.PackageFile* file);

    // Collections: element count and the element at a position (owned by the collection).
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int ComponentCollection_Count(global::Workflow.BuildingComponent.ComponentCollection* col);

    /// <summary>
    /// Pairs with ComponentCollection_Count on the same pointer; the result belongs to the
    /// collection, so it is not for Component_Delete and is invalid once ComponentCollection_Delete
    /// frees the collection.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.BuildingComponent.Component* ComponentCollection_Item(global::Workflow.BuildingComponent.ComponentCollection* col, int index);

    /// <summary>
    /// The int count bounds the int index that BuildingCollection_Item accepts; the managed side
    /// does no range check before the native call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int BuildingCollection_Count(global::Workflow.BuildingSite.BuildingCollection* col);

    /// <summary>
    /// A Building read here is owned by its collection, unlike one a wrapper owns and frees with
    /// Building_Delete.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.BuildingSite.Building* BuildingCollection_Item(global::Workflow.BuildingSite.BuildingCollection* col, int index);

    /// <summary>
    /// Every door declaration here types the collection as Coordinate3: Count, Item and
    /// DoorCollection_Delete alike, so a door list is passed as that pointer type.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int DoorCollection_Count(global::Workflow.Collections.Coordinate3* col);

    /// <summary>
    /// Returns a Workflow.BuildingSite.Data.Door pointer owned by the Coordinate3 collection it
    /// came from.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.BuildingSite.Data.Door* DoorCollection_Item(global::Workflow.Collections.Coordinate3* col, int index);

    /// <summary>
    /// Floor declarations use Coordinate4 as the collection type in Count, Item and
    /// FloorCollection_Delete.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int FloorCollection_Count(global::Workflow.Collections.Coordinate4* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.BuildingSite.Data.Floor* FloorCollection_Item(global::Workflow.Collections.Coordinate4* col, int index);

    /// <summary>
    /// Roof collections are typed as ExtentBox and roof drains as AnchorPoint; each Count, Item and
    /// Delete triple keeps its own type, so passing a mismatched pointer needs an explicit cast.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int RoofCollection_Count(global::Workflow.Collections.ExtentBox* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.BuildingSite.Data.Roof* RoofCollection_Item(global::Workflow.Collections.ExtentBox* col, int index);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int RoofDrainCollection_Count(global::Workflow.Collections.AnchorPoint* col);

    /// <summary>
    /// The RoofDrain pointer stays owned by the AnchorPoint collection it was read from.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.BuildingSite.Data.RoofDrain* RoofDrainCollection_Item(global::Workflow.Collections.AnchorPoint* col, int index);

    /// <summary>
    /// Items of this collection are the Connector pointers that the specification probes above
    /// accept.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int ConnectorCollection_Count(global::Workflow.Connectors.ConnectorCollection* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.Connectors.Connector* ConnectorCollection_Item(global::Workflow.Connectors.ConnectorCollection* col, int index);

    /// <summary>
    /// The generic collection is typed as DirectionVector throughout, and its items are
    /// Workflow.Data.Generic objects.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int GenericCollection_Count(global::Workflow.Collections.DirectionVector* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.Data.Generic* GenericCollection_Item(global::Workflow.Collections.DirectionVector* col, int index);

    /// <summary>
    /// Property items read through here are owned by the collection; Property_Delete is for a
    /// Property the wrapper owns itself.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int PropertyCollection_Count(global::Workflow.Data.PropertyCollection* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.Data.Property* PropertyCollection_Item(global::Workflow.Data.PropertyCollection* col, int index);

    /// <summary>
    /// Tables split the same way: Table_Delete frees an owned Table, and TableCollection_Delete
    /// frees the collection that owns its items.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int TableCollection_Count(global::Workflow.Data.TableCollection* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.Data.Table* TableCollection_Item(global::Workflow.Data.TableCollection* col, int index);

    /// <summary>
    /// GraphicsId items follow the same Count and Item pattern, with GraphicsId_Delete and
    /// GraphicsIdCollection_Delete for owned objects.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int GraphicsIdCollection_Count(global::Workflow.Graphics.GraphicsIdCollection* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.Graphics.GraphicsId* GraphicsIdCollection_Item(global::Workflow.Graphics.GraphicsIdCollection* col, int index);

    /// <summary>
    /// A Representation read here belongs to this collection, while Representation_Delete is for
    /// one a wrapper owns.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int RepresentationCollection_Count(global::Workflow.Representations.RepresentationCollection* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.Representations.Representation* RepresentationCollection_Item(global::Workflow.Representations.RepresentationCollection* col, int index);

    /// <summary>
    /// ResourceCollection, DataResourceCollection and GraphicsResourceCollection are three separate
    /// native types, each with its own Count, Item and Delete, so one is not read through another's
    /// Item without a cast.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int ResourceCollection_Count(global::Workflow.Resources.ResourceCollection* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.Resources.Resource* ResourceCollection_Item(global::Workflow.Resources.ResourceCollection* col, int index);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int DataResourceCollection_Count(global::Workflow.Resources.DataResourceCollection* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.Resources.DataResource* DataResourceCollection_Item(global::Workflow.Resources.DataResourceCollection* col, int index);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int GraphicsResourceCollection_Count(global::Workflow.Resources.GraphicsResourceCollection* col);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern global::Workflow.Resources.GraphicsResource* GraphicsResourceCollection_Item(global::Workflow.Resources.GraphicsResourceCollection* col, int index);

    // Deleting destructors of the native objects that a wrapper owns.
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void Component_Delete(global::Workflow.BuildingComponent.Component* obj);

    /// <summary>
    /// Frees the collection; Component pointers earlier returned by ComponentCollection_Item belong
    /// to it and must not be used afterwards.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void ComponentCollection_Delete(global::Workflow.BuildingComponent.ComponentCollection* obj);

    /// <summary>
    /// Call at most once per owned Building; the pointer dangles after the call, so a wrapper
    /// should clear its copy.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void Building_Delete(global::Workflow.BuildingSite.Building* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void BuildingCollection_Delete(global::Workflow.BuildingSite.BuildingCollection* obj);

    /// <summary>
    /// Takes the same Coordinate3 pointer that DoorCollection_Count and DoorCollection_Item read.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void DoorCollection_Delete(global::Workflow.Collections.Coordinate3* obj);

    /// <summary>
    /// Takes the Coordinate4 pointer of the floor collection; floors read from it are no longer
    /// valid after the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void FloorCollection_Delete(global::Workflow.Collections.Coordinate4* obj);

    /// <summary>
    /// Takes the ExtentBox pointer used for roof collections.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void RoofCollection_Delete(global::Workflow.Collections.ExtentBox* obj);

    /// <summary>
    /// Takes the AnchorPoint pointer used for roof drain collections.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void RoofDrainCollection_Delete(global::Workflow.Collections.AnchorPoint* obj);

    /// <summary>
    /// Once this runs, Connector pointers taken from the collection must no longer go to the
    /// specification probes.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void ConnectorCollection_Delete(global::Workflow.Connectors.ConnectorCollection* obj);

    /// <summary>
    /// Takes the DirectionVector pointer used for generic collections.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void GenericCollection_Delete(global::Workflow.Collections.DirectionVector* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void Property_Delete(global::Workflow.Data.Property* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void PropertyCollection_Delete(global::Workflow.Data.PropertyCollection* obj);

    /// <summary>
    /// StandardData and UnitsHeader have deleters but no collection or accessor declared here, so
    /// they reach this class only as objects a wrapper owns.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void StandardData_Delete(global::Workflow.Data.StandardData* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void Table_Delete(global::Workflow.Data.Table* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void TableCollection_Delete(global::Workflow.Data.TableCollection* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void UnitsHeader_Delete(global::Workflow.Data.UnitsHeader* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void GraphicsId_Delete(global::Workflow.Graphics.GraphicsId* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void GraphicsIdCollection_Delete(global::Workflow.Graphics.GraphicsIdCollection* obj);

    /// <summary>
    /// Frees a generic package file; the file objects the two conversion functions make from it are
    /// separate new objects.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void PackageFile_Delete(global::Workflow.Package.PackageFile* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void Representation_Delete(global::Workflow.Representations.Representation* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void RepresentationCollection_Delete(global::Workflow.Representations.RepresentationCollection* obj);

    /// <summary>
    /// Frees a single owned Resource, not one read through ResourceCollection_Item.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void Resource_Delete(global::Workflow.Resources.Resource* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void ResourceCollection_Delete(global::Workflow.Resources.ResourceCollection* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void DataResourceCollection_Delete(global::Workflow.Resources.DataResourceCollection* obj);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void GraphicsResourceCollection_Delete(global::Workflow.Resources.GraphicsResourceCollection* obj);

    /// <summary>
    /// The only deleter here for a type outside the Workflow namespaces; like every deleter, it
    /// hands a null or already freed pointer to native code with no managed check.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void IDesignComponent_Delete(global::prirorio.IDesignComponent* obj);
}
