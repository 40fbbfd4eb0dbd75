// Stands in for Java.IO.File.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
        }
    }
}
