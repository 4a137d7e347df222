using System;
using System.Linq;

namespace IXVEVO.SCCM.Asset
{
    /// <summary>
    /// Lazily created single instance holding the server address view over the stored settings plus
    /// the session ID and password.
    /// </summary>
    public class HPSMInfo
    {
        private static HPSMInfo _Instance;


        private ApplicationDataManager _SettingInfo;

        public static HPSMInfo Instance
        {
            get 
            {
                if (_Instance == null)
                {
                    _Instance = new HPSMInfo();
                    _Instance._SettingInfo = ApplicationDataManager.Instance;
                }
                return _Instance; 
            }
            
        }

        public string HPSM_URL
        {
            get 
            {
                // Returns null only when no URL is stored; the stored default is "localhost". A URL
                // that already has a scheme is returned as it is.
                if (this._SettingInfo.HPSM_Server_URL == null)
                    return null;

                string returnurl = this._SettingInfo.HPSM_Server_URL;
                if (!returnurl.Contains("://"))
                    returnurl = "Https://" + returnurl;

                return returnurl;
            }
      }

        public String HPSM_ID{get; set;}

        public String HPSM_Password{get; set;}

        private HPSMInfo()
        {
        }

        public void SetServerInfo(String  HPSMurl, String id, String password)
        {
            this.HPSM_ID = id;
            this.HPSM_Password = password;
            if (HPSMurl == null)
            {
                // Keeps the stored URL, adding the prefix only when it is set and has no scheme yet.
                if (this._SettingInfo.HPSM_Server_URL != null && !this._SettingInfo.HPSM_Server_URL.Contains("://"))
                    this._SettingInfo.HPSM_Server_URL = "https://" + this._SettingInfo.HPSM_Server_URL;
                return;
            }
            this._SettingInfo.HPSM_Server_URL = HPSMurl;
        }
    }
}
