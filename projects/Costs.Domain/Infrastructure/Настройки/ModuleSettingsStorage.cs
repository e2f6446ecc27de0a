using System;
using System.Globalization;
using Costs.KeyValueLib;

namespace Costs.Infrastructure.Настройки
{
	/// <summary>
	/// Чтение и запись одного параметра модулей в хранилище ключ-значение по привязке
	/// <see cref="ModuleSettingsMapper"/>: логические и целые значения - как в KeyValueStorageBase,
	/// перечисления - именем члена (читается и имя, и число), строки - как есть.
	/// Отсутствующее или нечитаемое значение даёт значение по умолчанию привязки.
	/// </summary>
	internal static class ModuleSettingsStorage
	{
		public static object Read(IKeyValueStorage storage, ModuleSettingsBinding binding)
		{
			var type = binding.MemberInfo.PropertyType;
			var defaultValue = binding.DefaultValue;

			if (type == typeof(bool))
				return storage.LoadBoolValue(binding.Key, (bool)defaultValue);

			if (type == typeof(int))
				return storage.LoadIntValue(binding.Key, (int)defaultValue);

			if (type == typeof(string))
				return storage.LoadStrValue(binding.Key, (string)defaultValue);

			var text = storage.LoadValue(binding.Key);
			if (type.IsEnum)
			{
				if (string.IsNullOrWhiteSpace(text))
					return defaultValue;
				try
				{
					var value = Enum.Parse(type, text.Trim(), true);
					return Enum.IsDefined(type, value) ? value : defaultValue;
				}
				catch (ArgumentException)
				{
					return defaultValue;
				}
			}

			return string.IsNullOrEmpty(text)
				? defaultValue
				: Newtonsoft.Json.JsonConvert.DeserializeObject(text, type);
		}

		public static void Write(IKeyValueStorage storage, ModuleSettingsBinding binding, object value)
		{
			var type = binding.MemberInfo.PropertyType;
			if (type == typeof(bool))
				storage.SaveBoolValue(binding.Key, (bool)value);
			else if (type == typeof(int))
				storage.SaveIntValue(binding.Key, (int)value);
			else if (type == typeof(string))
				storage.SaveKeyValue(binding.Key, (string)value);
			else if (type.IsEnum)
				storage.SaveKeyValue(binding.Key, value?.ToString());
			else
				storage.SaveObject(binding.Key, value);
		}

	}
}
