// Stand-in for the UnityScript runtime (UnityScript.Lang): only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    /// <summary>The JavaScript-style growable array.</summary>
    public class Array : IEnumerable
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

        public static implicit operator Array(System.Array items) => new Array(items);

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

        public IEnumerator GetEnumerator() => new Cursor(items);

        /// <summary>Walks the items and can write back the one it stands on.</summary>
        internal class Cursor : IEnumerator
        {
            private readonly List<object> items;

            private int index = -1;

            internal Cursor(List<object> items) => this.items = items;

            public object Current => items[index];

            public bool MoveNext() => ++index < items.Count;

            public void Reset() => index = -1;

            internal void Set(object value) => items[index] = value;
        }
    }

    public static class Extensions
    {
        public static int get_length(System.Array array) => array.Length;
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object items) => ((IEnumerable) items).GetEnumerator();

        /// <summary>Writes a loop variable's new value back into the array being walked.</summary>
        public static void Update(IEnumerator enumerator, object value)
        {
            if (enumerator is Array.Cursor cursor)
                cursor.Set(value);
        }
    }
}
