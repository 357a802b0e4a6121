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
	public unsafe static void CopyFrom(NativeValue* ft, NativeValue* fu)
	{
		Module1.a(ft, fu);
	}

	[SpecialName]
	public unsafe static void Release(NativeValue* ft)
	{
		Module1.b(ft);
	}
}
