// Stand-in for Mono.Android's Android.OS.StatFs: the space of the file system holding a path, read from the
// host's drive.
using System.IO;

namespace Android.OS
{
    public class StatFs : Java.Lang.Object
    {
        private readonly DriveInfo _drive;

        public StatFs(string path)
        {
            _drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
        }

        /// <summary>Blocks are counted as single bytes here.</summary>
        public long BlockSizeLong => 1;
        public long AvailableBlocksLong => _drive.AvailableFreeSpace;
    }
}
