// Stand-in for XNA's Microsoft.Xna.Framework.Storage, which MonoGame lacks. The one storage device
// is the user's data folder: each container is a folder under LocalApplicationData/Daltevia, and
// no selector is shown. Only the members the game calls are here.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// Both Begin methods finish before they return: Done wraps the result in a completed task and
    /// calls the callback at once, on the caller's thread, and the End methods read that task back.
    /// </summary>
    public sealed class StorageDevice
    {
        static readonly string root = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Daltevia");

        public bool IsConnected { get { return true; } }

        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return Done(new StorageDevice(), callback);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            return Done(new StorageContainer(Directory.CreateDirectory(Path.Combine(root, displayName)).FullName), callback);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return ((Task<StorageContainer>)result).Result;
        }

        static Task<T> Done<T>(T value, AsyncCallback callback)
        {
            var task = Task.FromResult(value);
            if (callback != null) callback(task);
            return task;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        readonly string folder;

        internal StorageContainer(string folder) { this.folder = folder; }

        public bool FileExists(string file) { return File.Exists(Path.Combine(folder, file)); }

        public void DeleteFile(string file) { File.Delete(Path.Combine(folder, file)); }

        public Stream CreateFile(string file) { return File.Create(Path.Combine(folder, file)); }

        public Stream OpenFile(string file, FileMode mode) { return File.Open(Path.Combine(folder, file), mode); }

        public void Dispose() { }
    }
}
