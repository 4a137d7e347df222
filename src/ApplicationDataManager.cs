/*
 * Keeps one process-wide copy of the server settings (URL, token, version, display string, user
 * name), read from an XML file in the user's application-data folder and written back on request.
 * Instance creates the object on first use. The constructor reads the file or falls back to
 * defaults, and the getter then calls LoadConfig once more. Property setters change only memory,
 * so callers must call SaveConfig to keep their changes.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace IXVEVO.SCCM.Asset
{
    public class ApplicationDataManager
    {
        private static readonly string appName = "IXVEVO Printer Security Plug-in"; 
        public static string AppName
        {
            get
            {
                return ApplicationDataManager.appName;
            }
        }


        private static readonly String _FileName = "ApplicationData.xml";

        private static ApplicationDataManager _Instance = null; 
        public static ApplicationDataManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ApplicationDataManager();
                    _Instance.LoadConfig();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// The file sits directly in the roaming application-data folder under the fixed name, with
        /// no per-application subfolder.
        /// </summary>
        private String _ApplicationDataFilePath =
            Path.Combine(AppKnownDirectory.ApplicationDataPath, _FileName);

        /// <summary>
        /// XmlSerializer reads and writes these public fields. It builds the object with the
        /// parameterless constructor, so a file that lacks the URL element still yields
        /// "localhost".
        /// </summary>
        public class StoredDataSet
        {
            public String HPSM_Server_URL = "localhost";

            public String HPSM_TOKEN;
            public String HPSM_Version;
            public String HPSM_DisplayString;
            public string HPSM_USERNAME;
        }

        private StoredDataSet _StoredDataSet_Instance;

        /// <summary>
        /// Each property forwards to the current StoredDataSet, so a later successful LoadConfig
        /// replaces what these return.
        /// </summary>
        public string HPSM_Server_URL
        {
            get { return _StoredDataSet_Instance.HPSM_Server_URL; }
            set { _StoredDataSet_Instance.HPSM_Server_URL = value; }
        }

        public string HPSM_Token
        {
            get { return _StoredDataSet_Instance.HPSM_TOKEN; }
            set { _StoredDataSet_Instance.HPSM_TOKEN = value; }
        }


        public string HPSM_Version
        {
            get { return _StoredDataSet_Instance.HPSM_Version; }
            set { _StoredDataSet_Instance.HPSM_Version = value; }
        }

        public string HPSM_DisplayString
        {
            get { return _StoredDataSet_Instance.HPSM_DisplayString; }
            set { _StoredDataSet_Instance.HPSM_DisplayString = value; }
        }

        public string HPSM_Username
        {
            get { return _StoredDataSet_Instance.HPSM_USERNAME; }
            set { _StoredDataSet_Instance.HPSM_USERNAME = value; }
        }

        private ApplicationDataManager()
        {
            // Only when the file is missing or unreadable is a fresh StoredDataSet made, so the
            // properties always have an object to forward to.
            if (!this.LoadConfig())
            {
                _StoredDataSet_Instance = new StoredDataSet();
            }
        }

        private Boolean LoadConfig()
        {
            // An absent file is the ordinary first-run case and returns false without logging.
            if (!File.Exists(this._ApplicationDataFilePath))
            {
                return false;
            }
            try
            {
                using (StreamReader sr = new StreamReader(_ApplicationDataFilePath))
                {
                    XmlSerializer xr = new XmlSerializer(typeof(StoredDataSet));
                    this._StoredDataSet_Instance = (StoredDataSet)xr.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                // Any read or parse error is logged and reported as failure, and the field keeps
                // whatever it held before.
                Log.Logger.E(ex);
                return false;
            }
            return true;
        }

        public void SaveConfig()
        {
            // Overwrites the whole file. I/O and serialization exceptions are not caught here and
            // reach the caller.
            using (StreamWriter sw = new StreamWriter(_ApplicationDataFilePath))
            {
                XmlSerializer xw = new XmlSerializer(typeof(StoredDataSet));
                xw.Serialize(sw, this._StoredDataSet_Instance);
            }
        }

    }

  
  
}
