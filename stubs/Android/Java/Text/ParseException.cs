// Stands in for Java.Text.ParseException.
namespace Java.Text
{
    public class ParseException : Java.Lang.Exception
    {
        /// <summary>
        /// The error offset is dropped; Java's ParseException keeps it for getErrorOffset.
        /// </summary>
        public ParseException(string message, int errorOffset) : base(message)
        {
        }
    }
}
