/*
 * Calls a public static method of a class named by a string, looked up in this class's assembly
 * through reflection. Each typed wrapper casts the returned object, so the method must return
 * exactly that type.
 */
using System;
using System.Reflection;

/// <summary>
/// Lets the UnityScript side call a static method of a C# class named by a string.
/// </summary>
public static class Js2Cs
{
	private static object invoke(string cls, string method, object[] args)
	{
		// cls must be the namespace-qualified name. A missing class throws; a missing method name
		// gives null, so Invoke then throws.
		return typeof(Js2Cs).Assembly.GetType(cls, true).GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
	}
	
	public static void VoidInvoke(string cls, string method, object[] args)
	{
		invoke(cls, method, args);
	}
	
	public static bool BoolInvoke(string cls, string method, object[] args)
	{
		return (bool)invoke(cls, method, args);
	}
	
	public static string StringInvoke(string cls, string method, object[] args)
	{
		return (string)invoke(cls, method, args);
	}
	
	public static float FloatInvoke(string cls, string method, object[] args)
	{
		// Unboxing needs the exact type: a method returning int or double throws
		// InvalidCastException here.
		return (float)invoke(cls, method, args);
	}
	
	public static long LongInvoke(string cls, string method, object[] args)
	{
		return (long)invoke(cls, method, args);
	}
	
	public static uint UintInvoke(string cls, string method, object[] args)
	{
		return (uint)invoke(cls, method, args);
	}
}
