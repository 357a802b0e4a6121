using System;

/// <summary>
/// Holds the module's native functions.
/// </summary>
internal static class Module1
{
	/// <summary>
	/// Refuses an argument: it does not return.
	/// </summary>
	internal static void RefuseArgument()
	{
		throw new ArgumentException("The argument is not accepted here.");
	}

	internal unsafe static void Notify(NativeControlHandle* handle, int code)
	{
		handle->code = code;
	}

	internal unsafe static void Copy(NativeValue* target, NativeValue* source)
	{
		*(int*)target = *(int*)source;
	}

	internal unsafe static void Release(NativeValue* target)
	{
		*(int*)target = 0;
	}
}
