using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Sage.Business.AOF
{
    /// <summary>
    /// The entity definitions: the file shipped in this assembly (EntityDefinitions.caf) and every <c>*.caf</c>
    /// file in the program's folder, in that order. A later file adds operations, writes and rules agents to
    /// the entities of an earlier one.
    /// </summary>
    internal class EntityDefinitions
    {
        private static EntityDefinitions _current;

        private readonly Dictionary<string, EntityDefinition> _entities = new Dictionary<string, EntityDefinition>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The definitions of the running program.</summary>
        public static EntityDefinitions Current
        {
            get
            {
                if (_current == null)
                {
                    EntityDefinitions definitions = new EntityDefinitions();
                    using (Stream shipped = typeof(EntityDefinitions).Assembly.GetManifestResourceStream("Sage.Business.AOF.EntityDefinitions.caf"))
                    {
                        definitions.Load(shipped);
                    }

                    string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.caf");
                    Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                    foreach (string file in files)
                    {
                        using (Stream stream = File.OpenRead(file))
                        {
                            definitions.Load(stream);
                        }
                    }

                    _current = definitions;
                }

                return _current;
            }
        }

        /// <summary>The definition of an entity; throws <see cref="ArgumentException"/> for an unknown one.</summary>
        public EntityDefinition this[string entity]
        {
            get
            {
                EntityDefinition definition;
                if (!_entities.TryGetValue(entity, out definition))
                {
                    throw new ArgumentException("No entity definition for " + entity + ".", "entity");
                }

                return definition;
            }
        }

        /// <summary>Whether an entity is defined.</summary>
        public bool Contains(string entity)
        {
            return _entities.ContainsKey(entity);
        }

        private void Load(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            XmlElement root = document.DocumentElement;
            foreach (XmlElement element in root.SelectNodes("Entity"))
            {
                string name = element.GetAttribute("Name");
                EntityDefinition entity;
                if (!_entities.TryGetValue(name, out entity))
                {
                    entity = new EntityDefinition(name);
                    _entities.Add(name, entity);
                }

                string assembly = Attribute(element, root, "Assembly");
                string type = Attribute(element, root, "Type");
                foreach (XmlElement operation in element.SelectNodes("Operation"))
                {
                    entity.Operations[operation.GetAttribute("Name")] = Call(assembly, type, operation.GetAttribute("Procedure"));
                }

                if (element.HasAttribute("Write"))
                {
                    entity.Write = Call(assembly, type, element.GetAttribute("Write"));
                }

                foreach (XmlElement agent in element.SelectNodes("Definition"))
                {
                    Dictionary<string, string> properties = new Dictionary<string, string>();
                    XmlElement values = (XmlElement)agent.SelectSingleNode("Properties");
                    if (values != null)
                    {
                        foreach (XmlAttribute property in values.Attributes)
                        {
                            properties[property.Name] = property.Value;
                        }
                    }

                    entity.RulesAgents.Add(new KeyValuePair<string, Dictionary<string, string>>(agent.GetAttribute("type"), properties));
                    entity.RulesAgentEntitySets.Add(agent.GetAttribute("EntitySet"));
                    entity.RulesAgentEvents.Add(agent.GetAttribute("Event"));
                }
            }
        }

        private static string Attribute(XmlElement element, XmlElement root, string name)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : root.GetAttribute(name);
        }

        private static string Call(string assembly, string type, string procedure)
        {
            return "call tspath://shared/" + assembly + ";" + type + ";" + procedure;
        }
    }

    /// <summary>
    /// One entity: its operations (the call of each), the call whose _INSERT/_UPDATE/_DELETE procedures write it,
    /// and its rules agents ("Type, Assembly" with their properties; an EntitySet attribute hangs the agent only
    /// when the table is filled in that typed entity set; Event="Update" runs it before the table is written).
    /// </summary>
    internal class EntityDefinition
    {
        public EntityDefinition(string name)
        {
            Name = name;
            Operations = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            RulesAgents = new List<KeyValuePair<string, Dictionary<string, string>>>();
            RulesAgentEntitySets = new List<string>();
            RulesAgentEvents = new List<string>();
        }

        public string Name { get; private set; }

        public Dictionary<string, string> Operations { get; private set; }

        public string Write { get; set; }

        public List<KeyValuePair<string, Dictionary<string, string>>> RulesAgents { get; private set; }

        /// <summary>For each rules agent, the DataSet name of the typed entity set it is hung in only ("" for any).</summary>
        public List<string> RulesAgentEntitySets { get; private set; }

        /// <summary>For each rules agent, "Update" when it runs before its table is written, else "" (hung when filled).</summary>
        public List<string> RulesAgentEvents { get; private set; }

        public string GetOperation(string operation)
        {
            string call;
            if (!Operations.TryGetValue(operation, out call))
            {
                throw new ArgumentException("Entity " + Name + " has no operation " + operation + ".", "operation");
            }

            return call;
        }
    }
}
