/*
 * The settings manager reads and writes the settings file and splits its path through this
 * interface.
 */
using System.Xml.Linq;

namespace Chime.Settings
{
    public interface ISettingsFileWrapper
    {
        string GetDirectoryName(string configFileName);

        string GetFileName(string configFileName);

        void SaveFile(string filename, XDocument doc);

        XDocument LoadFile(string filename);
    }
}
