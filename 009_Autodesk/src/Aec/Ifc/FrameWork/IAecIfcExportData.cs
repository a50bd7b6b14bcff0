/*
 * Plain container of public fields for the DWG and IFC file names and the project, site, building
 * and storey details of an export; every field, including the Storeys list, starts null.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class IAecIfcExportData
    {
        public string DwgFileName;
        public string IfcFileName;
        public string ProjectGuid;
        public string ProjectName;
        public string ProjectNumber;
        public string ProjectDescription;
        public string SiteGuid;
        public string SiteName;
        public string SiteDescription;
        public string BuildingGuid;
        public string BuildingName;
        public List<string> Storeys;
    }
}
