/*
 * Wraps a FileSystemWatcher on one directory and filter, and re-raises its Changed events through
 * the IFileWatcher event. Watching starts in the constructor and stops when Dispose releases the
 * inner watcher.
 */
using System.IO;

namespace Chime.Settings
{
    public class FileWatcher : IFileWatcher
    {
        #region Fields

        private readonly FileSystemWatcher _watcher;

        #endregion

        #region Constructors

        public FileWatcher(string path, string filter)
        {
            // Only last-write changes are reported, and EnableRaisingEvents starts watching at
            // once, before any subscriber may be attached.
            _watcher = new FileSystemWatcher(path, filter)
            {
                NotifyFilter = NotifyFilters.LastWrite,
                EnableRaisingEvents = true
            };

            _watcher.Changed += OnChanged;
        }

        #endregion

        #region IFileWatcher Members

        public event FileSystemEventHandler Changed;

        #endregion

        #region Public Methods

        public void Dispose()
        {
            _watcher.Dispose();
        }

        #endregion

        #region Protected Methods

        protected virtual void OnChanged(object sender, FileSystemEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the check and the call cannot cause a null invocation.
            var handler = Changed;
            if (handler != null)
                handler(sender, e);
        }

        #endregion
    }
}
