/*
 * Groups delegate types: parameterless ones that return bool, double, int, a generic value or
 * nothing, and ones that take an int, a generic value, or a string and return bool.
 */
namespace WelviLio.Util
{
    public static class GDelegates
    {
        public delegate bool BoolReturnDel();

        public delegate bool BoolReturnStringParamDel(string val);

        public delegate double DoubleReturnDel();

        public delegate void GenericParamDel<in T>(T value);

        public delegate T GenericReturnDel<out T>();

        public delegate void IntParamDel(int value);

        public delegate int IntReturnDel();

        public delegate void VoidReturnDel();
    }
}
