using System;
using System.Runtime.CompilerServices;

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
