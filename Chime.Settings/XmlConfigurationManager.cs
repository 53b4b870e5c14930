using log4net;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Chime.Settings
{
    /// <summary>
    /// Reads the settings from settings.config in the application's base directory, an XML file
    /// with a configuration root, and reads it again whenever it changes on disk.
    /// </summary>
    public static class XmlConfigurationManager
    {
        #region Fields

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly ISettingsFileWrapper FileWrapper = new SettingsFileWrapper();

        private static readonly ConcurrentDictionary<string, ADConnection> Connections = new ConcurrentDictionary<string, ADConnection>();

        private static readonly object SyncRoot = new object();

        private static IFileWatcher _watcher;

        private static string _fileText;

        #endregion

        #region Constructors

        static XmlConfigurationManager()
        {
            Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.config"));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Always the same instance: a reload refills it.
        /// </summary>
        public static StringDictionary AppSettings { get; } = new StringDictionary();

        [Obsolete("Use ChimeSettings.Directory.OnPremise.AdditionalADConnections.")]
        public static ConcurrentDictionary<string, ADConnection> AdditionalADConnections
        {
            get { return Connections; }
        }

        internal static string ConfigFileName { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the given file and watches it from then on, in place of the one read before.
        /// </summary>
        internal static void Load(string filename)
        {
            _watcher?.Dispose();
            ConfigFileName = filename;
            _fileText = null;
            Reload();
            _watcher = new FileWatcher(FileWrapper.GetDirectoryName(filename), FileWrapper.GetFileName(filename));
            _watcher.Changed += OnChanged;
        }

        public static void Save()
        {
            Save(ConfigFileName);
        }

        /// <summary>
        /// Writes the settings into the document of the settings file, keeping the rest of it and
        /// the spelling of the keys already there, and saves that to filename.
        /// </summary>
        public static void Save(string filename)
        {
            lock (SyncRoot)
            {
                var doc = LoadDocument();
                var appSettings = GetOrAddElement(doc.Root, "appSettings");
                foreach (DictionaryEntry entry in AppSettings)
                {
                    var add = appSettings.Elements("add").FirstOrDefault(e => string.Equals((string)e.Attribute("key"), (string)entry.Key, StringComparison.OrdinalIgnoreCase));
                    if (add == null)
                        appSettings.Add(add = new XElement("add", new XAttribute("key", entry.Key)));
                    add.SetAttributeValue("value", entry.Value ?? string.Empty);
                }
                GetOrAddElement(doc.Root, "adConnections").ReplaceNodes(Connections.Values.Select(c => c.ToXElement()));
                FileWrapper.SaveFile(filename, doc);
                if (filename == ConfigFileName)
                    _fileText = doc.ToString();
            }
        }

        /// <summary>
        /// Removes only what the file no longer holds before it sets the rest, so a reader never
        /// finds a value missing that the file keeps. A file that holds just what was last saved
        /// or read here is passed over, so a reload that a save causes undoes no later value. A
        /// connection with no name is kept under the empty name.
        /// </summary>
        private static void Reload()
        {
            lock (SyncRoot)
            {
                var doc = LoadDocument();
                var text = doc.ToString();
                if (text == _fileText)
                    return;
                _fileText = text;
                var settings = new StringDictionary();
                foreach (var add in doc.Root.Elements("appSettings").Elements("add"))
                    settings[(string)add.Attribute("key")] = (string)add.Attribute("value");
                var connections = doc.Root.Elements("adConnections").Elements("connection").Select(e => new ADConnection(e)).ToList();

                foreach (var key in AppSettings.Keys.Cast<string>().Where(k => !settings.ContainsKey(k)).ToList())
                    AppSettings.Remove(key);
                foreach (DictionaryEntry entry in settings)
                    AppSettings[(string)entry.Key] = (string)entry.Value;

                foreach (var name in Connections.Keys.Except(connections.Select(c => c.Name ?? string.Empty)).ToList())
                    Connections.TryRemove(name, out _);
                foreach (var connection in connections)
                    Connections[connection.Name ?? string.Empty] = connection;
            }
        }

        /// <summary>
        /// A missing file reads as an empty configuration, so every setting has its default.
        /// </summary>
        private static XDocument LoadDocument()
        {
            try
            {
                return FileWrapper.LoadFile(ConfigFileName);
            }
            catch (FileNotFoundException)
            {
                return new XDocument(new XElement("configuration"));
            }
        }

        private static XElement GetOrAddElement(XElement parent, string name)
        {
            var element = parent.Element(name);
            if (element == null)
                parent.Add(element = new XElement(name));
            return element;
        }

        /// <summary>
        /// A file caught while it is still being written keeps the values read before; its last
        /// write raises the event again. A late event of a file watched before is passed over.
        /// </summary>
        private static void OnChanged(object sender, FileSystemEventArgs e)
        {
            if (e.FullPath != ConfigFileName)
                return;

            try
            {
                Reload();
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException)
            {
                Log.Warn("Could not reload " + ConfigFileName, ex);
            }
        }

        #endregion
    }
}
