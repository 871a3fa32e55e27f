// Stand-in for Unity's UnityScript and Boo runtime helpers: the dynamic Array and the reflection calls the
// compiled scripts make. Fields count as properties, static members included.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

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
		public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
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

	public static class UnityRuntimeServices
	{
		public abstract class ValueTypeChange { }
		public class MemberValueTypeChange : ValueTypeChange
		{
			public object target, value;
			public string member;
			public MemberValueTypeChange(object target, string member, object value) { this.target = target; this.member = member; this.value = value; }
		}

		public static object Invoke(object target, string name, object[] args, Type scriptBaseType) =>
			Boo.Lang.Runtime.RuntimeServices.Invoke(target, name, args);
		public static object GetProperty(object target, string name) => Boo.Lang.Runtime.RuntimeServices.GetProperty(target, name);
		public static IEnumerator GetEnumerator(object collection) => ((IEnumerable)collection).GetEnumerator();
		public static void Update(IEnumerator enumerator, object value) { }
		/// <summary>Reference types here: nothing to copy back.</summary>
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes) { }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

		static Type TypeOf(object target) => target as Type ?? target.GetType();
		static object Instance(object target) => target is Type ? null : target;

		public static object Invoke(object target, string name, object[] args)
		{
			args = args ?? new object[0];
			var method = TypeOf(target).GetMethods(All).Where(m => m.Name == name && m.GetParameters().Length == args.Length)
				.OrderByDescending(m => m.GetParameters().Zip(args, (p, a) => a != null && p.ParameterType.IsInstanceOfType(a)).Count(x => x))
				.First();
			var converted = method.GetParameters().Select((p, i) => Coerce(args[i], p.ParameterType)).ToArray();
			return method.Invoke(Instance(target), converted);
		}

		public static object GetProperty(object target, string name)
		{
			var type = TypeOf(target);
			var field = type.GetField(name, All);
			if (field != null) return field.GetValue(Instance(target));
			return type.GetProperty(name, All).GetValue(Instance(target));
		}

		public static void SetProperty(object target, string name, object value)
		{
			var type = TypeOf(target);
			var field = type.GetField(name, All);
			if (field != null) field.SetValue(Instance(target), Coerce(value, field.FieldType));
			else
			{
				var property = type.GetProperty(name, All);
				property.SetValue(Instance(target), Coerce(value, property.PropertyType));
			}
		}

		public static object GetSlice(object target, string name, object[] args)
		{
			int index = Convert.ToInt32(args[0]);
			if (target is System.Array a) return a.GetValue(index);
			if (target is IList l) return l[index];
			return Invoke(target, "get_Item", args);
		}

		public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType)) return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			return value;
		}

		public static int UnboxInt32(object value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
		public static string op_Addition(string lhs, int rhs) => lhs + rhs.ToString(CultureInfo.InvariantCulture);
	}
}
