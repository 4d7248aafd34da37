/*
 * Wraps an SSH.NET SftpFile listing entry in a JSON data contract, tags it with a category found
 * by substring tests on its full path, and derives folder names from the '/'-separated path. The
 * computed path properties are not data members, so only the copied fields, UrlType and
 * DownloadUrl go through the static Serialise and Deserialise helpers. FolderDateTime pairs a name
 * with a date and uses the same JSON list helpers.
 */
using System;
using System.IO;              // MemoryStream, FileStream
using System.Runtime.Serialization;             // DataContract
using System.Runtime.Serialization.Json;        // DataContractJsonSerializer
using System.Collections.Generic;               // List<T>
using Renci.SshNet.Sftp;

namespace xArosAdministrator.Controls.BaseSftpControl
{
    [DataContract(
        Namespace = "http://xArosWeb.Update", // equivalent to XmlRootAttribute
        Name = "SftpFileInfo")]
    public class SftpFileInfo
    {
        /// <summary>
        /// Copies the listing fields, then runs a fixed chain of substring checks where each match
        /// overwrites the one before, so the last matching check wins. For
        /// "/x/simple_r/Release/a.log" Release, then .log, then simple_r are assigned, leaving
        /// "simple_r"; with no match UrlType stays null.
        /// </summary>
        public SftpFileInfo(SftpFile file)
        {
            this.FullName =  file.FullName;
            this.Name = file.Name;
            this.IsDirectory = file.IsDirectory;
            this.Size = file.Length;
            this.LastWriteTime = file.LastWriteTime;


            if (FullName.Contains("xStartup"))
                this.UrlType = "xStartup";
            if (FullName.Contains(@"/Autonom/"))
                this.UrlType = "Autonom";
            if (FullName.Contains(@"/Release/"))
                this.UrlType = "Release";
            // Contains also matches longer extensions, so a ".docx" path is tagged ".doc".
            if (FullName.Contains(".doc"))
                this.UrlType = ".doc";
            if (FullName.Contains(".doc"))
                this.UrlType = ".doc";
            if (FullName.Contains(".log"))
                this.UrlType = ".log";
            if (FullName.Contains(@"/simple/"))
                this.UrlType = "simple";
            if (FullName.Contains(@"/simple_r/"))
                this.UrlType = "simple_r";
            if (FullName.Contains(@"/simple_m/"))
                this.UrlType = "simple_m";
            
        }

        /// <summary>
        /// Leaves every property at its default, so UrlType and DownloadUrl are null.
        /// </summary>
        public SftpFileInfo()
        {

        }

        [DataMember]
        public string FullName { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool IsDirectory { get; set; }
        [DataMember]
        public long Size { get; set; }
        [DataMember]
        public DateTime LastWriteTime { get; set; }
        [DataMember]
        public string UrlType { get; set; }
        [DataMember]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// Returns the name of the folder holding the entry: "/a/b/c.txt" gives "/a/b" and then
        /// "b". The path must contain a '/', otherwise Remove(-1) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string GetDirectoryName(string path)
        {
            string folderPath = path.Remove(path.LastIndexOf('/'));

            return folderPath.Remove(0, folderPath.LastIndexOf('/') + 1);
        }

        /// <summary>
        /// Joins the parent folder name with Name through Path.Combine, so "/a/b/c.txt" gives "b"
        /// and "c.txt" joined by the system separator, a backslash on Windows.
        /// </summary>
        private string GetFileName(string path)
        {
            string folderPath = path.Remove(path.LastIndexOf('/'));
            folderPath = folderPath.Remove(0, folderPath.LastIndexOf('/') + 1);
            return Path.Combine(folderPath,  Name);
        }  

        public string FolderFullPath
        {
            get
            {
                return GetDirectoryName(this.FullName);
            }                
        }

        /// <summary>
        /// Gives the same result as FolderFullPath, using Substring instead of Remove.
        /// </summary>
        public string RegionFullPath
        {
            get
            {
                string folderPath = this.FullName.Remove(this.FullName.LastIndexOf('/'));                                
                return folderPath.Substring(folderPath.LastIndexOf('/') + 1);
            }
        }

        /// <summary>
        /// Goes two levels up and returns the grandparent name: "/a/b/c.txt" gives "a". The path
        /// needs at least two '/' characters.
        /// </summary>
        public string RootFullPath
        {
            get
            {
                string folderPath = this.FullName.Remove(this.FullName.LastIndexOf('/'));    
                folderPath = folderPath.Remove(folderPath.LastIndexOf('/')); 
                return folderPath.Substring(folderPath.LastIndexOf('/') + 1);
            }
        }  

        public string Folder
        {
            get
            {
                return GetFileName(this.FullName);
            }
        }

        /// <summary>
        /// Computes the same value as Folder.
        /// </summary>
        public string Region
        {
            get
            {
                string folderPath = this.FullName.Remove(this.FullName.LastIndexOf('/'));
                folderPath = folderPath.Remove(0, folderPath.LastIndexOf('/') + 1);
                return Path.Combine(folderPath, this.Name);
            }
        }

        /// <summary>
        /// Combines the grandparent name with the parent name taken through System.IO.Path, so
        /// "/a/b/c.txt" gives "a" and "b" joined by the system separator.
        /// </summary>
        public string Root
        {
            get
            {
                string folderPath = this.FullName.Remove(this.FullName.LastIndexOf('/'));
                folderPath = folderPath.Remove(folderPath.LastIndexOf('/'));
                folderPath = folderPath.Remove(0, folderPath.LastIndexOf('/') + 1);
                string regionFolder = Path.GetDirectoryName(this.FullName);
                return Path.Combine(folderPath, Path.GetFileName(regionFolder));
            }
        }


        /// <summary>
        /// Writes the list as JSON into a new MemoryStream and returns it with Position at the end
        /// of the data, so a reader must seek to zero first; the caller owns the stream.
        /// </summary>
        public static MemoryStream Serialise(List<SftpFileInfo> records)
        {
            MemoryStream stream = new MemoryStream();
            DataContractJsonSerializer ser = new DataContractJsonSerializer(records.GetType());
            ser.WriteObject(stream, records);
            return stream;
        }

        /// <summary>
        /// Reads a JSON list from the stream's current position; input that does not fit the
        /// contract makes ReadObject throw.
        /// </summary>
        public static List<SftpFileInfo> Deserialise(Stream ms)
        {
            var ser = new DataContractJsonSerializer(typeof(List<SftpFileInfo>));            
            return (List<SftpFileInfo>)ser.ReadObject(ms);
        }

    }

    [DataContract(
        Namespace = "http://xArosWeb.Update", // equivalent to XmlRootAttribute
        Name = "FolderDateTime")]
    public class FolderDateTime
    {       
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public DateTime Date { get; set; }

        public static MemoryStream Serialise(List<FolderDateTime> records)
        {
            MemoryStream stream = new MemoryStream();
            DataContractJsonSerializer ser = new DataContractJsonSerializer(records.GetType());
            ser.WriteObject(stream, records);
            return stream;
        }

        public static List<FolderDateTime> Deserialise(Stream ms)
        {
            var ser = new DataContractJsonSerializer(typeof(List<FolderDateTime>));
            return (List<FolderDateTime>)ser.ReadObject(ms);
        }

    }


}
