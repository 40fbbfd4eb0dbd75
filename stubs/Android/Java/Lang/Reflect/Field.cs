// Stands in for Java.Lang.Reflect.Field; never created, since Class.GetDeclaredField finds nothing.
namespace Java.Lang.Reflect
{
    public sealed class Field : Object
    {
        private Field()
        {
        }

        public int GetInt(Object receiver)
        {
            throw new ClassNotFoundException("Field.GetInt");
        }
    }
}
