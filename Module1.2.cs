using Microsoft.VisualC;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeObject = NativeControlHandle;

/// <summary>
/// Holds 48 text slots, and every accessor clamps the index instead of throwing.
/// </summary>
internal class SlotStore
{
	private string[] slots;

	[IndexerName("Item")]
	public string this[int ft]
	{
		get
		{
			checked
			{
				// Out-of-range indexes land on the nearest end: -5 reads slot 0, and 60 reads slot
				// 47.
				if (ft < 0)
				{
					ft = 0;
				}
				else
				{
					int num = this.slots.Length;
					if (ft >= num)
					{
						ft = num - 1;
					}
				}
				return this.slots[ft];
			}
		}
		set
		{
			checked
			{
				if (ft < 0)
				{
					ft = 0;
				}
				else
				{
					int num = this.slots.Length;
					if (ft >= num)
					{
						ft = num - 1;
					}
				}
				this.slots[ft] = value;
			}
		}
	}

	public short GetInt16(int ft)
	{
		checked
		{
			if (ft < 0)
			{
				ft = 0;
			}
			else
			{
				int num = this.slots.Length;
				if (ft >= num)
				{
					ft = num - 1;
				}
			}
			// A null slot converts to 0, while non-numeric text throws FormatException and a value
			// above 32767 throws OverflowException.
			return Convert.ToInt16(this.slots[ft]);
		}
	}

	public decimal GetDecimal(int ft)
	{
		checked
		{
			if (ft < 0)
			{
				ft = 0;
			}
			else
			{
				int num = this.slots.Length;
				if (ft >= num)
				{
					ft = num - 1;
				}
			}
			// Parsing follows the current culture, so "1,5" reads differently under each locale.
			return Convert.ToDecimal(this.slots[ft]);
		}
	}

	public double GetDouble(int ft)
	{
		checked
		{
			if (ft < 0)
			{
				ft = 0;
			}
			else
			{
				int num = this.slots.Length;
				if (ft >= num)
				{
					ft = num - 1;
				}
			}
			return Convert.ToDouble(this.slots[ft]);
		}
	}

	public SlotStore()
	{
		this.slots = new string[48];
	}
}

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

[StructLayout(LayoutKind.Sequential, Size = 212)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct NativeProxy
{
	public class NativeEventSink
	{
		private unsafe NativeProxy* target;

		public unsafe NativeEventSink(NativeProxy* ft)
		{
			this.target = ft;
		}

		/// <summary>
		/// After Detach, either notification throws instead of calling into native code.
		/// </summary>
		public unsafe void Detach()
		{
			this.target = null;
		}

		public unsafe void NotifyDestroyed(object ft, EventArgs fu)
		{
			NativeProxy* ptr = this.target;
			if (ptr == null)
			{
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			// Code 102 reports destruction and 101 reports creation to the native side.
			Module1.a((NativeObject*)ptr, 102);
		}

		public unsafe void NotifyCreated(object ft, EventArgs fu)
		{
			NativeProxy* ptr = this.target;
			if (ptr == null)
			{
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			Module1.a((NativeObject*)ptr, 101);
		}
	}
}
