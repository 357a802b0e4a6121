/*
 * Holds a 212-byte native structure whose nested sink forwards control handle events to a native
 * object. A sink keeps the pointer given at construction and passes code 101 for created or 102
 * for destroyed through Module1.Notify. After Detach clears that pointer, any later notification
 * throws ArgumentNullException instead of calling Notify.
 */
using Microsoft.VisualC;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 212)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct NativeProxy
{
	public class NativeEventSink
	{
		private unsafe NativeProxy* target;

		public unsafe NativeEventSink(NativeProxy* target)
		{
			this.target = target;
		}

		public unsafe void Detach()
		{
			this.target = null;
		}

		public unsafe void NotifyDestroyed(object sender, EventArgs e)
		{
			if (this.target == null)
			{
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			// The proxy address is reinterpreted as a NativeControlHandle, the pointer type
			// Module1.Notify takes.
			Module1.Notify((NativeControlHandle*)this.target, 102);
		}

		public unsafe void NotifyCreated(object sender, EventArgs e)
		{
			if (this.target == null)
			{
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			Module1.Notify((NativeControlHandle*)this.target, 101);
		}
	}
}
