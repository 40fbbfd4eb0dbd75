// Stands in for Java.Lang.ClassNotFoundException.
namespace Java.Lang
{
    public class ClassNotFoundException : Exception
    {
        public ClassNotFoundException(string message) : base(message)
        {
        }
    }
}
