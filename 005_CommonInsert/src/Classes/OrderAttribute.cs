/*
 * Attribute carrying the integer column position that EppConverter sorts properties by.
 */
using System;

namespace Common.Insert.Classes {
	public class OrderAttribute : Attribute
	{
		readonly int index;

		public int Index
		{
			get { return index; }
		}

		public OrderAttribute(int index)
		{
			this.index = index;
		}
	}
}
