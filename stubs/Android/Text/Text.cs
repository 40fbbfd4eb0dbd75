// Stand-in for Android.Text: input types and the text-changed event arguments.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 1,
        TextVariationPassword = 128,
        TextVariationVisiblePassword = 144
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text)
        {
            Text = text;
        }

        public IEnumerable<char> Text { get; private set; }
    }
}
