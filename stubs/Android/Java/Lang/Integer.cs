// Stands in for Java.Lang.Integer (boxed int).
namespace Java.Lang
{
    public sealed class Integer : Object
    {
        internal readonly int m_value;

        public Integer(int value)
        {
            m_value = value;
        }

        /// <summary>
        /// Each read returns a new Class, unlike Java's single Integer.TYPE.
        /// </summary>
        public static Class Type
        {
            get { return new Class(typeof(int)); }
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
