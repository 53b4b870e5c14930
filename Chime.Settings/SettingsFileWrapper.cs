/*
 * Routes path splitting and XML loading and saving through ISettingsFileWrapper, delegating
 * directly to Path and XDocument. Callers that depend on the interface can have file access
 * replaced.
 */
using System.IO;
using System.Xml.Linq;

namespace Chime.Settings
{
    public class SettingsFileWrapper : ISettingsFileWrapper
    {
        public string GetDirectoryName(string configFileName)
        {
            return Path.GetDirectoryName(configFileName);
        }

        public string GetFileName(string configFileName)
        {
            return Path.GetFileName(configFileName);
        }

        public void SaveFile(string filename, XDocument doc)
        {
            // Writes the whole document, replacing any existing file at that name.
            doc.Save(filename);
        }

        public XDocument LoadFile(string filename)
        {
            return XDocument.Load(filename);
        }
    }
}
