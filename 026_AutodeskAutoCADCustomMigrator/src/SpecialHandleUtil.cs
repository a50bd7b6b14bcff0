using System.Resources;

namespace Autodesk.AutoCAD.CustomMigrator
{
    public class SpecialHandleUtil
    {
        /// <summary>
        /// Check whether the source workspace name and target workspace name is equal
        /// </summary>
        /// <param name="sourceWsName">Source workspace name</param>
        /// <param name="targetWsName">Target workspace name</param>
        /// <returns></returns>
        public static bool WorkspaceNameEqual(string sourceWsName, string targetWsName)
        {
            // The 2D names before and after the rename count as the same workspace, so one maps
            // onto the other.
            if (StringUtil.EqualsIgnoreCase(sourceWsName, targetWsName))
            {
                return true;
            }
            else if (Is2DWorkspace(sourceWsName) && Is2DWorkspace(targetWsName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Check whether the workspace is Workspace2D
        /// </summary>
        /// <param name="workspaceName"></param>
        /// <returns> return true if workspace is 2D Drafting &amp; Annotation </returns>
        public static bool Is2DWorkspace(string workspaceName)
        {
            return StringUtil.EqualsIgnoreCase(Workspace2DNameBeforeIronman, workspaceName) ||
                StringUtil.EqualsIgnoreCase(Workspace2DNameAfterIronman, workspaceName);
        }

        public static string Workspace2DNameBeforeIronman
        {
            get
            {
                // The name is looked up from localized resources on every call, so comparisons
                // follow the UI language.
                return ProfileMigrator.LocalResources.GetString("Workspace2D_Before_Ironman");
            }
        }

        public static string Workspace2DNameAfterIronman
        {
            get
            {
                return ProfileMigrator.LocalResources.GetString("Workspace2D_After_Ironman");
            }
        }
    }
}
