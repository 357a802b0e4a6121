/*
 * Stores 48 strings and reads them back either raw or converted to short, decimal or double. Every
 * accessor clamps its index into 0 to 47 instead of throwing, so -5 reaches slot 0 and 60 reaches
 * slot 47.
 */
using System;
using System.Runtime.CompilerServices;

internal class SlotStore
{
	private string[] slots;

	[IndexerName("Item")]
	public string this[int index]
	{
		get
		{
			checked
			{
				if (index < 0)
				{
					index = 0;
				}
				else
				{
					int length = this.slots.Length;
					if (index >= length)
					{
						// Out-of-range indexes collapse onto the last slot, so writes past the end
						// overwrite slot 47.
						index = length - 1;
					}
				}
				return this.slots[index];
			}
		}
		set
		{
			checked
			{
				if (index < 0)
				{
					index = 0;
				}
				else
				{
					int length = this.slots.Length;
					if (index >= length)
					{
						index = length - 1;
					}
				}
				this.slots[index] = value;
			}
		}
	}

	public short GetInt16(int index)
	{
		checked
		{
			if (index < 0)
			{
				index = 0;
			}
			else
			{
				int length = this.slots.Length;
				if (index >= length)
				{
					index = length - 1;
				}
			}
			// An unset slot is null, which Convert.ToInt16 turns into 0; text that doesn't parse
			// or exceeds 32767 throws.
			return Convert.ToInt16(this.slots[index]);
		}
	}

	public decimal GetDecimal(int index)
	{
		checked
		{
			if (index < 0)
			{
				index = 0;
			}
			else
			{
				int length = this.slots.Length;
				if (index >= length)
				{
					index = length - 1;
				}
			}
			return Convert.ToDecimal(this.slots[index]);
		}
	}

	public double GetDouble(int index)
	{
		checked
		{
			if (index < 0)
			{
				index = 0;
			}
			else
			{
				int length = this.slots.Length;
				if (index >= length)
				{
					index = length - 1;
				}
			}
			return Convert.ToDouble(this.slots[index]);
		}
	}

	public SlotStore()
	{
		this.slots = new string[48];
	}
}
