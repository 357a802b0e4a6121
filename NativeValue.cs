/*
 * Wraps a 4-byte native value whose copy and release both go to Module1; the tests expect Release
 * to zero the target.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct NativeValue
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeValue* target, NativeValue* source)
	{
		Module1.Copy(target, source);
	}

	[SpecialName]
	public unsafe static void Release(NativeValue* target)
	{
		Module1.Release(target);
	}
}
