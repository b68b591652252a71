// Stand-in for the UnityScript runtime (UnityScript.Lang): only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    /// <summary>The JavaScript-style growable array.</summary>
    public class Array
    {
        private readonly List<object> items = new List<object>();

        public Array()
        {
        }

        public Array(IEnumerable items)
        {
            foreach (object item in items)
                this.items.Add(item);
        }

        public void Push(object item) => items.Add(item);

        /// <summary>A typed System.Array of the items.</summary>
        public System.Array ToBuiltin(Type type)
        {
            System.Array builtin = System.Array.CreateInstance(type, items.Count);
            for (int i = 0; i < items.Count; i++)
                builtin.SetValue(items[i], i);
            return builtin;
        }

        /// <summary>The items joined with ",", as a JavaScript array prints.</summary>
        public override string ToString() => string.Join(",", items);
    }
}
