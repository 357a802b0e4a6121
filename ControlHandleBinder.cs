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
			// Module1.RefuseArgument before the assignment runs.
			if (null == value)
			{
				Module1.RefuseArgument();
			}
			if (null != this.control)
			{
				Module1.RefuseArgument();
			}
			this.control = value;
			// Subscribing here ties the binder's lifetime to the control's handle events.
			this.control.HandleCreated += new EventHandler(this.OnControlHandleCreated);
			this.control.HandleDestroyed += new EventHandler(this.OnControlHandleDestroyed);
		}
	}

	public unsafe ControlHandleBinder()
	{
		this.nativePointer = null;
	}

	public unsafe void AttachNativeHandle(NativeControlHandle* handle)
	{
		if (null == handle)
		{
			Module1.RefuseArgument();
		}
		// Attaching the same pointer again is allowed; a different pointer while one is held
		// goes to Module1.RefuseArgument.
		if (this.nativePointer != null && this.nativePointer != handle)
		{
			Module1.RefuseArgument();
		}
		this.nativePointer = handle;
	}

	public unsafe void DetachNativeHandle(NativeControlHandle* handle)
	{
		if (this.nativePointer != null && this.nativePointer != handle)
		{
			Module1.RefuseArgument();
		}
		// Reached only when the pointer matches or none is held, as Module1.RefuseArgument throws.
		this.nativePointer = null;
	}

	private unsafe void OnControlHandleCreated(object sender, EventArgs e)
	{
		if (this.nativePointer != null)
		{
			Module1.Notify(this.nativePointer, 101);
		}
	}

	private unsafe void OnControlHandleDestroyed(object sender, EventArgs e)
	{
		if (this.nativePointer != null)
		{
			Module1.Notify(this.nativePointer, 102);
		}
	}
}
