// Stand-in for the phone's isolated storage: the app's store is one folder, kept between runs, where
// both "\" and "/" part a path, as on the phone. Folder may be pointed elsewhere, as a test does.
using System.Windows;

namespace System.IO.IsolatedStorage
{
    public class IsolatedStorageFile
    {
        public static string Folder { get; set; }

        public static IsolatedStorageFile GetUserStoreForApplication()
        {
            Folder = Folder ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "IsolatedStorage", Application.Current.GetType().Assembly.GetName().Name);
            Directory.CreateDirectory(Folder);
            return new IsolatedStorageFile();
        }

        private static string InStore(string path)
        {
            return Path.Combine(Folder, path.Replace('\\', '/'));
        }

        public bool FileExists(string path)
        {
            return File.Exists(InStore(path));
        }

        public bool DirectoryExists(string path)
        {
            return Directory.Exists(InStore(path));
        }

        public void CreateDirectory(string dir)
        {
            Directory.CreateDirectory(InStore(dir));
        }

        public void DeleteFile(string file)
        {
            File.Delete(InStore(file));
        }

        public IsolatedStorageFileStream CreateFile(string path)
        {
            return OpenFile(path, FileMode.Create);
        }

        public IsolatedStorageFileStream OpenFile(string path, FileMode mode)
        {
            return new IsolatedStorageFileStream(InStore(path), mode);
        }
    }

    public class IsolatedStorageFileStream : FileStream
    {
        internal IsolatedStorageFileStream(string path, FileMode mode) : base(path, mode)
        {
        }
    }
}
