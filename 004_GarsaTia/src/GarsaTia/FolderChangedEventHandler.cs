/*
 * Gives the handler shape for Worker.OnFolderChanged, which ServiceManager attaches to
 * FolderWatcher's FolderChanged.
 */
namespace GarsaTia
{
    public delegate void FolderChangedEventHandler(object sender, FolderChangedEventArgs e);
}
