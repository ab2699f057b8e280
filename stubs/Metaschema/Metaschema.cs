// Stand-in for the framework's metaschema (Ixlevik.RpFramework.Metaschema): the property
// attributes and the metadata that the server skeletons and the client classes read from them. Written from the
// callers; only the members that the plug-in uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Ixlevik.RpFramework.Metaschema
{
    [AttributeUsage(AttributeTargets.Property)] public class SerializablePropertyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property)] public class SynchronizedAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property)] public class RuntimeOnlyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property)] public class ShadowedAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property)] public class PolymorphicAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class ValidationRegExAttribute : Attribute
    {
        public readonly string Pattern;
        public ValidationRegExAttribute(string pattern) { Pattern = pattern; }
        public ValidationRegExAttribute(string pattern, string message) { Pattern = pattern; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DisplayOrderAttribute : Attribute
    {
        public readonly int Order;
        public DisplayOrderAttribute(int order) { Order = order; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class HelpAttribute : Attribute
    {
        public readonly string Text;
        public HelpAttribute(string text) { Text = text; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DefaultValueAttribute : Attribute
    {
        public readonly object Value;
        public DefaultValueAttribute(object value) { Value = value; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ValidationMinMaxAttribute : Attribute
    {
        public readonly object Min, Max;
        public ValidationMinMaxAttribute(long min, long max) { Min = min; Max = max; }
        public ValidationMinMaxAttribute(double min, double max) { Min = min; Max = max; }
        public ValidationMinMaxAttribute(long min, long max, string message) { Min = min; Max = max; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ChoicesAttribute : Attribute
    {
        public readonly object[] Values;
        public ChoicesAttribute(bool editable, params object[] values) { Values = values; }
    }

    /// <summary>Dictionary that callers can only read.</summary>
    public class ReadOnlyDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private readonly Dictionary<TKey, TValue> m_items;
        public ReadOnlyDictionary(Dictionary<TKey, TValue> items) { m_items = items; }
        public TValue this[TKey key] { get { return m_items[key]; } }
        public bool ContainsKey(TKey key) { return m_items.ContainsKey(key); }
        public bool TryGetValue(TKey key, out TValue value) { return m_items.TryGetValue(key, out value); }
        public int Count { get { return m_items.Count; } }
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() { return m_items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_items.GetEnumerator(); }
    }

    /// <summary>The schema of one property: what its attributes say.</summary>
    public class Schema
    {
        public string Name;
        public string Help;
        public string Description;
        public object Default;
        public List<Choice> Choices = new List<Choice>();

        /// <summary>One allowed value: its label, value and description.</summary>
        public class Choice
        {
            public string Label, Description;
            public object Value;
            public string Name { get { return Label; } }
        }
    }

    public class SchemaInt : Schema
    {
        public long Min = long.MinValue;
        public long Max = long.MaxValue;
    }

    /// <summary>Metadata of one public property, read from its attributes.</summary>
    public class PropertyMetadata
    {
        public readonly PropertyInfo Info;
        public readonly Schema Schema;

        public PropertyMetadata(PropertyInfo info)
        {
            Info = info;
            Schema = info.PropertyType == typeof(long) || info.PropertyType == typeof(int) ? new SchemaInt() : new Schema();
            Schema.Name = info.Name;
            HelpAttribute help = (HelpAttribute)Attribute.GetCustomAttribute(info, typeof(HelpAttribute));
            DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(info, typeof(DescriptionAttribute));
            Schema.Help = help != null ? help.Text : info.Name;
            Schema.Description = description != null ? description.Description.Trim() : Schema.Help;
            DefaultValueAttribute def = (DefaultValueAttribute)Attribute.GetCustomAttribute(info, typeof(DefaultValueAttribute));
            System.ComponentModel.DefaultValueAttribute def2 = (System.ComponentModel.DefaultValueAttribute)Attribute.GetCustomAttribute(info, typeof(System.ComponentModel.DefaultValueAttribute));
            Schema.Default = def != null ? def.Value : def2 != null ? def2.Value : null;
            ChoicesAttribute choices = (ChoicesAttribute)Attribute.GetCustomAttribute(info, typeof(ChoicesAttribute));
            for (int i = 0; choices != null && i + 1 < choices.Values.Length; i += 3)
                Schema.Choices.Add(new Schema.Choice { Label = Convert.ToString(choices.Values[i]), Value = choices.Values[i + 1], Description = i + 2 < choices.Values.Length ? Convert.ToString(choices.Values[i + 2]) : "" });
            ValidationMinMaxAttribute minMax = (ValidationMinMaxAttribute)Attribute.GetCustomAttribute(info, typeof(ValidationMinMaxAttribute));
            SchemaInt schemaInt = Schema as SchemaInt;
            if (schemaInt != null && minMax != null)
            {
                schemaInt.Min = Convert.ToInt64(minMax.Min);
                schemaInt.Max = Convert.ToInt64(minMax.Max);
            }
        }

        public Type PropertyType { get { return Info.PropertyType; } }

        public bool IsPolymorphic
        {
            get { return Attribute.IsDefined(Info, typeof(PolymorphicAttribute)); }
        }

        /// <summary>Reads the attributes of every public instance property of the type.</summary>
        public static ReadOnlyDictionary<string, PropertyMetadata> GetPropertiesMetadata(Type type)
        {
            Dictionary<string, PropertyMetadata> map = new Dictionary<string, PropertyMetadata>();
            foreach (PropertyInfo info in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!map.ContainsKey(info.Name) && info.GetIndexParameters().Length == 0)
                    map[info.Name] = new PropertyMetadata(info);
            }
            return new ReadOnlyDictionary<string, PropertyMetadata>(map);
        }
    }

    /// <summary>The schema of a class: its type and its properties' metadata.</summary>
    public class SchemaNode
    {
        public readonly Type Type;
        public readonly ReadOnlyDictionary<string, PropertyMetadata> Properties;
        public SchemaNode(Type type, ReadOnlyDictionary<string, PropertyMetadata> properties)
        {
            Type = type;
            Properties = properties;
        }

        public Schema FindProperty(string name)
        {
            PropertyMetadata metadata;
            return Properties.TryGetValue(name, out metadata) ? metadata.Schema : null;
        }
    }
}
