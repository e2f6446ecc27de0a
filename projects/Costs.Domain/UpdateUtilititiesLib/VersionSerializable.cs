/*
 * Wraps a Version for JSON as a string. Only VersionString is serialized, and setting it parses
 * the text, throwing on a bad format.
 */
using System;
using Newtonsoft.Json;

namespace Costs.UpdateUtilititiesLib
{
	public class VersionSerializable
	{
		public VersionSerializable()
		{
			
		}

		public VersionSerializable(Version version)
		{
			Version = version;
		}

		[JsonIgnore]
		public Version Version { get; set; }

		public string VersionString
		{
			// Version must be set before this is read.
			get { return Version.ToString(); }
			set { Version = new Version(value); }
		}
	}
}
