// Stand-in for UnityScript's runtime (not Unity): the dynamic Array that menuStuff keeps its saved
// stages in. Setting an item past the end grows the array.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				if (index >= items.Count)
					length = index + 1;
				items[index] = value;
			}
		}

		public int length
		{
			get { return items.Count; }
			set
			{
				if (value < items.Count)
					items.RemoveRange(value, items.Count - value);
				while (items.Count < value)
					items.Add(null);
			}
		}
	}
}
