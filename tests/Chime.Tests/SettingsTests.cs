/*
 * Drives the static settings through real files. Each test writes a settings.config with chosen
 * appSettings and adConnections, loads it, and checks what ChimeSettings reads, clamps, replaces,
 * decrypts, saves and reloads. The Load helper returns the file path for tests that read the saved
 * file back or rewrite it. The address tests put in TestResolver so the host and domain names are
 * fixed. Each load drops the keys its file lacks, so a test sees only the values of the file it
 * wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Chime.Enums;
using Chime.Settings;
using Chime.Utils;
using Newtonsoft.Json;
using Xunit;

namespace Chime.Tests
{
    /// <summary>
    /// Each test writes its own settings file to a temp folder and loads it. The settings are
    /// static, so these tests share one collection and never run in parallel.
    /// </summary>
    [Collection("Settings")]
    public class SettingsTests
    {
        /// <summary>
        /// Encrypted with the same fixed key and vector that reading uses, so each value stored
        /// from it should read back as s3cret.
        /// </summary>
        private static readonly string Secret = new SimplerAES().Encrypt("s3cret");

        private static string Load(string appSettings, string connections = "")
        {
            // A fresh folder per test keeps the files apart; the next Load disposes the watcher of
            // the previous test's file.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "settings.config");
            // The comment node is part of the file that Save does not manage; a later test checks
            // that it survives a save.
            File.WriteAllText(file, "<configuration><!-- kept --><appSettings>" + appSettings + "</appSettings><adConnections>" + connections + "</adConnections></configuration>");
            // Load clears the remembered file text, so this file is applied even when its text
            // matches what the previous test loaded.
            XmlConfigurationManager.Load(file);
            return file;
        }

        [Fact]
        public void ReadsTheSettingsFile()
        {
            // Keys are given in mixed case; StringDictionary keys match without regard to case.
            Load("<add key=\"LONGPOLLINTERVAL\" value=\"5\"/><add key=\"SmtpAdditionalRecipients\" value=\"a@x; ;b@y;\"/>" +
                 "<add key=\"SmtpHost\" value=\"mail\"/><add key=\"AuthScheme\" value=\"1\"/><add key=\"readonlyview\" value=\"True\"/>");

            // A stored 5 is raised to 10.
            Assert.Equal(10, ChimeSettings.UI.LongPollInterval);
            // Blank and empty entries between semicolons are dropped.
            Assert.Equal(new[] { "a@x", "b@y" }, ChimeSettings.Smtp.SmtpAdditionalRecipients);
            Assert.Equal("mail", ChimeSettings.Smtp.SmtpServer);
            // AuthScheme 1 matches O365.
            Assert.Equal(DirectoryServiceKind.O365, ChimeSettings.Directory.AuthenticationType);
            Assert.True(ChimeSettings.Debug.IsReadonly);
        }

        [Fact]
        public void MissingValuesReadTheirDefaults()
        {
            // An empty appSettings element, so every value below is a default.
            Load("");

            Assert.Equal(60, ChimeSettings.UI.LongPollInterval);
            Assert.Equal(30, ChimeSettings.Logging.KeepLogsForDays);
            Assert.Empty(ChimeSettings.Smtp.SmtpAdditionalRecipients);
            Assert.Equal(DirectoryServiceKind.Legacy, ChimeSettings.Directory.AuthenticationType);
            Assert.Equal(1000, ChimeSettings.WebServer.RequestQueueLimit);
            // No limit reads as int.MaxValue.
            Assert.Equal(int.MaxValue, ChimeSettings.WebServer.MaxRequests);
            Assert.Equal(-1, ChimeSettings.Debug.DebugSlowEscalation);
            Assert.Equal(60, ChimeSettings.DB.DBCommandTimeout);
            Assert.Equal(1, ChimeSettings.Engine.AlertParallelism);
            Assert.Equal(30000, ChimeSettings.Engine.PresencePollInterval);
            Assert.Equal(60, ChimeSettings.Engine.RoutingLockTimeoutSeconds);
            Assert.Equal(20000, ChimeSettings.VirtualAgent.VirtualAgentLoadTimeout);
            // A missing secret reads as an empty string, not null.
            Assert.Equal(string.Empty, ChimeSettings.ChimeHub.ChimeHubProxyPasswordClear);
            Assert.Equal(string.Empty, ChimeSettings.Directory.AzureAD.AzureADSecret);
            Assert.True(ChimeSettings.Webclient.OnPremise.OnPremiseWebClientNotConfigured);
        }

        [Fact]
        public void ValuesOutOfRangeAreClampedOrReplaced()
        {
            Load("<add key=\"longPollInterval\" value=\"900\"/><add key=\"keepLogsForDays\" value=\"0\"/><add key=\"dbCmdTimeOut\" value=\"10\"/>" +
                 "<add key=\"alertparallelism\" value=\"0\"/><add key=\"presencePollInterval\" value=\"5000\"/><add key=\"RoutingLockTimeoutSeconds\" value=\"5\"/>" +
                 "<add key=\"DebugSlowEscalation\" value=\"-5\"/><add key=\"forceUcwaErrorsAfterXRequests\" value=\"-3\"/><add key=\"requestqueuelimit\" value=\"0\"/>" +
                 "<add key=\"AuthScheme\" value=\"7\"/><add key=\"high_availability\" value=\"CheckBox\"/>");

            // 900 is lowered to 300, the upper bound.
            Assert.Equal(300, ChimeSettings.UI.LongPollInterval);
            // 0 is kept on read, while the setter turns -2 into 1.
            Assert.Equal(0, ChimeSettings.Logging.KeepLogsForDays);
            // 10 is replaced by the default 60 on read, while the setter turns 5 into 30.
            Assert.Equal(60, ChimeSettings.DB.DBCommandTimeout);
            Assert.Equal(1, ChimeSettings.Engine.AlertParallelism);
            // 5000 reads as 3600000.
            Assert.Equal(3600000, ChimeSettings.Engine.PresencePollInterval);
            Assert.Equal(30, ChimeSettings.Engine.RoutingLockTimeoutSeconds);
            // -5 reads as -1 here, but -3 for the next setting reads as 0.
            Assert.Equal(-1, ChimeSettings.Debug.DebugSlowEscalation);
            Assert.Equal(0, ChimeSettings.Debug.ForceUcwaErrorsAfterXRequests);
            // 0 is replaced by the default 1000.
            Assert.Equal(1000, ChimeSettings.WebServer.RequestQueueLimit);
            // 7 names no kind and reads as Legacy.
            Assert.Equal(DirectoryServiceKind.Legacy, ChimeSettings.Directory.AuthenticationType);
            // The text CheckBox reads as true.
            Assert.True(ChimeSettings.Engine.HighAvailability);
        }

        [Fact]
        public void SettersApplyTheirRules()
        {
            Load("");

            // A numeric string is accepted for the layout: 7 maps to Square.
            ChimeSettings.UI.HomeLayout = "7";
            ChimeSettings.UI.LongPollInterval = 1000;
            ChimeSettings.Logging.KeepLogsForDays = -2;
            ChimeSettings.DB.DBCommandTimeout = 5;
            ChimeSettings.Smtp.SmtpAdditionalRecipients = new[] { "a@x", "b@y" }.ToList();

            Assert.Equal(ChimeSettings.UI.HomeLayouts.Square, ChimeSettings.UI.HomeLayout);
            Assert.Equal(300, ChimeSettings.UI.LongPollInterval);
            Assert.Equal(1, ChimeSettings.Logging.KeepLogsForDays);
            Assert.Equal(30, ChimeSettings.DB.DBCommandTimeout);
            // The list is stored joined by semicolons, with a trailing one.
            Assert.Equal("a@x;b@y;", ChimeSettings.Settings["SmtpAdditionalRecipients"]);
            // This setter throws on 0 instead of clamping like the others.
            Assert.Throws<ArgumentOutOfRangeException>(() => ChimeSettings.Engine.AlertParallelism = 0);
        }

        [Fact]
        public void SavedValuesReadBackAndTheRestOfTheFileStays()
        {
            // The file spells the key LongPollInterval; the saves below must keep that element
            // rather than add a second one.
            var file = Load("<add key=\"LongPollInterval\" value=\"20\"/>", "<connection name=\"eu\" path=\"LDAP://eu\" user=\"u\" pw=\"" + Secret + "\"/>");

            ChimeSettings.WebServer.CustomDNS = "chime.example.org";
            // Each save writes the file and records its text, so a watcher reload caused by a save
            // finds nothing new. A reload that applied an older file would undo the latest value,
            // which the check after the pause would show.
            for (var interval = 26; interval <= 45; interval++)
            {
                ChimeSettings.UI.LongPollInterval = interval;
                ChimeSettings.Save();
            }
            // Gives the watcher time to raise and handle the events the saves caused.
            Thread.Sleep(1000);
            Assert.Equal(45, ChimeSettings.UI.LongPollInterval);
            var other = Path.Combine(Path.GetDirectoryName(file), "other.config");
            // Saving to another path leaves the remembered text of the loaded file as it was.
            ChimeSettings.Save(other);

            var saved = File.ReadAllText(file);
            // The comment the helper wrote survives the save.
            Assert.Contains("<!-- kept -->", saved);
            Assert.Contains("key=\"LongPollInterval\"", saved);
            // StringDictionary hands back lowercase keys; Save matches them to the existing
            // element without regard to case, so no lowercase copy is added.
            Assert.DoesNotContain("longpollinterval", saved);

            // Loading each file from scratch shows that the main file and the copy hold the same
            // values.
            foreach (var path in new[] { file, other })
            {
                XmlConfigurationManager.Load(path);
                Assert.Equal(45, ChimeSettings.UI.LongPollInterval);
                Assert.Equal("chime.example.org", ChimeSettings.WebServer.CustomDNS);
                // The connection's password survives the save round trip and still decrypts.
                Assert.Equal("s3cret", ChimeSettings.Directory.OnPremise.AdditionalADConnections["eu"].Password);
            }
        }

        [Fact]
        public void EditingTheFileReloadsTheSettings()
        {
            var file = Load("<add key=\"longPollInterval\" value=\"20\"/><add key=\"SmtpHost\" value=\"mail\"/>");
            Assert.Equal(20, ChimeSettings.UI.LongPollInterval);

            // The rewritten file drops SmtpHost, so the reload removes that key.
            File.WriteAllText(file, "<configuration><appSettings><add key=\"longPollInterval\" value=\"40\"/></appSettings></configuration>");

            // The watcher reports changes asynchronously, so the test polls for up to 20 seconds.
            var deadline = DateTime.UtcNow.AddSeconds(20);
            while (ChimeSettings.UI.LongPollInterval != 40 && DateTime.UtcNow < deadline)
                Thread.Sleep(100);
            Assert.Equal(40, ChimeSettings.UI.LongPollInterval);
            Assert.Null(ChimeSettings.Smtp.SmtpServer);
        }

        [Fact]
        public void StoredSecretsAreDecrypted()
        {
            // The &quot; entities put the encrypted password in double quotes inside the
            // connection string.
            Load("<add key=\"SmtpPassword\" value=\"" + Secret + "\"/><add key=\"ADPassword\" value=\"" + Secret + "\"/>" +
                 "<add key=\"WC_SeekerPW\" value=\"" + Secret + "\"/><add key=\"O365WC_SeekerPW\" value=\"" + Secret + "\"/>" +
                 "<add key=\"chimeHubProxyPW\" value=\"" + Secret + "\"/><add key=\"AzureAD_ClientSecret\" value=\"plain~secret\"/>" +
                 "<add key=\"ConnectionString\" value=\"Data Source=db;Initial Catalog=Chime;User ID=chime;Password=&quot;" + Secret + "&quot;\"/>");

            Assert.Equal("s3cret", ChimeSettings.Smtp.SmtpPasswordClear);
            Assert.Equal("s3cret", ChimeSettings.Directory.OnPremise.ActiveDirectoryPasswordClear);
            Assert.Equal("s3cret", ChimeSettings.Webclient.OnPremise.UcmaWebClientPasswordClear);
            Assert.Equal("s3cret", ChimeSettings.Webclient.Office365.O365WebClientPasswordClear);
            Assert.Equal("s3cret", ChimeSettings.ChimeHub.ChimeHubProxyPasswordClear);
            // A value that is not such ciphertext is returned as stored.
            Assert.Equal("plain~secret", ChimeSettings.Directory.AzureAD.AzureADSecret);
            var connection = ChimeSettings.DB.GetConnectionString();
            Assert.Equal("chime", connection.UserID);
            Assert.Equal("s3cret", connection.Password);

            // Looks like base64 but is plain; the setter stores it encrypted and the getter
            // decrypts it back.
            ChimeSettings.Directory.AzureAD.AzureADSecret = "AbOb8715+/rmj9==";
            Assert.NotEqual("AbOb8715+/rmj9==", ChimeSettings.Settings["AzureAD_ClientSecret"]);
            Assert.Equal("AbOb8715+/rmj9==", ChimeSettings.Directory.AzureAD.AzureADSecret);
        }

        [Fact]
        public void PlainSecretsAndIntegratedSecurityAreLeftAlone()
        {
            // With Integrated Security, the stored password is not decrypted.
            Load("<add key=\"SmtpPassword\" value=\"hunter2\"/><add key=\"ConnectionString\" value=\"Data Source=db;Integrated Security=True;Password=" + Secret + "\"/>");

            Assert.Equal("hunter2", ChimeSettings.Smtp.SmtpPasswordClear);
            Assert.Equal(Secret, ChimeSettings.DB.GetConnectionString().Password);

            // Without Integrated Security, the same stored password is decrypted.
            ChimeSettings.DB.ConnectionString = "Data Source=db;User ID=chime;Password=" + Secret;
            Assert.Equal("s3cret", ChimeSettings.DB.GetConnectionString().Password);
        }

        [Fact]
        public void AdditionalConnectionsAreReadSavedAndMasked()
        {
            // The second connection has no name and is kept under the empty name.
            var file = Load("", "<connection name=\"eu\" path=\"LDAP://eu\" user=\"u\" pw=\"" + Secret + "\"/><connection path=\"LDAP://asia\"/>");
            var connection = ChimeSettings.Directory.OnPremise.AdditionalADConnections["eu"];

            Assert.Equal("LDAP://eu", connection.Path);
            Assert.Equal("s3cret", connection.Password);
            // The clear password is left out of JSON serialization.
            Assert.DoesNotContain("s3cret", JsonConvert.SerializeObject(connection));
            Assert.Equal("Name=eu Path=LDAP://eu User=u PW=*****", connection.ToString());

            // Added to the dictionary directly; Save writes every entry of it.
            ChimeSettings.Directory.OnPremise.AdditionalADConnections["us"] = new ADConnection("LDAP://us", "v", "pa55", "us");
            ChimeSettings.Save();
            var saved = XDocument.Load(file).Root.Element("adConnections").Elements("connection").ToList();
            // The three are eu, the unnamed one and us.
            Assert.Equal(3, saved.Count);
            var us = saved.Single(e => (string)e.Attribute("name") == "us");
            // The saved element holds the password only in encrypted form, which reading decrypts.
            Assert.DoesNotContain("pa55", us.ToString());
            Assert.Equal("pa55", new ADConnection(us).Password);
            // The unnamed connection is written back with its path alone.
            Assert.Equal("<connection path=\"LDAP://asia\" />", saved.Single(e => e.Attribute("name") == null).ToString());

            // An element not named connection is rejected, and the message names connection.
            var error = Assert.Throws<ArgumentException>(() => new ADConnection(new XElement("adconnection")));
            Assert.Contains("<connection>", error.Message);
        }

        [Fact]
        public void AddressesFollowDnsAzureAndTheMachineDomain()
        {
            var resolver = new TestResolver { Hostname = "srv", Domain = "corp.local" };
            // Set before Load; the resolver stays in effect through the reloads below and is asked
            // again on each call.
            ChimeSettings.Resolver = resolver;
            Load("<add key=\"WebhostUrl\" value=\"http://+:80/Chime\"/>");

            Assert.Equal("srv.corp.local", ChimeSettings.WebServer.GetFQDN());
            // The + wildcard host of the binding is shown as localhost.
            Assert.Equal("http://localhost/Chime", ChimeSettings.WebServer.GetChimeUrl());
            Assert.Equal("http://", ChimeSettings.WebServer.PreferredUriScheme);

            // An already qualified hostname is not joined with the domain again, and an empty
            // domain leaves the hostname as it is.
            resolver.Hostname = "srv.corp.local";
            Assert.Equal("srv.corp.local", ChimeSettings.WebServer.GetFQDN());
            resolver.Domain = "";
            Assert.Equal("srv.corp.local", ChimeSettings.WebServer.GetFQDN());

            // With azureinstall set, the Azure domain takes the place of the machine domain.
            Load("<add key=\"webhosturlssl\" value=\"https://+:443/Chime\"/><add key=\"azureinstall\" value=\"True\"/><add key=\"azuredomain\" value=\"cloudapp.net\"/>");
            resolver.Hostname = "srv";
            Assert.Equal("srv.cloudapp.net", ChimeSettings.WebServer.GetFQDN());
            // A leading dot is not doubled when the names are joined.
            ChimeSettings.WebServer.AzureDomain = ".cloudapp.net";
            Assert.Equal("https://srv.cloudapp.net/Chime", ChimeSettings.WebServer.GetChimeUrl());
            Assert.Equal("https://", ChimeSettings.WebServer.PreferredUriScheme);

            ChimeSettings.WebServer.CustomDNS = "chime.example.org";
            // A custom DNS name takes precedence over the machine and Azure names.
            Assert.Equal("chime.example.org", ChimeSettings.WebServer.GetFQDN());

            Load("<add key=\"WebhostUrl\" value=\"http://+:80/Chime\"/><add key=\"AuthScheme\" value=\"1\"/>");
            // AuthScheme 1 makes the preferred scheme https, even with only a plain http binding.
            Assert.Equal("https://", ChimeSettings.WebServer.PreferredUriScheme);
        }

        /// <summary>
        /// Returns whatever its properties hold, so a test can change the names between calls
        /// without reloading.
        /// </summary>
        private class TestResolver : IDomainResolver
        {
            public string Hostname { get; set; }

            public string Domain { get; set; }

            public string GetDomainName()
            {
                return Domain;
            }

            public string GetHostname()
            {
                return Hostname;
            }
        }
    }
}
