// Stands in for Java.Lang.Class; wraps the C# type, and Java reflection finds no Java classes.
using Java.Lang.Reflect;

namespace Java.Lang
{
    public sealed class Class : Object
    {
        private readonly System.Type m_type;

        internal Class(System.Type type)
        {
            m_type = type;
        }

        public string SimpleName
        {
            get { return m_type.Name; }
        }

        public static Class ForName(string className)
        {
            throw new ClassNotFoundException(className);
        }

        /// <summary>
        /// Java throws NoSuchMethodException for a missing method; this always throws
        /// ClassNotFoundException.
        /// </summary>
        public Method GetMethod(string name, params Class[] parameterTypes)
        {
            throw new ClassNotFoundException(m_type.Name + "." + name);
        }

        public Field GetDeclaredField(string name)
        {
            throw new ClassNotFoundException(m_type.Name + "." + name);
        }
    }
}
