// Stand-in for Unity's UnityScript runtime helpers: the dynamic Array and the parse builtins.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();
		public int length => items.Count;
		public void Push(object value) => items.Add(value);
		public void Add(params object[] values) => items.AddRange(values);
		public void Clear() => items.Clear();
		/// <summary>Setting past the end grows the array.</summary>
		public object this[int index]
		{
			get => items[index];
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public static class UnityBuiltins
	{
		public static int parseInt(object value)
		{
			if (value is int i) return i;
			string s = Convert.ToString(value, CultureInfo.InvariantCulture)?.Trim() ?? "";
			int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int r);
			return r;
		}
		public static float parseFloat(string value)
		{
			float.TryParse(value?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out float r);
			return r;
		}
	}
}
