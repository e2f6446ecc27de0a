/*
 * A Newtonsoft contract resolver whose property set is set up at runtime. Callers register ignored
 * names for one type or for all types, and renames for one type. CreateProperty applies these per
 * member. CreateProperties then keeps only members that resolve to exactly one readable and
 * writable property. When ReplaceNullStringWithEmpty is set, string properties write "" instead of
 * null. DefaultContractResolver caches the contract it builds for each type. All registration and
 * the flag must therefore be in place before the first serialization that uses this instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис.Digests.CustomJsonSerialization
{
	public class ConfigurablePropertiesJsonResolver : DefaultContractResolver
	{
		/// <summary>
		/// Reads the property by reflection and gives "" when a string property holds null.
		/// SetValue writes the value through unchanged, so reading JSON is not affected.
		/// </summary>
		internal class NullToEmptyStringValueProvider : IValueProvider
		{
			private readonly JsonProperty p;
			private readonly PropertyInfo pi;

			public NullToEmptyStringValueProvider(JsonProperty p)
			{
				this.p = p;

				// The lookup is by UnderlyingName, the CLR member name, so a rename applied
				// earlier does not affect it.
				pi = p.DeclaringType.GetProperty(p.UnderlyingName);
				// Throws when the member is not a property, for example a public field, because
				// reflection finds no property with that name.
				if (pi == null)
				{
					throw new InvalidOperationException();
				}
			}

			public object GetValue(object target)
			{
				var result = pi.GetValue(target, null);
				if (pi.PropertyType == typeof(string) && result == null)
				{
					result = "";
				}

				return result;
			}

			public void SetValue(object target, object value)
			{
				pi.SetValue(target, value, null);
			}
		}

		/// <summary>
		/// Per-type ignore sets keyed by the declaring type. The entries are compared with the CLR
		/// member name, not the JSON name.
		/// </summary>
		readonly Dictionary<Type, HashSet<string>> _ignores;
		readonly Dictionary<Type, Dictionary<string, string>> _renames;
		readonly HashSet<string> _ignoreProperties;

		public bool ReplaceNullStringWithEmpty { get; set; }

		public ConfigurablePropertiesJsonResolver()
		{
			_ignores = new Dictionary<Type, HashSet<string>>();
			_renames = new Dictionary<Type, Dictionary<string, string>>();
			_ignoreProperties = new HashSet<string>();
		}

		/// <summary>
		/// Removes a property from the contract when its member is not exactly one property, or is
		/// read-only or write-only. GetMember can return several members when a derived class hides
		/// a base property with the same name. Properties that survive may get a null-to-empty
		/// value provider.
		/// </summary>
		protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
		{
			return base.CreateProperties(type, memberSerialization)
				.Where(p =>
						{
							MemberInfo[] member = p.DeclaringType?.GetMember(p.UnderlyingName);
							if (member == null || member.Length != 1) { return false; }
							MemberInfo m = member[0];
							if (m.MemberType != MemberTypes.Property) { return false; }
							if (m is PropertyInfo pi)
							{
								if (!pi.CanWrite || !pi.CanRead) { return false; }
							}

							return true;
						})
				.Select(p => GetJsonProperty(p)).ToList();
		}

		/// <summary>
		/// Only string-typed properties are affected, and only if the flag was already set when the
		/// contract was built.
		/// </summary>
		JsonProperty GetJsonProperty(JsonProperty p)
		{
			if (ReplaceNullStringWithEmpty && p.PropertyType == typeof(string))
			{
				p.ValueProvider = new NullToEmptyStringValueProvider(p);
			}

			return p;
		}

		/// <summary>
		/// A name registered for a base type does not reach properties declared on a derived type,
		/// and the reverse also holds. The lookup uses the type that declares the property, not the
		/// type being serialized.
		/// </summary>
		public void IgnoreProperty(Type type, params string[] jsonPropertyNames)
		{
			if (!_ignores.ContainsKey(type))
			{
				_ignores[type] = new HashSet<string>();
			}

			foreach (var prop in jsonPropertyNames)
			{
				_ignores[type].Add(prop);
			}
		}

		/// <summary>
		/// Names registered here are ignored on every type.
		/// </summary>
		public void IgnoreProperty(params string[] jsonPropertyNames)
		{
			foreach (var prop in jsonPropertyNames)
			{
				_ignoreProperties.Add(prop);
			}
		}

		/// <summary>
		/// The key is matched against the JSON name that base.CreateProperty produced, so
		/// attribute-given names apply first. Registering the same key again replaces the earlier
		/// new name.
		/// </summary>
		public void RenameProperty(Type type, string propertyName, string newJsonPropertyName)
		{
			if (!_renames.ContainsKey(type))
			{
				_renames[type] = new Dictionary<string, string>();
			}

			_renames[type][propertyName] = newJsonPropertyName;
		}

		protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
		{
			var prop = base.CreateProperty(member, memberSerialization);

			void Ignore(JsonProperty property)
			{
				property.ShouldSerialize = i => false;
				property.Ignored = true;
			}

			// The PropertyInfo casts run only after the MemberType check has passed, because ||
			// stops at the first true operand.
			if (member.MemberType != MemberTypes.Property || IsIgnoredProperty(member.Name) || IsIgnored(prop.DeclaringType, member.Name) || !((PropertyInfo) member).CanWrite ||
			    !((PropertyInfo) member).CanRead)
			{
				Ignore(prop);
			}

			// Renaming also happens for properties that were just ignored. This has no effect on
			// output because ignored properties are never written.
			if (IsRenamed(prop.DeclaringType, prop.PropertyName, out string newJsonPropertyName))
			{
				prop.PropertyName = newJsonPropertyName;
			}

			return prop;
		}

		private bool IsIgnoredProperty(string jsonPropertyName)
		{
			return _ignoreProperties.Contains(jsonPropertyName);
		}

		private bool IsIgnored(Type type, string jsonPropertyName)
		{
			if (!_ignores.ContainsKey(type))
			{
				return false;
			}

			return _ignores[type].Contains(jsonPropertyName);
		}

		/// <summary>
		/// newJsonPropertyName is null whenever the method returns false.
		/// </summary>
		private bool IsRenamed(Type type, string jsonPropertyName, out string newJsonPropertyName)
		{
			if (!_renames.TryGetValue(type, out var renames) || !renames.TryGetValue(jsonPropertyName, out newJsonPropertyName))
			{
				newJsonPropertyName = null;
				return false;
			}

			return true;
		}
	}
}
