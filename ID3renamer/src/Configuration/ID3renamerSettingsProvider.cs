/*
 * Settings provider of every UserConfig property. The user's settings live in one plain XML file,
 * ID3renamer/settings.xml below the user's application-data folder, one element per saved setting
 * with its serialized text. A setting never set keeps no element and reads as its
 * DefaultSettingValue. A list of strings, which the XML serializer cannot take as an interface,
 * is stored as its items.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ID3renamer.Configuration
{
    public class ID3renamerSettingsProvider : SettingsProvider
    {
        private const string ItemElement = "item";

        public override string ApplicationName { get; set; } = "ID3renamer";

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(String.IsNullOrEmpty(name) ? "ID3renamerSettingsProvider" : name, config);
        }

        private string SettingsFileName
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ApplicationName, "settings.xml"); }
        }

        private XElement LoadSettings()
        {
            return File.Exists(SettingsFileName) ? XElement.Load(SettingsFileName) : new XElement("settings");
        }

        private static bool IsStringList(SettingsProperty property)
        {
            return property.PropertyType == typeof(IList<string>);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            XElement settings = LoadSettings();
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                XElement saved = settings.Element(property.Name);
                if (saved != null)
                {
                    if (IsStringList(property))
                        value.PropertyValue = saved.Elements(ItemElement).Select(item => item.Value).ToList();
                    else
                        value.SerializedValue = saved.Value;
                    value.IsDirty = false;
                }
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            XElement settings = LoadSettings();
            foreach (SettingsPropertyValue value in collection)
            {
                //a setting never set nor read keeps what the file has
                if (!(value.IsDirty || value.Deserialized) || value.UsingDefaultValue)
                    continue;
                XElement saved = new XElement(value.Name);
                if (IsStringList(value.Property))
                {
                    if (value.PropertyValue == null)
                        continue;
                    saved.Add(((IList<string>)value.PropertyValue).Select(item => new XElement(ItemElement, item)));
                }
                else
                {
                    saved.Value = (value.SerializedValue ?? String.Empty).ToString();
                }
                settings.SetElementValue(value.Name, null);
                settings.Add(saved);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFileName));
            settings.Save(SettingsFileName);
        }
    }
}
