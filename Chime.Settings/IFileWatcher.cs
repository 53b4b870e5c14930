/*
 * Reports changes through Changed; the settings dispose the old watcher before a newly loaded file
 * is watched.
 */
using System;
using System.IO;

namespace Chime.Settings
{
    public interface IFileWatcher : IDisposable
    {
        event FileSystemEventHandler Changed;
    }
}
