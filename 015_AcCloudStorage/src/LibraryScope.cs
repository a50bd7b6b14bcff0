/*
 * Plain holder for one libraryScope entry from a OneDrive settings file; OneDriveIniFile.Parse
 * fills each property from a fixed field position and keys the scope by ScopeId.
 */
using System;

namespace AcCloudStorage
{
    internal class LibraryScope
    {
        /// <summary>
        /// Parse maps the field codes "2" to "5" to these members and any other code to Unknown.
        /// </summary>
        internal enum LibraryType
        {
            Unknown = 0,
            Primary = 2,
            UserFolder = 3,
            Team = 4,
            Sharepoint = 5
        };

        internal string PrimaryIndex { get; set; }
        internal string SecondaryIndex { get; set; }
        internal string ScopeId { get; set; }
        internal string SiteName { get; set; }
        internal string LibraryName { get; set; }
        internal LibraryType Type { get; set; }
        internal string SiteUrl { get; set; }
        internal string ConfiguredTenantId { get; set; }
        internal string SiteId { get; set; }
        internal string WebId { get; set; }
        internal string ListId { get; set; }
        internal string LocalSyncFolder { get; set; }
        internal string UnknownGuid { get; set; }
    }
}
