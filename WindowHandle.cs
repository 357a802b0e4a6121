/*
 * Presents a native window pointer as an IWin32Window whose Handle is that pointer's address.
 */
using System;
using System.Windows.Forms;

public class WindowHandle : IWin32Window
{
	private unsafe NativeWindow* window;

	public unsafe virtual IntPtr Handle
	{
		get
		{
			return (IntPtr)this.window;
		}
	}

	public unsafe WindowHandle(NativeWindow* window)
	{
		this.window = window;
	}
}
