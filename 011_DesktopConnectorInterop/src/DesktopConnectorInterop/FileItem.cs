/*
 * Wraps a Desktop Connector API Item and forwards its fields through virtual properties, which
 * subclasses can override to supply values without an Item.
 */
using Autodesk.DesktopConnector.API;

namespace DesktopConnectorInterop
{
    public class FileItem
    {
        /// <summary>
        /// Leaves Item null, so the base properties below throw unless overridden.
        /// </summary>
        public FileItem() {}

        public FileItem(Autodesk.DesktopConnector.API.Item item)
        {
            this.Item = item;
        }

        public Autodesk.DesktopConnector.API.Item Item
        {
            get; private set;
        }

        public virtual string Name { get { return this.Item.Name; } }
        public virtual Autodesk.DesktopConnector.API.ItemId Id { get { return this.Item.Id; } }
        public virtual bool IsOnServer { get { return this.Item.IsOnServer; } }
        public virtual bool IsFolder { get { return this.Item.IsFolder; } }
        public virtual string RelativePath { get { return this.Item.RelativePath; } }
        public virtual string WorkspacePath { get { return this.Item.WorkspacePath; } }
    }
}
