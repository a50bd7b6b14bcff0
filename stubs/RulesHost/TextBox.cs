// Stand-in for the second CAD host's TextBox: not the real host.
namespace Inventor
{
    /// <summary>A text box of a sketch; a prompt is written as &lt;Prompt ReadOnlyUniqueID='n'&gt;...&lt;/Prompt&gt;.</summary>
    public class TextBox
    {
        public string FormattedText { get; set; }
    }
}
