// Stand-in for the Microsoft Sync Framework 2.1 types that cls_SyncManager uses (SyncId, FileData), which can't be had here.
using System;

namespace Microsoft.Synchronization
{
    /// <summary>
    /// A property in this stub, whereas the Sync Framework's SyncId offers GetGuidId as a method.
    /// </summary>
    public class SyncId
    {
        public SyncId(Guid id)
        {
            GetGuidId = id;
        }

        public Guid GetGuidId { get; private set; }

        public override string ToString()
        {
            return GetGuidId.ToString();
        }
    }
}

namespace Microsoft.Synchronization.Files
{
    public class FileData
    {
        public FileData(System.IO.FileSystemInfo info)
        {
            Name = info.Name;
            LastWriteTime = info.LastWriteTime;
            CreationTime = info.CreationTime;
            LastAccessTime = info.LastAccessTime;
        }

        public string Name { get; private set; }
        public DateTime LastWriteTime { get; private set; }
        public DateTime CreationTime { get; private set; }
        public DateTime LastAccessTime { get; private set; }
    }
}
