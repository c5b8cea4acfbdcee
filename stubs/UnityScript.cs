// Stand-in for the UnityScript runtime (UnityScript.Lang) and the Boo.Lang namespace that
// converted scripts import.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array a) { return a.Length; }
	}
}

namespace Boo.Lang
{
	// The converted scripts import this namespace and use nothing from it.
	internal static class Namespace { }
}
