using System;
using IXVEVO.SCCM.Asset;
using IXVEVO.SCCM.Asset.Log;

namespace IXVEVO.SCCM.Asset.Example
{
    /// <summary>
    /// Stores a server address and a user name in the plug-in's settings file, then shows what the
    /// file holds: run it once with both arguments and once with none.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 2)
            {
                HPSMInfo.Instance.SetServerInfo(args[0], null, null);
                ApplicationDataManager.Instance.HPSM_Username = args[1];
                ApplicationDataManager.Instance.SaveConfig();
                Logger.I("Saved server {0} for user {1}.", args[0], args[1]);
            }
            Console.WriteLine("Server: {0}", HPSMInfo.Instance.HPSM_URL);
            Console.WriteLine("User: {0}", ApplicationDataManager.Instance.HPSM_Username);
        }
    }
}
