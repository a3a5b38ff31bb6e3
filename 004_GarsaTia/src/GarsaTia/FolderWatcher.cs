/*
 * Raises FolderChanged with the folder name passed to FolderModified; nothing is raised without
 * subscribers. OnFolderChanged is virtual, so subclasses can change how the event is raised.
 */
using System;

namespace GarsaTia
{
    public class FolderChangedEventArgs : EventArgs
    {
        public string Folder { set; get; }
    }

    public class FolderWatcher
    {

        public void FolderModified(string foldername)
        {
            FolderChangedEventArgs eventArgs = new FolderChangedEventArgs();
            eventArgs.Folder = foldername;
            OnFolderChanged(eventArgs);
        }

        protected virtual void OnFolderChanged(FolderChangedEventArgs e)
        {
            FolderChanged?.Invoke(this, e);
        }
        public event FolderChangedEventHandler FolderChanged;

    }
}
