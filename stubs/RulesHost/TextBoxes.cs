// Stand-in for the second CAD host's TextBoxes: not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
    public class TextBoxes : IEnumerable
    {
        private readonly List<TextBox> items = new List<TextBox>();

        public TextBox AddFitted(string text)
        {
            var box = new TextBox { FormattedText = text };
            items.Add(box);
            return box;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
