/*
 * Converts a tree of ConfigItem nodes to and from XML text with XmlSerializer. Text input is first
 * encoded as UTF-8 bytes and then read through a memory stream. Output is written to a memory
 * stream, rewound and read back as a string. Each ConfigItem holds four string properties plus an
 * optional list of child items, so a whole nested configuration round-trips as one object.
 */
using System;
using System.Text;
using System.IO;
using System.Windows;
using System.Xml.Serialization;

namespace PelvoZa.libSvUtilities
{
    public static class ConfigManager
    {
        public static ConfigItem ConfigFromXML(string strXML)
        {
            return ConfigFromXML(Encoding.UTF8.GetBytes(strXML));
        }

        public static ConfigItem ConfigFromXML(byte[] byteXML)
        {
            XmlSerializer ser = new XmlSerializer(typeof(ConfigItem));
            MemoryStream st1 = new MemoryStream(byteXML);
            return (ConfigItem)ser.Deserialize(st1);
        }
        public static string ConfigToXML(ConfigItem configTree)
        {
            XmlSerializer ser = new XmlSerializer(typeof(ConfigItem));
            MemoryStream st1 = new MemoryStream();
            ser.Serialize(st1, configTree);
            using (MemoryStream stream = new MemoryStream())
            {
                // Serialize leaves the position at the end of the stream; without rewinding,
                // ReadToEnd would return an empty string.
                st1.Position = 0;
                return new StreamReader(st1).ReadToEnd();
            }
        }

    }
    public class ConfigItem
    {
        #region private data members
        string _item;
        string _type;
        string _name;
        string _value;
        /// <summary>
        /// Child nodes; stays null until assigned.
        /// </summary>
        System.Collections.Generic.List<ConfigItem> _memberlist;
        #endregion

        #region Public data members InterfaceID and value
        public string Item
        {
            get { return _item; }
            set
            {
                _item = value;
            }
        }
        public string Type
        {
            get { return _type; }
            set
            {
                _type = value;
            }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public System.Collections.Generic.List<ConfigItem> MemberList
        {
            get { return _memberlist; }
            set { _memberlist = value; }
        }
        #endregion
    }
}
