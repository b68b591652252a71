// Stand-in for the Boo runtime (Boo.Lang.Runtime): only the members that src/ calls.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Every caller adds to a string, so both sides are joined as text.</summary>
        public static string op_Addition(object left, object right) => string.Concat(left, right);

        public static object Coerce(object value, Type type) =>
            type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
    }
}
