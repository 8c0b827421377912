// Stand-in for the UnityScript runtime library (namespace UnityScript.Lang) that decompiled UnityScript code calls:
// the dynamic Array and a few helpers. Only the members the project calls.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	// A growable list of boxed items.
	public class Array : IEnumerable
	{
		readonly ArrayList items = new ArrayList ();

		public Array (params object[] items)
		{
			this.items.AddRange (items);
		}

		public Array (IEnumerable items)
		{
			foreach (object o in items)
				this.items.Add (o);
		}

		public static explicit operator Array (System.Array items)
		{
			return new Array ((IEnumerable)items);
		}

		public int length {
			get { return items.Count; }
		}

		public object this [int index] {
			get { return items [index]; }
			set { items [index] = value; }
		}

		public void Push (object item)
		{
			items.Add (item);
		}

		public void Clear ()
		{
			items.Clear ();
		}

		// Reverses in place.
		public Array Reverse ()
		{
			items.Reverse ();
			return this;
		}

		public System.Array ToBuiltin (Type type)
		{
			return items.ToArray (type);
		}

		public IEnumerator GetEnumerator ()
		{
			return items.GetEnumerator ();
		}
	}

	public static class Extensions
	{
		public static int get_length (System.Array a)
		{
			return a.Length;
		}
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator (object o)
		{
			return ((IEnumerable)o).GetEnumerator ();
		}
	}

	public static class UnityBuiltins
	{
		public static float parseFloat (int value)
		{
			return value;
		}
	}
}
