// Stands in for Java.Lang.Reflect.Method; never created, since Class.GetMethod finds nothing.
namespace Java.Lang.Reflect
{
    public sealed class Method : Object
    {
        private Method()
        {
        }

        public Object Invoke(Object receiver, params Object[] args)
        {
            throw new ClassNotFoundException("Method.Invoke");
        }
    }
}
