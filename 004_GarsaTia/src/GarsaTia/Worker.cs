using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GarsaTia
{
    /// <summary>
    /// Owns the queue of files found in the watched folders and the thread that runs each through
    /// a FileProcessor, one at a time. It stops when its cancellation token is cancelled.
    /// </summary>
    public class Worker
    {
        private readonly BlockingCollection<string> queue = new BlockingCollection<string>();
        // Files queued or being processed, so a folder event during the run does not queue them again.
        private readonly HashSet<string> pending = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        // Files processed and kept (the keep original file preference), with their write time then.
        private readonly Dictionary<string, DateTime> kept = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
        private readonly CancellationToken cancellationToken;

        public Worker(CancellationToken cancellationToken)
        {
            this.cancellationToken = cancellationToken;
            new Thread(Run) { IsBackground = true, Name = "GarsaTia.Worker" }.Start();
        }

        public bool IsStopped => cancellationToken.IsCancellationRequested;

        /// <summary>
        /// FolderWatcher's handler: queues every file of the folder not already pending or kept.
        /// </summary>
        public void OnFolderChanged(object sender, FolderChangedEventArgs e)
        {
            if (IsStopped || !Directory.Exists(e.Folder))
                return;
            lock (pending)
            {
                foreach (string file in Directory.GetFiles(e.Folder))
                {
                    if (kept.TryGetValue(file, out DateTime written) && written == File.GetLastWriteTimeUtc(file))
                        continue;
                    if (pending.Add(file))
                        queue.Add(file);
                }
            }
        }

        private void Run()
        {
            try
            {
                while (true)
                {
                    string file = queue.Take(cancellationToken);
                    try
                    {
                        ProcessFile(file);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("GarsaTia Worker> " + file + ": " + ex.Message);
                    }
                    lock (pending)
                        pending.Remove(file);
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        private void ProcessFile(string file)
        {
            byte[] data = ReadWhenComplete(file);
            if (data == null)
                return;
            var request = new FileRequest { OriginalFileName = file, FileName = file, DocData = data };
            new FileProcessor(this).Process(request).Wait();
            if (request.IsProcessed && File.Exists(file))
            {
                lock (pending)
                    kept[file] = File.GetLastWriteTimeUtc(file);
            }
        }

        /// <summary>
        /// A new file may still be being written: waits until its size holds for half a second and
        /// it opens for exclusive reading. Null when the file is gone.
        /// </summary>
        private byte[] ReadWhenComplete(string file)
        {
            long size = -1;
            while (!IsStopped && File.Exists(file))
            {
                long now = new FileInfo(file).Length;
                if (now == size)
                {
                    try
                    {
                        using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None))
                        using (var memory = new MemoryStream())
                        {
                            stream.CopyTo(memory);
                            return memory.ToArray();
                        }
                    }
                    catch (IOException)
                    {
                    }
                }
                size = now;
                Thread.Sleep(500);
            }
            return null;
        }
    }
}
