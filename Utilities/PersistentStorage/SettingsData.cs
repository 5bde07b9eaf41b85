using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Vector.ReportViewer.Utilities.PersistentStorage
{
    /// <summary>
    /// Settings of (owner, key, value), kept in an XML file.
    /// </summary>
    public class SettingsData
    {
        private readonly string mPath;
        private readonly Dictionary<(EnumSettingsOwner Owner, string Key), string> mValues = new Dictionary<(EnumSettingsOwner Owner, string Key), string>();
        private bool mChanged;

        /// <summary>
        /// Reads the settings from the file, if it is there.
        /// </summary>
        public SettingsData(string path)
        {
            mPath = path;
            if (File.Exists(path))
            {
                foreach (XElement setting in XDocument.Load(path).Root.Elements("setting"))
                {
                    var owner = (EnumSettingsOwner)Enum.Parse(typeof(EnumSettingsOwner), (string)setting.Attribute("owner"));
                    mValues[(owner, (string)setting.Attribute("key"))] = (string)setting.Attribute("value");
                }
            }
        }

        /// <summary>
        /// Gets the value of the key, or defaultValue when it is not set.
        /// </summary>
        public T GetValue<T>(EnumSettingsOwner owner, string key, T defaultValue)
        {
            string value;
            if (mValues.TryGetValue((owner, key), out value))
            {
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            return defaultValue;
        }

        /// <summary>
        /// Sets the value of the key.
        /// </summary>
        public void SetValue<T>(EnumSettingsOwner owner, string key, T value)
        {
            mValues[(owner, key)] = Convert.ToString(value, CultureInfo.InvariantCulture);
            mChanged = true;
        }

        /// <summary>
        /// Writes the settings to the file when a value was set since it was read or written.
        /// </summary>
        public void Save()
        {
            if (!mChanged)
            {
                return;
            }

            new XDocument(new XElement("settings",
                mValues.Select(pair => new XElement("setting",
                    new XAttribute("owner", pair.Key.Owner),
                    new XAttribute("key", pair.Key.Key),
                    new XAttribute("value", pair.Value))))).Save(mPath);
            mChanged = false;
        }
    }
}
