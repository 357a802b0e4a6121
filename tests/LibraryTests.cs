/*
 * Runs xUnit checks on the bitmap resources, the window handle wrapper, the handle binder, the
 * native proxy sink, the native value helpers and the clamping slot store.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RenteRix.Properties;
using Xunit;

// Windows Forms under Mono keeps its windows on one message loop: no two tests at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ResourcesTests
{
	[Fact]
	public void EveryBitmapPropertyReturnsABitmap()
	{
		// Reflection collects the non-public static properties typed Bitmap; there must be exactly
		// 15, and each getter must return a Bitmap.
		PropertyInfo[] bitmaps = Array.FindAll(typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic), property => property.PropertyType == typeof(Bitmap));
		Assert.Equal(15, bitmaps.Length);
		Assert.All(bitmaps, property => Assert.IsType<Bitmap>(property.GetValue(null)));
	}
}

public class WindowHandleTests
{
	[Fact]
	public unsafe void AWindowShownWithTheHandleAsOwnerIsOwnedByThatForm()
	{
		using (Form form = new Form())
		using (Form second = new Form())
		{
			form.Show();
			// The form's handle goes through a pointer and back out of WindowHandle.Handle, so
			// Show resolves the form as owner.
			second.Show(new WindowHandle((NativeWindow*)form.Handle));
			Assert.Same(form, second.Owner);
		}
	}
}

public class ControlHandleBinderTests
{
	[Fact]
	public unsafe void ForwardsHandleCreationAndDestructionToTheNativeHandle()
	{
		NativeControlHandle native = default;
		Control control = new Control();
		ControlHandleBinder binder = new ControlHandleBinder();
		binder.Control = control;
		binder.AttachNativeHandle(&native);
		// CreateControl raises HandleCreated, which the binder forwards as 101 because a pointer
		// is attached.
		control.CreateControl();
		Assert.Equal(101, native.code);
		// Dispose destroys the handle and raises HandleDestroyed, forwarded as 102.
		control.Dispose();
		Assert.Equal(102, native.code);
	}

	[Fact]
	public void RefusesANullOrASecondControl()
	{
		ControlHandleBinder binder = new ControlHandleBinder();
		Assert.Throws<ArgumentException>(() => binder.Control = null);
		binder.Control = new Control();
		Assert.Throws<ArgumentException>(() => binder.Control = new Control());
	}

	[Fact]
	public unsafe void AttachAndDetachCheckThePointer()
	{
		NativeControlHandle first = default, other = default;
		ControlHandleBinder binder = new ControlHandleBinder();
		Assert.Throws<ArgumentException>(() => binder.AttachNativeHandle(null));
		binder.AttachNativeHandle(&first);
		// Attaching the same pointer again succeeds; only a different pointer is refused, by both
		// attach and detach.
		binder.AttachNativeHandle(&first);
		NativeControlHandle* otherPointer = &other;
		Assert.Throws<ArgumentException>(() => binder.AttachNativeHandle(otherPointer));
		Assert.Throws<ArgumentException>(() => binder.DetachNativeHandle(otherPointer));
		binder.DetachNativeHandle(&first);
		Assert.True(binder.nativePointer == null);
	}
}

public class NativeProxyTests
{
	[Fact]
	public unsafe void TheSinkPassesItsCodesUntilDetached()
	{
		NativeProxy proxy = default;
		// The sink targets the proxy's own address, and the code is read back by viewing that
		// address as a NativeControlHandle.
		NativeProxy.NativeEventSink sink = new NativeProxy.NativeEventSink(&proxy);
		sink.NotifyCreated(null, EventArgs.Empty);
		Assert.Equal(101, ((NativeControlHandle*)&proxy)->code);
		sink.NotifyDestroyed(null, EventArgs.Empty);
		Assert.Equal(102, ((NativeControlHandle*)&proxy)->code);
		// After Detach the sink has no target, so both notifications throw.
		sink.Detach();
		Assert.Throws<ArgumentNullException>(() => sink.NotifyCreated(null, EventArgs.Empty));
		Assert.Throws<ArgumentNullException>(() => sink.NotifyDestroyed(null, EventArgs.Empty));
	}
}

public class NativeValueTests
{
	[Fact]
	public unsafe void CopyFromCopiesTheSourceAndReleaseClearsIt()
	{
		int target = 0, source = 0x12345678;
		NativeValue.CopyFrom((NativeValue*)&target, (NativeValue*)&source);
		Assert.Equal(0x12345678, target);
		Assert.Equal(0x12345678, source);
		// Release is expected to zero the target, while the copy left the source unchanged.
		NativeValue.Release((NativeValue*)&target);
		Assert.Equal(0, target);
	}
}

public class SlotStoreTests
{
	[Fact]
	public void EveryAccessorClampsTheIndex()
	{
		SlotStore store = new SlotStore();
		store[-5] = "7";
		// Writes at -5 and 60 land in slots 0 and 47, so reads at -1, 48 and 100 see those two
		// values.
		store[60] = "9";
		Assert.Equal("7", store[0]);
		Assert.Equal("9", store[47]);
		Assert.Equal((short)7, store.GetInt16(-1));
		Assert.Equal(9m, store.GetDecimal(48));
		Assert.Equal(9d, store.GetDouble(100));
	}

	[Fact]
	public void ConversionRules()
	{
		SlotStore store = new SlotStore();
		// Slot 1 is still null here and converts to 0; 32768 is one past the largest short.
		Assert.Equal((short)0, store.GetInt16(1));
		store[1] = "abc";
		Assert.Throws<FormatException>(() => store.GetInt16(1));
		store[1] = "32768";
		Assert.Throws<OverflowException>(() => store.GetInt16(1));
	}
}
