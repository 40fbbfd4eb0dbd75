// Stands in for Java.Lang.String (boxed string).
namespace Java.Lang
{
    public sealed class String : Object
    {
        private readonly string m_value;

        public String() : this("")
        {
        }

        public String(string value)
        {
            m_value = value;
        }

        public override string ToString()
        {
            return m_value;
        }
    }
}
