using Microsoft.VisualC;
using Microsoft.Win32;
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

/// <summary>
/// Exposes a raw native window pointer as an IWin32Window so it can serve as an owner for Windows
/// Forms dialogs.
/// </summary>
public class WindowHandle : IWin32Window
{
	private unsafe NativeWindow* window;

	public unsafe virtual IntPtr Handle
	{
		get
		{
			// The stored pointer itself is returned as the handle, with no lookup.
			return (IntPtr)(void*)this.window;
		}
	}

	public unsafe WindowHandle(NativeWindow* ft)
	{
		this.window = ft;
	}
}

public partial class ControlHandleBinder
{
	public Control control;

	public unsafe NativeControlHandle* nativePointer;

	public Control Control
	{
		get
		{
			return this.control;
		}
		set
		{
			// A control can be bound only once; both a null value and a second assignment go to
			// Module1.o before the assignment runs.
			checked
			{
				if (null == value)
				{
					Module1.o();
				}
				if (null != this.control)
				{
					Module1.o();
				}
				this.control = value;
				// Subscribing here ties the binder's lifetime to the control's handle events.
				this.control.HandleCreated += new EventHandler(this.OnControlHandleCreated);
				this.control.HandleDestroyed += new EventHandler(this.OnControlHandleDestroyed);
			}
		}
	}

	public unsafe ControlHandleBinder()
	{
		this.nativePointer = null;
	}

	public unsafe void AttachNativeHandle(NativeControlHandle* ft)
	{
		checked
		{
			if (null == ft)
			{
				Module1.o();
			}
			NativeControlHandle* ptr = this.nativePointer;
			// Attaching the same pointer again is allowed; a different pointer while one is held
			// goes to Module1.o.
			if (ptr != null && ptr != ft)
			{
				Module1.o();
			}
			this.nativePointer = ft;
		}
	}

	public unsafe void DetachNativeHandle(NativeControlHandle* ft)
	{
		checked
		{
			NativeControlHandle* ptr = this.nativePointer;
			if (ptr != null && ptr != ft)
			{
				Module1.o();
			}
			// Cleared even when the pointer does not match, once Module1.o returns.
			this.nativePointer = null;
		}
	}

	private unsafe void OnControlHandleCreated(object ft, EventArgs fu)
	{
		NativeControlHandle* ptr = this.nativePointer;
		if (ptr != null)
		{
			Module1.a(ptr, 101);
		}
	}

	private unsafe void OnControlHandleDestroyed(object ft, EventArgs fu)
	{
		NativeControlHandle* ptr = this.nativePointer;
		if (ptr != null)
		{
			Module1.a(ptr, 102);
		}
	}
}

/// <summary>
/// The native object that receives a control's handle notifications: 101 created, 102 destroyed.
/// </summary>
public struct NativeControlHandle
{
	public int code;
}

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
