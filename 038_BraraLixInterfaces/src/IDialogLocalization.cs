using System.Windows.Media;

namespace BraraLix.Interfaces
{
    /// <summary>
    /// This interface allows the user of this dialog window to localize the strings shown on the UI as well as retrieve the static dialog icon shown.
    /// </summary>
    public interface IDialogLocalization
    {
        /// <summary>
        /// Return the required language string for a given identifier.
        /// </summary>
        /// <param name="stringName">Identifier of the string being requested.</param>
        /// <returns>The language string.</returns>
        /// <remarks>
        /// The string must be in the users locale language.
        /// </remarks>
        string GetString(DialogLocalizationStringNames stringName);

        /// <summary>
        /// Gets an ImageSource used for the static dialog icon.
        /// </summary>
        /// <returns>The image.</returns>
        ImageSource GetDialogIcon();
    }
}
