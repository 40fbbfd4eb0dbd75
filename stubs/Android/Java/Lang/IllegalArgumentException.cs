// Stands in for Java.Lang.IllegalArgumentException.
namespace Java.Lang
{
    public class IllegalArgumentException : Exception
    {
        public IllegalArgumentException(string message) : base(message)
        {
        }
    }
}
