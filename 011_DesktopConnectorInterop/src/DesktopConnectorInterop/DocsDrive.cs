/*
 * Represents the BIM Docs drive of Desktop Connector and reads cloud metadata for local file paths
 * inside it. Each public lookup checks that the path is in the drives, opens a wrapper from
 * getDesktopConnectorWrapper, resolves the path to a FileItem and reads properties such as
 * ForgeProjectId, ForgeItemId or ForgeHubId. The protected virtual overloads do the property reads
 * against an already open wrapper. Failures are swallowed, so callers get an empty string or the
 * placeholder unknown instead of an exception.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Autodesk.DesktopConnector.API;
using CollaborationUtils;

namespace DesktopConnectorInterop
{
    public class DocsDrive : DesktopConnectorDrive
    {
        /// <summary>
        /// The default and delegate constructors set DriveType to BIMDocs; the constructor taking
        /// an existing Drive does not set it here.
        /// </summary>
        public DocsDrive() : base(() => { return new DesktopConnectorApiWrapper(); })
        {
                this.DriveType = DriveType.BIMDocs;
        }

        public DocsDrive(Autodesk.DesktopConnector.API.Drive drive) : base(drive)
        {}

        public DocsDrive(DesktopConnectorWrapperDelegate wrapperDelegate) : base (wrapperDelegate)
        {
            this.DriveType = DriveType.BIMDocs;
        }

        /// <summary>
        /// Return all property definitions of the Docs drive.
        /// </summary>
        protected List<PropertyDefinition> PropertyDefinitions
        {
            // Loaded on first use with its own wrapper; if loading throws, the field stays null,
            // null is returned, and the next access tries again.
            get
            {
                if (_propertyDefs == null)
                {
                    using (var dcWrapper = new DesktopConnectorApiWrapper())
                    {
                        try
                        {
                            _propertyDefs = dcWrapper.GetPropertyDefinitions(DriveType);
                        }
                        catch (System.Exception)
                        {
                            // do nothing
                        }
                    }
                }

                return _propertyDefs;
            }
        }

        protected override void AddWaypointFileAttribute(PrirorioWaypoint waypoint, DesktopConnectorApiWrapper wrapper, FileItem fileItem, string filePath)
        {
            waypoint.addAttribute<string>(WaypointAttributes.ProjectId, GetProjectId(wrapper, fileItem, filePath));
        }

        /// <summary>
        /// Returns the project id read from fileItem, else from its nearest ancestor on the server,
        /// or "unknown" on any error.
        /// </summary>
        protected virtual string GetProjectId(DesktopConnectorApiWrapper wrapper, FileItem fileItem, string filePath)
        {
            // Returns an empty string when the item has no ForgeProjectId value, which lets the
            // caller fall back to the ancestor.
            System.Func<DesktopConnectorApiWrapper, Item, string> GetProjId = (dcWrapper, dcItem) =>
            {
                var prop = dcWrapper.GetProperties(new Autodesk.DesktopConnector.API.ItemId[] { dcItem.Id }, new string[] { "ForgeProjectId" }).FirstOrDefault();
                if (prop == null)
                    return string.Empty;

                return (string)prop.Value;
            };

            // If filePath is an empty folder and does not contain folder metadata, Drive.GetProperty will not work properly
            // In this case use filePath's direct parent to retrieve ProjectId
            string unknownId = "unknown";
            try
            {
                string path = string.Empty;
                // An existing file starts the search at its folder; anything else, such as a
                // folder path, is used as is.
                if (File.Exists(filePath))
                {
                    path = Path.GetDirectoryName(filePath);
                }
                else
                {
                    path = filePath;
                }

                // The lookup targets the parent of path, e.g. for an existing file Proj/Sub/a.dst
                // the first item read is Proj.
                var fi = GetFileItemByPath(wrapper, Path.GetDirectoryName(path));

                // Climbs one level per pass until an item known to the server is found; each pass
                // moves path to its parent and again looks up that path's parent.
                while (!fi.IsOnServer)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(path);
                    path = dirInfo.Parent.FullName;
                    fi = GetFileItemByPath(wrapper, Path.GetDirectoryName(path));
                }
                // The project id is read from fileItem, else from the found ancestor.
                var projId = GetProjId(wrapper, fileItem.Item);
                // The ancestor's id is used only when fileItem's own id is empty; an exception
                // anywhere, including during the climb, yields unknown even if fileItem has an id.
                return string.IsNullOrEmpty(projId) ? GetProjId(wrapper, fi.Item) : projId;
            }
            catch (System.Exception)
            {
                // do nothing
            }

            return unknownId;
        }

        /// <summary>
        /// Returns an empty string when the path is outside the drives or cannot be resolved,
        /// unknown when the protected overload fails, and otherwise the project id.
        /// </summary>
        public string GetProjectId(string filePath)
        {
            if (!IsFileInDrives(filePath))
            {
                return string.Empty;
            }

            string projectId = string.Empty;

            using (var dcWrapper = getDesktopConnectorWrapper())
            {
                try
                {
                    FileItem fi = GetFileItemByPath(dcWrapper, filePath);

                    if (fi == null)
                    {
                        // Thrown only to reach the catch below, so a path with no item gives an
                        // empty string.
                        throw new DesktopConnectorDrive.InvalidPathException();
                    }

                    projectId = GetProjectId(dcWrapper, fi, filePath);
                }
                catch (System.Exception)
                {
                    // eat all exceptions -- the NoUI API version DOES NOT alert the user of any error.
                }
            }

            return projectId;
        }

        /// <summary>
        /// Gives unknown for items not on the server or on error, and an empty string for a server
        /// item without a ForgeItemId value.
        /// </summary>
        protected virtual string GetDCItemId(DesktopConnectorApiWrapper wrapper, FileItem fileItem)
        {
            System.Func<DesktopConnectorApiWrapper, Item, string> GetDetailsId = (apiWrapper, item) =>
            {
                var prop = apiWrapper.GetProperties(new Autodesk.DesktopConnector.API.ItemId[] { item.Id }, new string[] { "ForgeItemId" }).FirstOrDefault();
                return prop == null ? string.Empty : (string)prop.Value;
            };

            string unknownId = "unknown";
            try
            {
                if (fileItem.IsOnServer)
                {
                    return GetDetailsId(wrapper, fileItem.Item);
                }
            }
            catch (System.Exception)
            {
                // do nothing
            }

            return unknownId;
        }

        /// <summary>
        /// Empty when the path is outside the drives or cannot be resolved; otherwise the result of
        /// the protected overload.
        /// </summary>
        public string GetDCItemId(string filePath)
        {
            if (!IsFileInDrives(filePath))
            {
                return string.Empty;
            }

            string itemId = string.Empty;

            using (var dcWrapper = getDesktopConnectorWrapper())
            {
                try
                {
                    FileItem fi = GetFileItemByPath(dcWrapper, filePath);

                    if (fi == null)
                    {
                        throw new DesktopConnectorDrive.InvalidPathException();
                    }

                    itemId = GetDCItemId(dcWrapper, fi);
                }
                catch (System.Exception)
                {
                    // eat all exceptions -- the NoUI API version DOES NOT alert the user of any error.
                }
            }

            return itemId;
        }

        /// <summary>
        /// Returns the item's drive-relative path, or an empty string when the path is outside the
        /// drives or cannot be resolved.
        /// </summary>
        public string GetDCItemRelativePath(string filePath)
        {
            if (!IsFileInDrives(filePath))
            {
                return string.Empty;
            }

            string relativePath = string.Empty;

            using (var dcWrapper = getDesktopConnectorWrapper())
            {
                try
                {
                    FileItem fi = GetFileItemByPath(dcWrapper, filePath);

                    if (fi == null)
                    {
                        throw new DesktopConnectorDrive.InvalidPathException();
                    }

                    relativePath = fi.RelativePath;
                }
                catch (System.Exception)
                {
                    // eat all exceptions -- the NoUI API version DOES NOT alert the user of any error.
                }
            }

            return relativePath;
        }

        /// <summary>
        /// The ref values are left unchanged on early return; on a failure part way through, values
        /// already assigned keep their new content, e.g. accountId may be set while projectName is
        /// not.
        /// </summary>
        public void GetAgentDomain(string filePath, ref string accountId, ref string accountName,
            ref string projectId, ref string projectName)
        {
            if (!IsFileInDrives(filePath))
            {
                return;
            }

            using (var dcWrapper = getDesktopConnectorWrapper())
            {
                try
                {
                    FileItem fi = GetFileItemByPath(dcWrapper, filePath);

                    if (fi == null)
                    {
                        throw new DesktopConnectorDrive.InvalidPathException();
                    }

                    PropertyValue hubIdPropValue = dcWrapper.GetProperties(
                            new[] {fi.Id}, new[] {"ForgeHubId"}).FirstOrDefault();
                    PropertyValue projIdPropValue = dcWrapper.GetProperties(
                            new[] {fi.Id}, new[] {"ForgeProjectId"}).FirstOrDefault();

                    accountId = hubIdPropValue.Value.ToString();
                    projectId = projIdPropValue.Value.ToString();

                    // Account and project names are the first two segments of the hub property's
                    // relative path, e.g. Hub/Project/Plans/a.dwg gives Hub and Project; fewer
                    // than two segments throws and is swallowed.
                    string[] driveRelativePathSegs = hubIdPropValue.RelativePath.Split(Path.DirectorySeparatorChar);
                    accountName = driveRelativePathSegs[0];
                    projectName = driveRelativePathSegs[1];
                }
                catch (System.Exception)
                {
                    // eat all exceptions -- the NoUI API version DOES NOT alert the user of any error.
                }
            }
        }

        #region private members

        /// <summary>
        /// Cache behind PropertyDefinitions; null until a load succeeds.
        /// </summary>
        private List<Autodesk.DesktopConnector.API.PropertyDefinition> _propertyDefs;

        #endregion
    }
}
