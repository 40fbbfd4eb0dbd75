// Stands in for Android.Net.Uri.
namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        private readonly string m_text;

        private Uri(string text)
        {
            m_text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public string Path
        {
            // A relative string throws here, where Android's Uri gives its path.
            get { return new System.Uri(m_text).LocalPath; }
        }

        public override string ToString()
        {
            return m_text;
        }
    }
}
