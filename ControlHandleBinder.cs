using System;
using System.Windows.Forms;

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
