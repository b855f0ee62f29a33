/*
 * Keeps a per-user XML file named Configure.dat in a Dmx folder under the user profile, or under
 * the Personal folder when the profile folder does not exist, and reads or writes the portname
 * attribute of its Root/portconfig element. SetConfigFile creates that file from the Configure.dat
 * beside the executable, and copies it again when the bundled file's creation time is later. Both
 * port accessors go through OpenXML, which stores the resolved path in Path so that SavePortConfig
 * saves back to the same file. The file must exist before either accessor runs, so SetConfigFile
 * has to be called first.
 */
using System;
using System.Xml;
using System.IO;
using Moons.Common20;

namespace dmx
{
    public class Configure
    {
        /// <summary>
        /// Set by every OpenXML call and read by SavePortConfig's Save, so it holds the path of the
        /// last opened file rather than a fixed setting.
        /// </summary>
        private string Path { get; set; }

        private string FileName
        {
            get
            {
                return "Configure.dat";
            }
        }

        /// <summary>
        /// Adds a rule giving the Everyone group full control to the file's existing access list,
        /// then writes the list back; OpenXML ignores any failure here.
        /// </summary>
        private void AddAccessRult(string filePath)
        {
            System.Security.AccessControl.FileSecurity fileSecurity = File.GetAccessControl(filePath);
            fileSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Everyone", System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
            File.SetAccessControl(filePath, fileSecurity);
        }

        private XmlDocument OpenXML()
        {
            Path = ConfigFilePath;
            if (string.IsNullOrWhiteSpace(Path))
            {
                Path = System.Windows.Forms.Application.StartupPath;
                Path.TrimEnd('\\');
                Path += "\\" + FileName;
            }
            // A missing file is not created here; each call ends with this exception until
            // SetConfigFile has copied the file in.
            if (!File.Exists(Path))
            {
                throw new Exception("Configure.dat file not exits");
            }
            try
            {
                AddAccessRult(Path);
            }
            catch (Exception)
            {
            }
            XmlDocument document = new XmlDocument();
            // A file that exists but is not well-formed XML is deleted and copied again from the
            // application folder. If SetConfigFile returned false and left no file, or the new
            // copy also fails to parse, the second Load throws to the caller.
            try
            {
                document.Load(Path);
            }
            catch (Exception)
            {
                if (File.Exists(Path))
                {
                    File.Delete(Path);
                }
                SetConfigFile();
                document.Load(Path);
            }
            return document;
        }

        /// <summary>
        /// Returns null when Root/portconfig is absent; an element that lacks a portname attribute
        /// fails inside GetNodeAttributeValue instead.
        /// </summary>
        public string GetPortConfig()
        {
            XmlDocument document = OpenXML();
            XmlNode serverConfigNode = document.SelectSingleNode("Root/portconfig");

            if (serverConfigNode != null)
            {
                return GetNodeAttributeValue(serverConfigNode, "portname");
            }

            return null;
        }

        /// <summary>
        /// When Root/portconfig is absent, the document is saved unchanged, so the file is still
        /// rewritten but portName is not stored.
        /// </summary>
        public void SavePortConfig(string portName)
        {
            XmlDocument document = OpenXML();
            XmlNode serverConfigNode = document.SelectSingleNode("Root/portconfig");
            if (serverConfigNode != null)
            {
                SetNodeAttributeValue(serverConfigNode, "portname", portName);
            }
            document.Save(Path);
        }

        private string GetNodeAttributeValue(XmlNode node, string attKey)
        {
            XmlAttributeCollection nodeAttributeCollection = node.Attributes;
            if (nodeAttributeCollection == null)
            {
                throw new Exception(attKey + "attribute is null");
            }
            // XmlAttributeCollection's string indexer returns null for an absent attribute, so
            // attKey must already exist on the node; the null check above only covers nodes that
            // have no attribute collection at all.
            return nodeAttributeCollection[attKey].Value;
        }

        private void SetNodeAttributeValue(XmlNode node, string attKey, string value)
        {
            XmlAttributeCollection nodeAttributeCollection = node.Attributes;
            if (nodeAttributeCollection == null)
            {
                throw new Exception(attKey + "attribute is null");
            }
            nodeAttributeCollection[attKey].Value = value;
        }

        public string ConfigFilePath
        {
            get
            {
                string configFileDir = DmxConfigPath;
                string configPath = System.IO.Path.Combine(configFileDir, "Configure.dat");
                return configPath;
            }
        }

        public static string DmxConfigPath
        {
            get
            {
                string configFileDir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                if (!Directory.Exists(configFileDir))
                {
                    configFileDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                string dmxConfigFile = System.IO.Path.Combine(configFileDir, "Dmx");
                return dmxConfigFile;
            }
        }

        public bool SetConfigFile()
        {
            try
            {
                string configFileDir = DmxConfigPath;
                if (!Directory.Exists(configFileDir))
                {
                    Directory.CreateDirectory(configFileDir);
                }
                string currentPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Configure.dat");
                string configPath = ConfigFilePath;
                if (!File.Exists(configPath))
                {
                    File.Copy(currentPath, configPath, true);
                    return true;
                }
                else
                {
                    // Creation times are compared, not write times. The bundled file replaces the
                    // user's copy only when it was created later, and that replacement discards
                    // any port saved since. Stamping the copy with the source's creation time
                    // means the next call sees equal times and copies nothing.
                    DateTime writeTimeConfig = File.GetCreationTime(configPath);
                    DateTime writeTimeCurrent = File.GetCreationTime(currentPath);
                    if (writeTimeCurrent > writeTimeConfig)
                    {
                        File.Copy(currentPath, configPath, true);
                        File.SetCreationTime(configPath, writeTimeCurrent);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                TraceUtils.Info("Copy configure.dat error:" + ex);
                return false;
            }
        }
    }
}
