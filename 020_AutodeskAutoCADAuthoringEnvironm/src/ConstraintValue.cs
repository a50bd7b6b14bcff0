/*
 * Pairs a stored value with the text shown for it. LookupColumn builds lists of these for columns
 * whose property has a fixed value set. The value is what gets saved, and the display name is what
 * the user sees and picks.
 */
namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    internal class ConstraintValue
    {
        public ConstraintValue()
        {
            msDisplayName = "";
        }

        public ConstraintValue(object val, string sDisplayName)
        {
            mValue = val;
            msDisplayName = sDisplayName;
        }

        public object Value
        {
            get
            {
                return mValue;
            }

            set
            {
                mValue = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return msDisplayName;
            }

            set
            {
                msDisplayName = value;
            }
        }

        /// <summary>
        /// Returns the label rather than the value, so any control listing these objects shows the
        /// display name; a default-constructed instance shows no text.
        /// </summary>
        public override string ToString()
        {
            return msDisplayName;
        }

        private object mValue;
        private string msDisplayName;
    }
}
