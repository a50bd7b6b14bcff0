/*
 * Holds a door/window assembly style that carries a single Profile reference on top of
 * FwLayoutStyle. Retrieve and Generate are overridden with empty bodies, so calls through the base
 * type reach no action here. Disposal only sets m_alreadyDisposed and then forwards to the base;
 * the Profile is not disposed by this class.
 */
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwDoorWindowAssemblyStyle : FwLayoutStyle
    {
        /**************************** Interface Implementation ***************************/
        public FwDoorWindowAssemblyStyle()
        {
            // The named constructor does not set this flag, but the field defaults to false, so
            // both constructors start with it as false.
            m_alreadyDisposed = false;
            bool succeeded = false;
            try
            {
                m_profile = null;
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }
        public FwDoorWindowAssemblyStyle(
            ref string name)
            : base(ref name)
        {
            bool succeeded = false;
            try
            {
                m_profile = null;
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseResources() 
        {
            if (!m_alreadyDisposed) {
                m_alreadyDisposed = true;
            }
        }
        /// <summary>
        /// Empty overrides: calling Retrieve or Generate on this type reads and writes nothing.
        /// </summary>
        public override void Retrieve()
        {
        }
        public override void Generate ()
        {
        }
        public FwProfile Profile {
            set {
                m_profile = value;
            }
            get {
                return m_profile;
            }
        }
        /**************************** Implementation ***************************/
        // Initializer
        void Initialize()
        {
            m_profile = null;
        }

        void Destroy()
        {
        }

    private bool m_alreadyDisposed;
        /// <summary>
        /// The base Dispose runs in the finally block, so it is always reached whether disposing is
        /// true or false. m_Profile is left as it is in both cases.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing) {
                try {
                    if (!m_alreadyDisposed) {
                        m_alreadyDisposed = true;
                    }
                } finally {
                    base.Dispose (disposing);
                }
            } else {
                base.Dispose (disposing);
            }
        }
        /**************************** Data members *****************************/
        FwProfile m_profile;
    }
}
