using System;
using System.Windows.Forms;

/// <summary>
/// A form with one control bound to a native handle, and a second window owned through WindowHandle.
/// </summary>
internal static class Program
{
	private static unsafe void Main()
	{
		NativeControlHandle* native = stackalloc NativeControlHandle[1];
		Form form = new Form();
		ControlHandleBinder binder = new ControlHandleBinder();
		binder.Control = new Button();
		binder.AttachNativeHandle(native);
		form.Controls.Add(binder.Control);
		form.Shown += (sender, e) =>
		{
			Console.WriteLine("after showing, the native handle holds " + native->code);
			using (Form second = new Form())
			{
				second.Show(new WindowHandle((NativeWindow*)form.Handle));
				Console.WriteLine("the second window's owner is the form: " + (second.Owner == form));
			}
			form.Close();
		};
		Application.Run(form);
		Console.WriteLine("after closing, the native handle holds " + native->code);
	}
}
