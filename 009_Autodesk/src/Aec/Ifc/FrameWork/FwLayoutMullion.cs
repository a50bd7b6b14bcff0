/*
 * Holds a layout mullion's settings: a name, width, depth, a profile reference, flags for
 * auto-adjusting and mirroring that profile, a rotation and four profile offsets. All of them are
 * stored as given, with no checks and no derived values. It implements the dispose pattern: the
 * public Dispose routes into the virtual Dispose(bool), which derived classes can override to
 * release what they hold.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwLayoutMullion : IDisposable
    {
        #region Private Fields

        private string m_name;
        private double m_width;
        private double m_depth;
        /// <summary>
        /// Only a reference is held, and the Dispose(bool) here does nothing, so disposing the
        /// mullion leaves this profile to whoever assigned it.
        /// </summary>
        private FwProfile m_profile;
        private bool m_autoAdjProfileWidth;
        private bool m_autoAdjProfileDepth;
        private bool m_mirrorProfileX;
        private bool m_mirrorProfileY;
        private double m_rotateProfile;
        private double m_profileOffsetX;
        private double m_profileOffsetY;
        private double m_profileOffsetStart;
        private double m_profileOffsetEnd;

        #endregion Private Fields

        public FwLayoutMullion() { }

        private void Initialize() { }

        #region Public Properties

        public string Name { get => m_name; set => m_name = value; }
        public double Width { get => m_width; set => m_width = value; }
        public double Depth { get => m_depth; set => m_depth = value; }
        public FwProfile Profile { get => m_profile; set => m_profile = value; }
        /// <summary>
        /// The U1 attributes make the bool cross native interop as a single byte, and the next
        /// three bool properties repeat this.
        /// </summary>
        public bool AutoAdjProfileWidth { [return: MarshalAs(UnmanagedType.U1)] get => m_autoAdjProfileWidth; [param: MarshalAs(UnmanagedType.U1)] set => m_autoAdjProfileWidth = value; }
        public bool AutoAdjProfileDepth { [return: MarshalAs(UnmanagedType.U1)] get => m_autoAdjProfileDepth; [param: MarshalAs(UnmanagedType.U1)] set => m_autoAdjProfileDepth = value; }
        public bool MirrorProfileX { [return: MarshalAs(UnmanagedType.U1)] get => m_mirrorProfileX; [param: MarshalAs(UnmanagedType.U1)] set => m_mirrorProfileX = value; }
        public bool MirrorProfileY { [return: MarshalAs(UnmanagedType.U1)] get => m_mirrorProfileY; [param: MarshalAs(UnmanagedType.U1)] set => m_mirrorProfileY = value; }
        public double RotateProfile { get => m_rotateProfile; set => m_rotateProfile = value; }
        public double ProfileOffsetX { get => m_profileOffsetX; set => m_profileOffsetX = value; }
        public double ProfileOffsetY { get => m_profileOffsetY; set => m_profileOffsetY = value; }
        public double ProfileOffsetStart { get => m_profileOffsetStart; set => m_profileOffsetStart = value; }
        public double ProfileOffsetEnd { get => m_profileOffsetEnd; set => m_profileOffsetEnd = value; }
        #endregion Public Properties


        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public void Dispose()
        {
            // Runs the overridable cleanup with disposing true. SuppressFinalize then tells the
            // runtime that no finalizer work is left for this object, and KeepAlive keeps it
            // reachable until both calls have finished.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
