/*
 * Exposes two static folder paths: the application's base directory from the current AppDomain,
 * and the current user's roaming application-data folder.
 */
using System;

namespace IXVEVO.SCCM.Asset
{
   public class AppKnownDirectory
    {
       static public string ApplicationDirectoryPath 
       { 
           get
           {
               return AppDomain.CurrentDomain.BaseDirectory;   
           }
       }

       static public string ApplicationDataPath 
       {
           get
           {
               return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);   
           }
       }
    }
}
