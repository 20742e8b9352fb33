/*
 * Once the browser control has loaded, the page copies a fixed set of packaged content files (an
 * HTML page, scripts, a cache manifest and images) into isolated storage under CT, then turns on
 * script and navigates the browser to CT/index.html. WebBrowser_OnLoaded drives this path:
 * InitMyStorage makes the directories and calls writeFile once per file, and writeFile streams
 * each package resource into its storage file. SaveFilesToIsoStore and SaveToIsoStore form a
 * separate copy path that checks for an existing file before copying.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Resources;   

namespace Oanquan
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
            this.SupportedOrientations = SupportedPageOrientation.PortraitOrLandscape;
            // Copying and navigation wait for the control's Loaded event, so the browser exists
            // before it is asked to navigate.
            webBrowser1.Loaded += new RoutedEventHandler(WebBrowser_OnLoaded);
        }


        #region save files from install to isolated storage phone

        /// <summary>
        /// Copies the listed package files only when the first listed name is missing from storage,
        /// so that one file's presence is taken to mean every file was already copied.
        /// </summary>
        private void SaveFilesToIsoStore()
        {
            string[] files = new string[] { "index.html" };

            IsolatedStorageFile appStorage = IsolatedStorageFile.GetUserStoreForApplication();

            if (!appStorage.FileExists(files[0]))   // just need to test only 1 file in files.
            {
                foreach (string path in files)
                {
                    StreamResourceInfo streamResourceInfo = Application.GetResourceStream(new Uri(path, UriKind.Relative));
                    using (BinaryReader br = new BinaryReader(streamResourceInfo.Stream))
                    {
                        // Reads the whole resource in one call, using its stream length cast to
                        // int as the byte count.
                        byte[] data = br.ReadBytes((int)streamResourceInfo.Stream.Length);

                        SaveToIsoStore(path, data);
                    }
                }
            }
        }

        /// <summary>
        /// Recreates the parent directories of a slash-separated name, then writes the bytes.
        /// Example: "a/b/c.html" splits into three parts, and the loop creates "a" and then "a/b"
        /// but stops before "c.html".
        /// </summary>
        private void SaveToIsoStore(string fileName, byte[] data)
        {
            string strBaseDir = string.Empty;

            string[] dirsPath = fileName.Split('/');

            //Get the IsoStore.
            IsolatedStorageFile isStore = IsolatedStorageFile.GetUserStoreForApplication();

            //Re-create the directory structure.
            for (int i = 0; i < dirsPath.Length - 1; i++)
            {
                strBaseDir = System.IO.Path.Combine(strBaseDir, dirsPath[i]);
                isStore.CreateDirectory(strBaseDir);
            }

            // Any old copy is deleted so that CreateFile starts from an empty file.
            if (isStore.FileExists(fileName))  //need to clear file.
            {
                isStore.DeleteFile(fileName);
            }

            using (BinaryWriter bw = new BinaryWriter(isStore.CreateFile(fileName)))
            {
                bw.Write(data);
                bw.Close();
            }


        }


        /// <summary>
        /// The directories are created only when CT is missing, but every file is copied again on
        /// each call. If CT exists without CT/images, each image write fails and writeFile shows
        /// the error.
        /// </summary>
        private void InitMyStorage()
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
            if (!store.DirectoryExists("CT"))
            {
                store.CreateDirectory("CT");
                string strPath = System.IO.Path.Combine("CT", "images");
                store.CreateDirectory(strPath);


            }
            // Sources are package URIs with forward slashes; targets are storage paths with
            // backslashes.
            writeFile("CT/index.html", "CT\\index.html", store);
                        writeFile("CT/c2runtime.js", "CT\\c2runtime.js", store);
                        writeFile("CT/icon.png", "CT\\icon.png", store);
                        writeFile("CT/jquery-1.7.1.min.js", "CT\\jquery-1.7.1.min.js", store);
                        writeFile("CT/logo.png", "CT\\logo.png", store);
                        writeFile("CT/offline.appcache", "CT\\offline.appcache", store);
                                                writeFile("CT/images/clpm-default-000.png", "CT\\images\\clpm-default-000.png", store);
                                                writeFile("CT/images/icon.png", "CT\\images\\icon.png", store);
                                                writeFile("CT/images/muitenphai-default-000.png", "CT\\images\\muitenphai-default-000.png", store);
                                                writeFile("CT/images/muitentrai-default-000.png", "CT\\images\\muitentrai-default-000.png", store);
                                                writeFile("CT/images/ov-default-000.png", "CT\\images\\ov-default-000.png", store);
                                                writeFile("CT/images/ov-oquan-000.png", "CT\\images\\ov-oquan-000.png", store);
                                                writeFile("CT/images/soid-default-000.png", "CT\\images\\soid-default-000.png", store);
                                                writeFile("CT/images/soiq-default-000.png", "CT\\images\\soiq-default-000.png", store);
                                                writeFile("CT/images/soiq1-default-000.png", "CT\\images\\soiq1-default-000.png", store);
                                                writeFile("CT/images/sprite-default-000.png", "CT\\images\\sprite-default-000.png", store);
                                                writeFile("CT/images/sprite2-default-000.png", "CT\\images\\sprite2-default-000.png", store);
                                                writeFile("CT/images/sprite3-default-000.png", "CT\\images\\sprite3-default-000.png", store);
                                                writeFile("CT/images/taycosoi-default-000.png", "CT\\images\\taycosoi-default-000.png", store);
                                                writeFile("CT/images/taycosoi-tayco-000.png", "CT\\images\\taycosoi-tayco-000.png", store);
                        writeFile("CT/images/taycosoi-taykhong-000.png", "CT\\images\\taycosoi-taykhong-000.png", store);
                                }


        /// <summary>
        /// FileMode.Create replaces any existing target. A null resource writes nothing. An
        /// exception is shown in a message box and swallowed, so the remaining calls in
        /// InitMyStorage still run.
        /// </summary>
        private void writeFile(string szFrom, string szTo, IsolatedStorageFile isf)
        {
            try
            {
                StreamResourceInfo sri = Application.GetResourceStream(new Uri(szFrom, UriKind.Relative));
                if (sri != null)
                {

                    using (IsolatedStorageFileStream fileStream = isf.OpenFile(szTo, FileMode.Create))
                    {
                        if (fileStream != null)
                        {
                            BinaryReader br = new BinaryReader(sri.Stream);
                            BinaryWriter bw = new BinaryWriter(fileStream);
                            // The loop copies 1024-byte chunks and stops when ReadBytes returns an
                            // empty array at the end of the stream. Example: 2500 bytes are copied
                            // as 1024, 1024 and 452.
                            byte[] ba = br.ReadBytes(1024);
                            while (ba.Length > 0)
                            {
                                bw.Write(ba);
                                ba = br.ReadBytes(1024);
                            }
                            bw.Close();
                            br.Close();
                        }
                        fileStream.Close();
                    }

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Errors from copying or navigation appear in a message box instead of escaping the event
        /// handler.
        /// </summary>
        private void WebBrowser_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                InitMyStorage();

                // Script is enabled before navigating so that the page's scripts can run.
                webBrowser1.IsScriptEnabled = true;
                // This is the same relative path that InitMyStorage wrote into isolated storage.
                webBrowser1.Navigate(new Uri("CT/index.html", UriKind.Relative));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        #endregion
    }
}
