/*
 * Builds typed load and save helpers on two abstract string operations, which subclasses back with
 * real storage. Numbers, booleans and dates are written as invariant-culture strings and parsed
 * back the same way. The numeric, boolean and date loaders return the caller's default when the
 * key is missing or the text does not parse. Objects are stored as JSON text.
 */
namespace Costs.KeyValueLib;

using System;
using System.Globalization;

using Newtonsoft.Json;

public interface IKeyValueStorage
{
	bool LoadBoolValue(string key, bool defaultValue);
	int LoadIntValue(string key, int defaultValue);
	DateTime? LoadDateValue(string key, DateTime? defaultValue);
	void SaveDateValue(string key, DateTime? value);
	string LoadStrValue(string key, string defaultValue);
	void SaveKeyValue(string keyName, string value);
	void SaveBoolValue(string key, bool value);
	string LoadValue(string keyName);
	void SaveIntValue(string key, int value);
	void SaveDecimalValue(string key, decimal value);
	decimal LoadDecimalValue(string key, decimal defaultValue);
	T LoadObject<T>(string key, T defaultValue = default(T));
	void SaveObject<T>(string key, T value);
}

public abstract class KeyValueStorageBase : IKeyValueStorage
{
	public abstract void SaveKeyValue(string keyName, string value);

	public abstract string LoadValue(string keyName);

	public bool LoadBoolValue(string key, bool defaultValue)
	{
		return ParseBool(LoadValue(key), defaultValue);
	}

	protected static bool ParseBool(string strValue, bool defaultValue)
	{
		try
		{
			// SaveBoolValue writes "True" or "False", and TryParse reads these back regardless of
			// case. A missing key gives null, which fails to parse and returns the default.
			return Boolean.TryParse(strValue, out bool b) ? b : defaultValue;
		}
		catch (Exception)
		{
			return defaultValue;
		}
	}

	public int LoadIntValue(string key, int defaultValue)
	{
		try
		{
			// Text such as "12.5" or "abc" fails integer parsing and returns the default.
			return Int32.TryParse(LoadValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int numberValue) ? numberValue : defaultValue;
		}
		catch (Exception)
		{
			return defaultValue;
		}
	}

	public DateTime? LoadDateValue(string key, DateTime? defaultValue)
	{
		try
		{
			// Saved dates use the invariant general format, which has no fractional seconds, so a
			// reloaded value loses its sub-second part.
			return DateTime.TryParse(LoadValue(key), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateValue) ? dateValue : defaultValue;
		}
		catch (Exception)
		{
			return defaultValue;
		}
	}

	public void SaveDateValue(string key, DateTime? value)
	{
		// A null date stores a null string, and that string parses as the default on load.
		string stringValue = value == null ? null : value.Value.ToString(CultureInfo.InvariantCulture);
		SaveKeyValue(key, stringValue);
	}

	public string LoadStrValue(string key, string defaultValue)
	{
		// Only a missing or null value falls back, so a stored empty string is returned unchanged.
		return LoadValue(key) ?? defaultValue;
	}

	public void SaveBoolValue(string key, bool value)
	{
		SaveKeyValue(key, value.ToString(CultureInfo.InvariantCulture));
	}

	public void SaveIntValue(string key, int value)
	{
		SaveKeyValue(key, value.ToString(CultureInfo.InvariantCulture));
	}

	public void SaveDecimalValue(string key, decimal value)
	{
		SaveKeyValue(key, value.ToString(CultureInfo.InvariantCulture));
	}

	public decimal LoadDecimalValue(string key, decimal defaultValue)
	{
		try
		{
			// The Currency style accepts group separators and parentheses, so "1,234.50" gives
			// 1234.50 and "(5)" gives -5.
			return decimal.TryParse(LoadValue(key), NumberStyles.Currency, CultureInfo.InvariantCulture, out decimal numberValue) ? numberValue : defaultValue;
		}
		catch (Exception)
		{
			return defaultValue;
		}
	}

	public T LoadObject<T>(string key, T defaultValue = default(T))
	{
		string objectStr = LoadValue(key);
		if (string.IsNullOrEmpty(objectStr))
		{
			return defaultValue;
		}
		// This path has no try/catch, so a JSON error reaches the caller.
		return JsonConvert.DeserializeObject<T>(objectStr);
	}

	public void SaveObject<T>(string key, T value)
	{
		// A null reference is stored as the text "null", which is not empty. LoadObject therefore
		// returns null for it rather than the default.
		SaveKeyValue(key, JsonConvert.SerializeObject(value));
	}
}
