/*
 * Collects database update items keyed by version from numbered .sql files and from an optional
 * update library. GetScripts builds the mapper first. Without a library path, an internal mapper
 * supplies no updates and enables scripts; otherwise the library must contain Updates.UpdateMapper
 * implementing IDBUpdaterMapper, or an ApplicationException is thrown. Script files are loaded
 * before the mapper's updates, and both skip versions already present, so a file wins over a
 * mapper update of the same version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Mirivex.Clr;

namespace Mirivex.NHibernate
{
	public class ScriptReader
	{
		private readonly string updatesDir;
		private readonly string updateDllPath;

		public ScriptReader(string updatesDir, string updateDllPath)
		{
			this.updatesDir = updatesDir;
			this.updateDllPath = updateDllPath;
		}

		public Dictionary<int, IUpdateItem> GetScripts()
		{
			var scripts = new Dictionary<int, IUpdateItem>();
			var dbMapper = CreateDBMapper();

			if (dbMapper.UseScriptsUpdates())
			{
				LoadScripts(scripts);
			}

			LoadUpdaters(dbMapper, scripts);

			return scripts;
		}

		private IDBUpdaterMapper CreateDBMapper()
		{
			if (string.IsNullOrEmpty(updateDllPath))
			{
                Console.WriteLine(@"Use default DBUpdateMapper");
				return new DBUpdaterMapperEmpty();
			}

            var asm = Assembly.LoadFile(updateDllPath);
			var mapperType = asm.GetType("Updates.UpdateMapper");
			if (mapperType == null)
			{
				throw new ApplicationException(string.Format("Библиотека {0} не содержит карты обновлений", updateDllPath));
			}

			if (!typeof(IDBUpdaterMapper).IsAssignableFrom(mapperType))
			{
				throw new ApplicationException(string.Format("Карта обновлений должна реализовывать интерфейс IDBUpdaterMapper"));
			}

			return ReflectionHelper.UseDefaultConstructor<IDBUpdaterMapper>(mapperType);
		}

		private void LoadUpdaters(IDBUpdaterMapper dbMapper, Dictionary<int, IUpdateItem> scripts)
		{
			foreach (var script in dbMapper.GetUpdates())
			{
				if (scripts.ContainsKey(script.Version))
				{
					continue;
				}

				scripts.Add(script.Version, script);
			}
		}

		private void LoadScripts(Dictionary<int, IUpdateItem> scripts)
		{
			// Subfolders are searched too; only names that parse as an integer count, e.g. 12.sql
			// is version 12 while 12_fix.sql is skipped.
			var files = Directory.GetFiles(updatesDir, "*.sql", SearchOption.AllDirectories);

			foreach (var file in files)
			{
				int scriptVersion;
				if (int.TryParse(Path.GetFileNameWithoutExtension(file), out scriptVersion))
				{
					// If two folders hold the same number, the first file returned by GetFiles is
					// kept.
					if (scripts.ContainsKey(scriptVersion))
					{
						continue;
					}

					var script = File.ReadAllText(file, Encoding.UTF8);
					scripts.Add(scriptVersion, new ScriptUpdate(scriptVersion) { Script = script });
				}
			}
		}

		private class DBUpdaterMapperEmpty : IDBUpdaterMapper
		{
			public IList<IUpdateItem> GetUpdates()
			{
				return new List<IUpdateItem>();
			}

			public bool UseScriptsUpdates()
			{
				return true;
			}
		}
	}
}
