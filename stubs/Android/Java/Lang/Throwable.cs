// Stands in for Java.Lang.Throwable; bound Java exceptions are .NET exceptions.
namespace Java.Lang
{
    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message)
        {
        }
    }
}
