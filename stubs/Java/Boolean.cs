// Stand-in for java.lang.Boolean as Xamarin.Android binds it: the two boxed values.
namespace Java.Lang
{
    public sealed class Boolean : Object
    {
        readonly bool value;

        Boolean(bool value) { this.value = value; }

        public static Boolean True { get; } = new Boolean(true);
        public static Boolean False { get; } = new Boolean(false);

        public bool BooleanValue() => value;
    }
}
