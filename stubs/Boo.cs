// Stand-in for the Boo runtime (Boo.Lang.Runtime): only the members that src/ calls.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type type) =>
            type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
    }
}
