/*
 * Maps MEP database objects to their Op wrapper classes and orders object ids by MEP type. A
 * single instance is created when the class is first used. Its constructor fills ObjectTypes with
 * fifteen MEP runtime classes and FilteredObjectTypes with five wire and schematic class names.
 * CreateObject picks a wrapper by the object's runtime class name and returns null for any other
 * class. Sort uses GetObjectType to bucket ids by the integer value of AMEObjectTypeEnum, then
 * rebuilds the collection bucket by bucket. A new MEP type must be added to Initialize, to both
 * name switches, and within the bucket count Sort uses.
 */
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Building.Hvac.DatabaseServices;
using Autodesk.Aec.Building.Piping.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Aec.Ifc.Common.Interface;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Collections.Generic;
using Autodesk.Aec.Building.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    public class OpMepObjectFactory : OpObjectFactoryBase
    {
        /// <summary>
        /// The static initializer runs the private constructor once, so ObjectTypes and
        /// FilteredObjectTypes are filled before GetInstance can return.
        /// </summary>
        private static OpMepObjectFactory m_instance = new OpMepObjectFactory();

        private OpMepObjectFactory()
        {
            Initialize();
        }

        public static OpMepObjectFactory GetInstance()
        {
            return m_instance;

        }

        private void Initialize()
        {
            // Both lists are cleared before they are filled, so an entry is never added twice to
            // content already held by the base class.
            ObjectTypes.Clear();

            // predefined object types
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(Duct))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(DuctFitting))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(DuctCustomFitting))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(DuctFlex))));

            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(Pipe))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(PipeFitting))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(PipeCustomFitting))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(PipeFlex))));

            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(CableTray))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(CableTrayFitting))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(Conduit))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(ConduitFitting))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(Device))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(Panel))));
            ObjectTypes.Add(new OpObjectType(RXObject.GetClass(typeof(MultiViewPart))));

            FilteredObjectTypes.Clear();
            FilteredObjectTypes.Add("AecbDbWire");                 // Electrical Wire
            FilteredObjectTypes.Add("AecbDbSchematic");            // Pipe/Duct/Conduit Schematic
            FilteredObjectTypes.Add("AecbDbSchematicPipe");        // Pipe Schematic
            FilteredObjectTypes.Add("AecbDbSchematicPipeFitting"); // Pipe Fitting Schematic
            FilteredObjectTypes.Add("AecbDbSchematicSymbol");      // Elec/Duct Schematic

        }

        /// <summary>
        /// Forwards with alwaysReturnObject set to false. The five-argument overload chooses the
        /// wrapper from the class name alone.
        /// </summary>
        public override OpObjectBase CreateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, OpSpatialContainerBase container)
        {
            return CreateObject(id, transformation, tm, false, container);
        }

        /// <summary>
        /// Maps the runtime class name to an AMEObjectTypeEnum value, and any unlisted name gives
        /// kAMEObjTypeEnum_Unknow. Sort uses the integer value of the result as a bucket index, so
        /// every value returned here must fall between 0 and 15. A value outside that range makes
        /// the list index in Sort throw.
        /// </summary>
        private AMEObjectTypeEnum GetObjectType(ObjectId id)
        {
            RXClass rxc = id.ObjectClass;
            AMEObjectTypeEnum rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_Unknow;

            switch (rxc.Name)
            {
                case "AecbDbDuct":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_Duct;
                    break;
                case "AecbDbDuctFitting":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_DuctFitting;
                    break;
                case "AecbDbDuctCustomFitting":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_DuctCustomFitting;
                    break;
                case "AecbDbDuctFlex":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_DuctFlex;
                    break;
                case "AecbDbPipe":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_Pipe;
                    break;
                case "AecbDbPipeFitting":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_PipeFitting;
                    break;
                case "AecbDbPipeCustomFitting":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_PipeCustomFitting;
                    break;
                case "AecbDbPipeFlex":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_PipeFlex;
                    break;
                case "AecbDbCableTray":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_CableTray;
                    break;
                case "AecbDbCableTrayFitting":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_CableTrayFitting;
                    break;
                case "AecbDbConduit":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_Conduit;
                    break;
                case "AecbDbConduitFitting":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_ConduitFitting;
                    break;
                case "AecbDbDevice":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_Device;
                    break;
                case "AecbDbPanel":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_Panel;
                    break;
                case "AecbDbMvPart":
                    rtVal = AMEObjectTypeEnum.kAMEObjTypeEnum_MvPart;
                    break;

                default:
                    break;
            }

            return rtVal;
        }

        public override OpObjectBase CreateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, bool alwaysReturnObject, OpSpatialContainerBase container)
        {
            OpObjectBase op = null;

            // The names are compared exactly, including case, and are the same strings as in
            // GetObjectType. A class name that is not listed falls to default and yields null.
            switch (id.ObjectClass.Name)
            {
                case "AecbDbDuct":
                    op = new OpDuct(id, transformation);
                    break;
                case "AecbDbDuctFitting":
                    op = new OpDuctFitting(id, transformation);
                    break;
                case "AecbDbDuctCustomFitting":
                    op = new OpDuctCustomFitting(id, transformation);
                    break;
                case "AecbDbDuctFlex":
                    op = new OpDuctFlex(id, transformation);
                    break;
                case "AecbDbPipe":
                    op = new OpPipe(id, transformation);
                    break;
                case "AecbDbPipeFitting":
                    op = new OpPipeFitting(id, transformation);
                    break;
                case "AecbDbPipeCustomFitting":
                    op = new OpPipeCustomFitting(id, transformation);
                    break;
                case "AecbDbPipeFlex":
                    op = new OpPipeFlex(id, transformation);
                    break;
                case "AecbDbCableTray":
                    op = new OpCableTray(id, transformation);
                    break;
                case "AecbDbCableTrayFitting":
                    op = new OpCableTrayFitting(id, transformation);
                    break;
                case "AecbDbConduit":
                    op = new OpConduit(id, transformation);
                    break;
                case "AecbDbConduitFitting":
                    op = new OpConduitFitting(id, transformation);
                    break;
                case "AecbDbDevice":
                    op = new OpDevice(id, transformation);
                    break;
                case "AecbDbPanel":
                    op = new OpPanel(id, transformation);
                    break;
                case "AecbDbMvPart":
                    op = new OpMvPart(id, transformation);
                    break;
                default:
                    break;
            }

            return op;
        }

        private OpObjectBase InstantiateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, OpSpatialContainerBase container)
        {
            return null;
        }

        public override OpObjectBase CreateObject(FwObjectBase fwObj)
        {
            return null;
        }

        /// <summary>
        /// Reorders ids in place into groups by MEP type. Within a group the original order is
        /// kept, because both the bucketing pass and the concatenation pass go in sequence.
        /// Example: ids [pipe p1, duct d1, pipe p2] end with p1 directly before p2. The order
        /// between the duct and pipe groups follows their enum values.
        /// </summary>
        public override void Sort(ref ObjectIdCollection ids, TransactionManager tm)
        {
            // separate objects according to their types, and concatenate the separated objects into one ObjectIdCollection
            // to make aec extend Acad's work
            IList<ObjectIdCollection> groupedList = new List<ObjectIdCollection>();
            // initialize all the groups 
            int cnt = 16;
            // Creates sixteen empty buckets, one for each index from 0 to 15. The bucket count
            // must cover every value GetObjectType can return.
            for (int i = 0; i < cnt; i++)
            {
                groupedList.Add(new ObjectIdCollection());
            }
            foreach (ObjectId id in ids)
            {
                int typeEnumInt = (int)GetObjectType(id);
                // Ids of unknown type are not dropped. They go into the bucket of
                // kAMEObjTypeEnum_Unknow's value and are written back with the rest.
                groupedList[typeEnumInt].Add(id);
            }

            // concatenate the groups
            ids.Clear();
            // Refills ids in ascending bucket index, so the final order is by enum value first and
            // by original position second.
            for (int i = 0; i < cnt; i++)
            {
                foreach (ObjectId id in groupedList[i])
                {
                    ids.Add(id);
                }
            }
        }
    }
}
