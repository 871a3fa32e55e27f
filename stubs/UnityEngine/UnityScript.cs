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

	public static class UnityRuntimeServices
	{
		public abstract class ValueTypeChange { }
		public class MemberValueTypeChange : ValueTypeChange
		{
			public MemberValueTypeChange(object target, string member, object value) { }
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
			foreach (var method in TypeOf(target).GetMethods(All).Where(m => m.Name == name)
				.OrderByDescending(m => m.GetParameters().Zip(args, (p, a) => a != null && p.ParameterType.IsInstanceOfType(a)).Count(x => x)))
			{
				object[] bound = Bind(method.GetParameters(), args);
				if (bound != null) return method.Invoke(Instance(target), bound);
			}
			throw new MissingMethodException(TypeOf(target).Name, name);
		}

		/// <summary>Fits the arguments to the parameters (conversions, a params array, defaults); null where they don't fit.</summary>
		static object[] Bind(ParameterInfo[] ps, object[] args)
		{
			if (ps.Any(p => p.ParameterType.IsByRefLike)) return null;
			var bound = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				Type type = ps[i].ParameterType;
				if (i == ps.Length - 1 && type.IsArray && ps[i].IsDefined(typeof(ParamArrayAttribute)) && !(args.Length == ps.Length && type.IsInstanceOfType(args[i])))
				{
					var rest = System.Array.CreateInstance(type.GetElementType(), Math.Max(0, args.Length - i));
					for (int j = i; j < args.Length; j++)
					{
						object value = Fit(args[j], type.GetElementType(), out bool ok);
						if (!ok) return null;
						rest.SetValue(value, j - i);
					}
					bound[i] = rest;
					return bound;
				}
				if (i >= args.Length)
				{
					if (!ps[i].HasDefaultValue) return null;
					bound[i] = ps[i].DefaultValue;
					continue;
				}
				bound[i] = Fit(args[i], type, out bool fits);
				if (!fits) return null;
			}
			return args.Length <= ps.Length ? bound : null;
		}

		static object Fit(object value, Type type, out bool fits)
		{
			fits = value == null ? !type.IsValueType
				: type.IsInstanceOfType(value) || (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && type != typeof(string));
			return fits ? Coerce(value, type) : null;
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

		public static object GetSlice(object target, string name, object[] args) => ((System.Array)target).GetValue(Convert.ToInt32(args[0]));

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
