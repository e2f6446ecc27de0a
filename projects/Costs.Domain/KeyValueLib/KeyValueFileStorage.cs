/*
 * Keeps all keys in an in-memory dictionary that is filled once from the config file when the
 * object is constructed. Reads come only from memory. Every save updates the dictionary, then
 * rewrites the whole list to the file through the persister.
 */
namespace Costs.KeyValueLib;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

public class KeyValueFileStorage : KeyValueStorageBase
{
	FileConfigPersister<List<KeyValue>> persister;
	Dictionary<string, string> keyValues = new Dictionary<string, string>();

	public KeyValueFileStorage(string configPath)
	{
		persister = new FileConfigPersister<List<KeyValue>>(configPath);
		LoadKeyValues();
	}

	private void LoadKeyValues()
	{
		var keyVals = persister.Load();
		if (keyVals != null)
		{
			// If Load returns null, the dictionary stays empty. If the file has a repeated key,
			// ToDictionary throws and construction fails.
			keyValues = keyVals.ToDictionary(x => x.Key, x => x.Value);
		}
	}


	public override void SaveKeyValue(string keyName, string value)
	{
		if (keyValues.ContainsKey(keyName))
		{
			keyValues[keyName] = value;
		}
		else
		{
			keyValues.Add(keyName, value);
		}
		// Rebuilds the list from every entry, so saving one key rewrites all of them.
		var saveKeyVals = keyValues.Select(x => new KeyValue(x.Key, x.Value)).ToList();
		persister.Save(saveKeyVals);
	}

	public override string LoadValue(string keyName)
	{
		if (keyValues.ContainsKey(keyName))
		{
			return keyValues[keyName];
		}
		else
		{
			return null;
		}
	}
}
