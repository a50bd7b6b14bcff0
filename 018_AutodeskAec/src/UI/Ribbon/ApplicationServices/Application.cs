using Autodesk.Aec.UI.Ribbon.Data;

namespace Autodesk.Aec.UI.Ribbon.ApplicationServices
{
    /// <summary>
    /// The building-design ribbon's binding source: one DataBindings root for the session, which the
    /// ribbon's bindings and the contextual-tab handlers share.
    /// </summary>
    public static class Application
    {
        private static DataBindings m_UIBindings;

        public static DataBindings UIBindings
        {
            get
            {
                if (m_UIBindings == null)
                {
                    m_UIBindings = new DataBindings();
                }

                return m_UIBindings;
            }
        }
    }
}
