// Stand-in for the two UnityScript runtime helpers that the decompiled scripts call.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's string + int.</summary>
		public static string op_Addition(string lhs, int rhs) { return lhs + rhs; }
	}
}

namespace UnityScript.Lang
{
	public static class Extensions
	{
		/// <summary>UnityScript's array.length.</summary>
		public static int get_length(Array a) { return a.Length; }
	}
}
