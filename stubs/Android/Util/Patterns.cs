// Stands in for Android.Util.Patterns with Android's EMAIL_ADDRESS pattern.
using Java.Util.Regex;

namespace Android.Util
{
    public sealed class Patterns : Java.Lang.Object
    {
        private static readonly Pattern s_emailAddress = new Pattern(
            @"[a-zA-Z0-9+._%\-]{1,256}@[a-zA-Z0-9][a-zA-Z0-9\-]{0,64}(\.[a-zA-Z0-9][a-zA-Z0-9\-]{0,25})+");

        public static Pattern EmailAddress
        {
            get { return s_emailAddress; }
        }
    }
}
