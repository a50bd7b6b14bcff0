// Stand-in for the second CAD host's Sheet: not the real host.
namespace Inventor
{
    /// <summary>One sheet of a drawing.</summary>
    public class Sheet
    {
    }
}
