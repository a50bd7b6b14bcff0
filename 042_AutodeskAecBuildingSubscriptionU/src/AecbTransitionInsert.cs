/*
 * Builds a part catalog query for a duct transition fitting from the properties of two duct parts
 * and adds the matching fitting to model space. The constructor wraps both ids in
 * AecbTransitionProperties, which supplies the shapes, sizes, offsets, placement vectors and
 * default fitting preference used throughout. Insert fills a DataQuery with domain, type, port
 * shapes and sizes. It checks the preference and the offset against a minimum tap length taken
 * from the drawing unit, and for DIN fittings adds taper and length parameters through
 * HandleTapSegments and HandleTapSegment. The first matching record becomes a DuctFitting aligned
 * to the start duct and appended within one transaction, which is aborted on any failure.
 */
namespace Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility
{
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.Runtime;

    using Autodesk.Aec.Building.DatabaseServices;
    using Autodesk.Aec.Building.Hvac.DatabaseServices;
    using Autodesk.Aec.Building.ApplicationServices;
    using Autodesk.Aec.ApplicationServices;
    using Autodesk.Aec.DatabaseServices;
    using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
    using PartManager = Autodesk.Aec.Building.ApplicationServices.PartManager;
    using System;


    #region Class AecbTransitionInsert
    /// <summary>
    /// Inserts a transition between two Hvac ducts
    /// </summary>
    internal class AecbTransitionInsert
    {
        ObjectId m_memberId1;
        ObjectId m_memberId2;
        /// <summary>
        /// Source of every shape, size, offset, placement and preference value that Insert uses.
        /// </summary>
        AecbTransitionProperties m_transitionProperties;

        /// <summary>
        /// AecbTransitionInsert constructor
        /// </summary>
        /// <param name="memberId1">Objectid of Hvac duct part</param>
        /// <param name="memberId2">Objectid of Hvac duct part</param>
        public AecbTransitionInsert(ObjectId memberId1, ObjectId memberId2)
        {
            m_transitionProperties = new AecbTransitionProperties(memberId1, memberId2);
            m_memberId1 = m_transitionProperties.StartId;  // In case swaped in AecbTransitionProperties constructor
            m_memberId2 = m_transitionProperties.EndId;
        }


        /// <summary>
        /// This function queries a transition fitting matching both ducts and inserts it
        /// into model space of the working drawing database.
        /// </summary>
        public void Insert()
        {
            DataQuery resultQuery = new DataQuery();

            // Fill in the data query with the appropriate parameters.
            resultQuery.Domain = Domain.DomainHvac;
            // Restricts the catalog search to HVAC duct fittings.
            resultQuery.Type = Autodesk.Aec.Building.DatabaseServices.Type.DuctFitting;

            // We want a transition
            resultQuery.EccentricFlag = QueryFlagState.QueryOn;

            // We want one end to match the first duct, the other end to match the second duct
            resultQuery.SetPortShape(1, m_transitionProperties.StartShape);
            // Port 1 describes the start duct and port 2 the end duct; only port 1 also gets a
            // connection type.
            resultQuery.SetPortShape(2, m_transitionProperties.EndShape);

            // Add the Connection Type
            resultQuery.SetConnectionType(1, m_transitionProperties.StartConnectionType);

            // Set the sizes (query needs start height and width)
            switch (m_transitionProperties.StartShape)
            {
                // Round ports take one size, while rectangular and oval ports take two; a shape
                // not listed here adds no size parameter for that port.
                case BuiltInShape.Round:
                    resultQuery.AddSizeParameter(Context.StdPartRound, 1, m_transitionProperties.StartWidthOrDia);
                    break;
                case BuiltInShape.Rectangular:
                    resultQuery.AddSizeParameter(Context.StdPartWidth, 1, m_transitionProperties.StartHeight);
                    resultQuery.AddSizeParameter(Context.StdPartHeight, 1, m_transitionProperties.StartWidthOrDia);
                    break;
                case BuiltInShape.Oval:
                    resultQuery.AddSizeParameter(Context.StdPartOval, 1, m_transitionProperties.StartHeight);
                    resultQuery.AddSizeParameter(Context.StdPartMajor, 1, m_transitionProperties.StartWidthOrDia);
                    break;
            }

            // Set the sizes (query needs end height and width)
            switch (m_transitionProperties.EndShape)
            {
                // Same mapping as for port 1, using the end duct's values against port index 2.
                case BuiltInShape.Round:
                    resultQuery.AddSizeParameter(Context.StdPartRound, 2, m_transitionProperties.EndWidthOrDia);
                    break;
                case BuiltInShape.Rectangular:
                    resultQuery.AddSizeParameter(Context.StdPartWidth, 2, m_transitionProperties.EndHeight);
                    resultQuery.AddSizeParameter(Context.StdPartHeight, 2, m_transitionProperties.EndWidthOrDia);
                    break;
                case BuiltInShape.Oval:
                    resultQuery.AddSizeParameter(Context.StdPartOval, 2, m_transitionProperties.EndHeight);
                    resultQuery.AddSizeParameter(Context.StdPartMajor, 2, m_transitionProperties.EndWidthOrDia);
                    break;
            }

            Database db = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
            TransactionManager transMgr = db.TransactionManager;
            // Started by hand rather than in a using block, so every exit below must end it:
            // commit on success, abort on the early return or any exception, and dispose in the
            // finally block.
            Transaction trans = transMgr.StartTransaction();

            // Id of the drawing setup object, opened inside the transaction to read the linear
            // unit.
            ObjectId DwgDrawSetupId = DrawingSetupVariables.GetInstance(db, true);

            try
            {

                // See if there is a valid default preference for hvac duct transition
                String strTransFittingGUID = m_transitionProperties.DefaultFittingGUID;
                // A null or empty fitting GUID means there is no usable default transition
                // preference; the exception carries the text from PromptForValidPreference and is
                // shown by the command.
                if ((strTransFittingGUID == null) || (strTransFittingGUID.Length == 0))
                {
                    throw new AecbDuctTransitionUtilityException(m_transitionProperties.PromptForValidPreference());
                }


                DataRawTable transPartTable = m_transitionProperties.DefaultFittingRawTable;
                if (transPartTable == null)
                {
                    throw new BuildingException(ErrorCode.TableDataMissingError);
                }
                // Pins the query to the single catalog part named by the preference GUID.
                resultQuery.PartGuid = strTransFittingGUID;

                // Get the minimum tap, if we need to create a tap fitting
                double dMinTapLength;
                DrawingSetupVariables drawingSetupVariables = trans.GetObject(DwgDrawSetupId, OpenMode.ForRead) as DrawingSetupVariables;
                BuiltInUnit unit = drawingSetupVariables.LinearUnit;

                // The minimum tap length is 50 for millimeter drawings and 2.0 for inch drawings;
                // other units convert a base value into the drawing unit, 50 millimeters when the
                // setup is metric and 2 inches when it is not.
                if (unit == BuiltInUnit.Millimeter)
                {
                    dMinTapLength = 50;
                }
                else
                {
                    if (unit == BuiltInUnit.Inch)
                    {
                        dMinTapLength = 2.0;
                    }
                    else // Unit is not metric or inches
                    {
                          if (drawingSetupVariables.IsMetric)
                        {
                            dMinTapLength = 50;
                            UnitType defDistUnitType = new UnitType(BuiltInUnit.Millimeter, 1);
                            UnitVariable defDistUnitVar = new UnitVariable(dMinTapLength, defDistUnitType, 1);

                            UnitType targetUnitType = new UnitType(unit, 1);
                            // Converting keeps the same physical minimum, so 50 millimeters is
                            // expressed in whatever metric unit the drawing uses.
                            UnitVariable targetUnitVar = UnitVariable.Convert(defDistUnitVar, targetUnitType);
                            dMinTapLength = targetUnitVar.Value;
                        }
                        else
                        {
                            dMinTapLength = 2;
                            UnitType defDistUnitType = new UnitType(BuiltInUnit.Inch, 1);
                            UnitVariable defDistUnitVar = new UnitVariable(dMinTapLength, defDistUnitType, 1);

                            UnitType targetUnitType = new UnitType(unit, 1);
                            UnitVariable targetUnitVar = UnitVariable.Convert(defDistUnitVar, targetUnitType);
                            dMinTapLength = targetUnitVar.Value;
                        }
                    }
                }

                // A non-positive minimum can only come from the unit conversion; it ends the
                // insert without adding anything and without an error.
                if (dMinTapLength <= 0)
                {
                    trans.Abort();
                    return;
                }

                // get the offset length
                double dOffsetLength = System.Math.Abs(m_transitionProperties.OffsetLength);

                // Die if the offset length is less than the min tap length
                if (dOffsetLength < dMinTapLength)
                {
                    // The absolute offset must be at least the minimum tap length; in an inch
                    // drawing an offset of 1.5 is below 2.0 and stops the insert with a too-close
                    // error.
                    throw new BuildingException(ErrorCode.NeedGreaterOffset, Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_DUCTS_TOO_CLOSE"));
                }

                // Choose the default segment taper length that is 1/5 the offset length unless this
                // calculated value is greater than the min tap length.
                //
                double dDefaultTapSegLength = dOffsetLength / 5.0;
                // Keeps the smaller of one fifth of the offset and the minimum tap length. An
                // offset of 100 mm gives 20, which is below 50 and kept, while 500 mm gives 100,
                // which is capped to 50.
                if (dDefaultTapSegLength > dMinTapLength)
                {
                    dDefaultTapSegLength = dMinTapLength;
                }

                // Half the difference between end and start sizes, so an end of 400 and a start of
                // 300 give 50; only the DIN branch uses these values.
                double dWidthChange = (m_transitionProperties.EndWidthOrDia - m_transitionProperties.StartWidthOrDia) / 2.0;
                double dHeightChange = (m_transitionProperties.EndHeight - m_transitionProperties.StartHeight) / 2.0;

                // Only DIN fittings get offset, taper and length parameters; other fittings are
                // queried by shapes, sizes and the part GUID alone.
                if (m_transitionProperties.DIN)
                {
                    resultQuery.AddSizeParameter(Context.StdSwitchPage2, 3, (m_transitionProperties.OffsetWidth + dWidthChange));
                    resultQuery.AddSizeParameter(Context.StdSwitchPage2, 4, (m_transitionProperties.OffsetHeight + dHeightChange));

                    double dStartTap, dEndTap;

                    // Now figure out the start and end taper lengths. If something is empty
                    // (the RawDataSource is DataSourceEmpty or DataSourceUnknown),
                    // then we use 0.0 as the taper length. If the field is a constant list, then we
                    // add the taper length to the query to ensure the query finds the correct part.
                    //
                    HandleTapSegments(resultQuery, transPartTable, dDefaultTapSegLength, out dStartTap, out dEndTap);
 
                    // Both taper lengths together must fit within the offset; tapers of 60 and 60
                    // on an offset of 100 stop the insert.
                    double dTapLengths = dStartTap + dEndTap;
                    if (dTapLengths > dOffsetLength)
                    {
                        throw new BuildingException(ErrorCode.NeedGreaterOffset, Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_DUCTS_TOO_CLOSE"));
                    }

                    // Only one length parameter is added, tried in order: overall length at index
                    // 1, offset minus both tapers at index 2, offset minus end taper at index 5,
                    // offset minus start taper at index 6. Any source except empty counts as
                    // present. An offset of 200 with tapers of 40 and 40 gives 120 for index 2 or
                    // 160 for index 5. If all four are empty, the preference is reported as
                    // unusable.
                    if (transPartTable.FindDataSourceByContextAndIndex(Context.StdSwitchPage2, 1) != DataSource.DataSourceEmpty)
                    {
                        // overall fitting length
                        resultQuery.AddSizeParameter(Context.StdSwitchPage2, 1, dOffsetLength);
                    }
                    else
                    {
                        if (transPartTable.FindDataSourceByContextAndIndex(Context.StdSwitchPage2, 2) != DataSource.DataSourceEmpty)
                        {
                            // dip length
                            resultQuery.AddSizeParameter(Context.StdSwitchPage2, 2, (dOffsetLength - dTapLengths));
                        }
                        else
                        {
                            if (transPartTable.FindDataSourceByContextAndIndex(Context.StdSwitchPage2, 5) != DataSource.DataSourceEmpty)
                            {
                                // left ( upper) taper length
                                resultQuery.AddSizeParameter(Context.StdSwitchPage2, 5, (dOffsetLength - dEndTap));
                            }
                            else
                            {
                                if (transPartTable.FindDataSourceByContextAndIndex(Context.StdSwitchPage2, 6) != DataSource.DataSourceEmpty)
                                {
                                    // right (lower) taper length
                                    resultQuery.AddSizeParameter(Context.StdSwitchPage2, 6, (dOffsetLength - dStartTap));
                                }
                                else
                                {
                                    throw new AecbDuctTransitionUtilityException(m_transitionProperties.PromptForValidPreference());
                                }
                            }
                        }
                    }
                }

                // Only the first record is used below, so an empty result is the only case checked
                // here.
                PartRecordTable outputTable = PartManager.GetPartTableIncludeCustomSize(resultQuery, 1);

                // Check to make sure it returned some data.
                if (outputTable.DataRecords.Count == 0)
                {
                    throw new BuildingException(ErrorCode.NoRecordsMatched);
                }

                // Create the part for return
                DuctFitting transitionFitting = new DuctFitting();
                // Database defaults and the drawing standard are applied before
                // CreatePartViaRecord builds the part from the first record.
                transitionFitting.SetDatabaseDefaults();
                transitionFitting.SetToStandard(db);

                PartManager.CreatePartViaRecord(outputTable, outputTable.DataRecords[0], transitionFitting);
                // Maps the world origin and axes onto the start point and the start duct's
                // direction, perpendicular and normal vectors, so the fitting is placed in the
                // first duct's frame.
                Matrix3d mxDucts = Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
                    m_transitionProperties.StartPoint, m_transitionProperties.StartVector, m_transitionProperties.StartPerpVector, m_transitionProperties.StartNormalVector);
                transitionFitting.TransformBy(mxDucts);
                // The system and, when one is set, the routing preference are copied from the
                // ducts before the default layer is applied.
                transitionFitting.SystemId = m_transitionProperties.SystemId;
                if (!m_transitionProperties.RoutingPreferenceId.IsNull)
                {
                    transitionFitting.RoutingPreferenceId = m_transitionProperties.RoutingPreferenceId;
                }
                transitionFitting.SetDefaultLayer();

                // ADD THE MEMBER TO THE DATABASE
                BlockTable bt = (BlockTable)transMgr.GetObject(db.BlockTableId, OpenMode.ForWrite, false);
                BlockTableRecord btr = (BlockTableRecord)transMgr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false);
                btr.AppendEntity(transitionFitting);
                transMgr.AddNewlyCreatedDBObject(transitionFitting, true);

                trans.Commit();
                return;
            }
            catch (System.Exception)
            {
                // Any failure, including the exceptions thrown above, rolls the transaction back
                // and is rethrown for the command to report.
                trans.Abort();
                throw;
            }
            finally
            {
                trans.Dispose();
            }
        }

        /// <summary>
        /// Returns the taper length for one field and, for some data sources, also adds it to the
        /// query. A null field gives 0; otherwise the default length applies unless the field's
        /// source overrides it.
        /// </summary>
        private double HandleTapSegment(DataQuery query, DataRawTable rawTable, DataField field,
            double dDefaultTapSegLength, double dOtherTapLength)
        {
            double dTapLength = 0.0;

            if (field != null)
            {
                dTapLength = dDefaultTapSegLength;
                // A constant list with exactly one entry uses that entry, and any non-null field
                // collection adds the chosen value. A default source adds the default, and a text
                // source reads the field's own value without adding it. Any other source returns
                // the default and adds nothing.
                switch (field.RawDataSource)
                {
                    case DataSource.ConstantList:
                        DataList dataList = rawTable.FindConstListByContextAndIndex(field.Context, field.Index);
                        if (dataList != null)
                        {
                            DataFieldCollection dataFields = dataList.DataFields;
                            if (dataFields != null)
                            {
                                if (dataFields.Count == 1)
                                {
                                    dTapLength = dataFields[0].ValueDouble;
                                }
                                query.AddSizeParameter(field.Context, field.Index, dTapLength);
                            }
                        }
                        break;

                    case DataSource.Default:
                        query.AddSizeParameter(field.Context, field.Index, dTapLength);
                        break;

                    case DataSource.Text:
                        dTapLength = field.ValueDouble;
                        break;

                    case DataSource.DataSourceUnknown:
                        // An unknown source takes the length passed in for the other end, so the
                        // two tapers match.
                        dTapLength = dOtherTapLength;
                        break;
                }
            }
            return dTapLength;
        }

        /// <summary>
        /// Computes the start taper first when its field has a source other than empty or unknown,
        /// otherwise the end taper. The side handled second receives the first side's length, so an
        /// unknown source there mirrors the other taper. Both fields are looked up under
        /// StdTaperLengthStart, index 1 for the start and 2 for the end. When neither side has such
        /// a source, both stay 0 and nothing is added to the query.
        /// </summary>
        private void HandleTapSegments(DataQuery query, DataRawTable rawTable, double dDefaultTapSegLength,
            out double dStartTap, out double dEndTap)
        {
            dStartTap = 0.0;
            dEndTap = 0.0;

            DataField startTapField = rawTable.FindDataFieldByContextAndIndex(Context.StdTaperLengthStart, 1);
            DataField endTapField = rawTable.FindDataFieldByContextAndIndex(Context.StdTaperLengthStart, 2);
            DataSource startDataSrc = DataSource.DataSourceEmpty;
            DataSource endDataSrc = DataSource.DataSourceEmpty;
            if (startTapField != null)
            {
                startDataSrc = startTapField.RawDataSource;
            }

            if (endTapField != null)
            {
                endDataSrc = endTapField.RawDataSource;
            }

            if ((startDataSrc != DataSource.DataSourceEmpty) && (startDataSrc != DataSource.DataSourceUnknown))
            {
                dStartTap = HandleTapSegment(query, rawTable, startTapField, dDefaultTapSegLength, 0.0);
                // If the start comes from a single-entry list of 75 and the end field is unknown,
                // both tapers become 75.
                dEndTap = HandleTapSegment(query, rawTable, endTapField, dDefaultTapSegLength, dStartTap);
            }
            else
            {
                if ((endDataSrc != DataSource.DataSourceEmpty) && (endDataSrc != DataSource.DataSourceUnknown))
                {
                    dEndTap = HandleTapSegment(query, rawTable, endTapField, dDefaultTapSegLength, 0.0);
                    dStartTap = HandleTapSegment(query, rawTable, startTapField, dDefaultTapSegLength, dEndTap);
                }
            }
        }
    }
}
#endregion
