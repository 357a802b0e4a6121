using System;

/// <summary>
/// Holds the module's native functions.
/// </summary>
internal static class Module1
{
	/// <summary>
	/// Refuses an argument: it does not return.
	/// </summary>
	internal static void o()
	{
		throw new ArgumentException("The argument is not accepted here.");
	}

	internal unsafe static void a(NativeControlHandle* ft, int fu)
	{
		ft->code = fu;
	}

	internal unsafe static void a(NativeValue* ft, NativeValue* fu)
	{
		*(int*)ft = *(int*)fu;
	}

	internal unsafe static void b(NativeValue* ft)
	{
		*(int*)ft = 0;
	}
}
