/*
 * Record for one saved tool-tip history, keyed by attribute name and location; ToString shows it
 * as location:name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mirivex.Controls.AutoComplete
{
    [Serializable]
    public class SerializationAutoComplite
    {
        public String Name { get; set; }
        public String LocationName { get; set; }

        /// <summary>
        /// In XML each list entry is written as a ToolTip element.
        /// </summary>
        [XmlArrayItem("ToolTip")]
        public List<String> ToolTips = new List<String>();

        public SerializationAutoComplite(String name)
        {
            Name = name;
        }
        public SerializationAutoComplite()
            : this(null)
        {
 
        }

        public override string ToString()
        {
            return $"{LocationName}:{Name}";
        }
    }
}
