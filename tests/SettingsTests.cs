/*
 * Points the application data folder at a fresh temporary folder and seeds ApplicationData.xml
 * there. The tests check that ApplicationDataManager loads and saves that file, and that HPSMInfo
 * derives its URL and credentials from the stored server setting. Both tests use the same
 * singletons, so values one of them sets stay visible to the other.
 */
using System;
using System.IO;
using Xunit;

namespace IXVEVO.SCCM.Asset.Tests
{
    /// <summary>
    /// ApplicationDataManager and HPSMInfo read the settings file once per process, so the file is
    /// written, in a folder of its own, before either is first used; the tests of one class run
    /// one after another.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Kept so the tests can read back what SaveConfig wrote.
        /// </summary>
        static readonly string SettingsFile;

        static SettingsTests()
        {
            // Under Mono the application data folder is $XDG_CONFIG_HOME.
            string folder = Path.Combine(Path.GetTempPath(), "IXVEVO.SCCM.Asset.Tests-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            // Set before ApplicationDataPath is read on the next line, so the settings path
            // resolves inside the temporary folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            SettingsFile = Path.Combine(AppKnownDirectory.ApplicationDataPath, "ApplicationData.xml");
            // Only HPSM_Version is seeded, and the first test checks that it survives a load and a
            // save.
            File.WriteAllText(SettingsFile, "<StoredDataSet><HPSM_Version>2.1</HPSM_Version></StoredDataSet>");
        }

        [Fact]
        public void SettingsFileIsLoadedAndSavedBack()
        {
            Assert.Equal("2.1", ApplicationDataManager.Instance.HPSM_Version);

            ApplicationDataManager.Instance.HPSM_Username = "operator";
            ApplicationDataManager.Instance.SaveConfig();

            string saved = File.ReadAllText(SettingsFile);
            Assert.Contains("<HPSM_Version>2.1</HPSM_Version>", saved);
            Assert.Contains("<HPSM_USERNAME>operator</HPSM_USERNAME>", saved);
        }

        [Fact]
        public void ServerInfoIsKeptAndTheUrlGetsTheHttpsPrefixOnlyWhenItHasNone()
        {
            ApplicationDataManager.Instance.HPSM_Server_URL = "localhost";
            Assert.Equal("Https://localhost", HPSMInfo.Instance.HPSM_URL);
            ApplicationDataManager.Instance.HPSM_Server_URL = "http://localhost";
            Assert.Equal("http://localhost", HPSMInfo.Instance.HPSM_URL);

            ApplicationDataManager.Instance.HPSM_Server_URL = null;
            Assert.Null(HPSMInfo.Instance.HPSM_URL);
            HPSMInfo.Instance.SetServerInfo(null, null, null);
            Assert.Null(ApplicationDataManager.Instance.HPSM_Server_URL);

            HPSMInfo.Instance.SetServerInfo("https://server.example", "admin", "secret");
            Assert.Equal("https://server.example", HPSMInfo.Instance.HPSM_URL);
            Assert.Equal("admin", HPSMInfo.Instance.HPSM_ID);
            Assert.Equal("secret", HPSMInfo.Instance.HPSM_Password);

            ApplicationDataManager.Instance.HPSM_Server_URL = "server.example";
            HPSMInfo.Instance.SetServerInfo(null, "operator", "other");
            HPSMInfo.Instance.SetServerInfo(null, "operator", "other");
            Assert.Equal("https://server.example", ApplicationDataManager.Instance.HPSM_Server_URL);
            Assert.Equal("operator", HPSMInfo.Instance.HPSM_ID);
            Assert.Equal("other", HPSMInfo.Instance.HPSM_Password);
        }
    }
}
