// Stands in for Java.Lang.Object, the base of every bound Java type.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Class Class
        {
            get { return new Class(GetType()); }
        }

        /// <summary>
        /// Dispose does nothing here; in Xamarin it releases the Java peer reference.
        /// </summary>
        public void Dispose()
        {
        }

        public static implicit operator Object(int value)
        {
            return new Integer(value);
        }

        public static implicit operator Object(string value)
        {
            return new String(value);
        }

        public static explicit operator int(Object value)
        {
            return ((Integer)value).m_value;
        }
    }
}
