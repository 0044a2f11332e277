using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Mivatix.Common
{
    /// <summary>
    /// Loads and saves the three settings files: system.xml and user.xml in the settings folder,
    /// and the machine file (settings.xml) in the folder of the active machine. Each file is
    /// &lt;settings&gt; holding one element (system, user or machine) whose children are named
    /// after the members of the settings class; a missing child keeps the class's default.
    /// </summary>
    public class SettingsController
    {
        public enum SettingsType
        {
            System,     // system.xml and user.xml
            User,       // user.xml
            Machine     // settings.xml of the active machine
        }

        public SystemSettings ActiveSystem;
        public UserSettings ActiveUser;
        public MachineSettings ActiveMachine;

        /// <summary>
        /// Set when the system settings were changed and still have to be saved.
        /// </summary>
        public bool SystemSettingsChanged;

        /// <summary>
        /// Reads the file(s) of the given type. A missing or unreadable file adds an error to the
        /// list (and a line to log, when given) and gives false; the loaded object is kept.
        /// </summary>
        public bool Load(List<SettingsErrorHandler.SettingsError> errors, TextWriter log, SettingsType type)
        {
            switch (type)
            {
                case SettingsType.Machine:
                    MachineSettings machine = read<MachineSettings>(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings), "machine", errors, log);
                    if (machine == null) return false;
                    ActiveMachine = machine;
                    return true;
                case SettingsType.System:
                    SystemSettings system = read<SystemSettings>(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.SystemXml), "system", errors, log);
                    if (system == null) return false;
                    ActiveSystem = system;
                    return Load(errors, log, SettingsType.User);
                default:
                    UserSettings user = read<UserSettings>(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.UserXml), "user", errors, log);
                    if (user == null) return false;
                    ActiveUser = user;
                    return true;
            }
        }

        // The callers always pass true; what false meant is not in the tree.
        public void SaveSystemSettings(bool backup)
        {
            write(ActiveSystem, MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.SystemXml), "system");
            SystemSettingsChanged = false;
        }

        public void SaveMachineSettings(bool backup)
        {
            write(ActiveMachine, MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings), "machine");
        }

        public void SaveUserSettings()
        {
            write(ActiveUser, MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.UserXml), "user");
        }

        static T read<T>(string path, string name, List<SettingsErrorHandler.SettingsError> errors, TextWriter log) where T : class
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode node = doc.SelectSingleNode("settings/" + name);
                if (node == null) throw new XmlException("settings/" + name + " is missing");
                return (T)FromXml(node, typeof(T));
            }
            catch (Exception e)
            {
                errors.Add(new SettingsErrorHandler.SettingsError(path, e.Message));
                if (log != null) log.WriteLine("Failed to load {0}: {1}", path, e.Message);
                return null;
            }
        }

        static void write(object settings, string path, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateElement("settings")).AppendChild(ToXml(doc, settings, name));
            doc.Save(path);
        }

        /// <summary>
        /// The element named name holding obj's members, made for doc.
        /// </summary>
        internal static XmlElement ToXml(XmlDocument doc, object obj, string name)
        {
            XmlDocument tmp = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            using (XmlWriter writer = tmp.CreateNavigator().AppendChild())
                new XmlSerializer(obj.GetType(), new XmlRootAttribute(name)).Serialize(writer, obj, ns);
            return (XmlElement)doc.ImportNode(tmp.DocumentElement, true);
        }

        internal static object FromXml(XmlNode node, Type type)
        {
            return new XmlSerializer(type, new XmlRootAttribute(node.Name)).Deserialize(new XmlNodeReader(node));
        }
    }
}
