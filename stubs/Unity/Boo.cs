// Stand-in for the Boo runtime (namespaces Boo.Lang and Boo.Lang.Runtime) that decompiled UnityScript code calls:
// the generator bases behind its coroutines, Hash, and the RuntimeServices helpers. Only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public class Hash : Hashtable
	{
	}

	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}
	}

	// MoveNext switches on _state (0 = the first step); Yield/YieldDefault set the next state and the value.
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected int _state;
		protected T _current;

		public T Current {
			get { return _current; }
		}

		object IEnumerator.Current {
			get { return _current; }
		}

		public abstract bool MoveNext ();

		public void Reset ()
		{
			_state = 0;
		}

		public void Dispose ()
		{
		}

		protected bool Yield (int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected bool YieldDefault (int state)
		{
			return Yield (state, default(T));
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object op_Addition (object a, object b)
		{
			return string.Concat (a, b);
		}

		public static string op_Addition (string a, string b)
		{
			return a + b;
		}

		// Boxed numbers compare by value.
		public static bool EqualityOperator (object a, object b)
		{
			if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
				return Convert.ToDouble (a) == Convert.ToDouble (b);
			return Equals (a, b);
		}

		public static int UnboxInt32 (object o)
		{
			return Convert.ToInt32 (o);
		}

		public static float UnboxSingle (object o)
		{
			return Convert.ToSingle (o);
		}

		public static bool ToBool (object o)
		{
			return o is bool b ? b : o != null;
		}
	}
}
