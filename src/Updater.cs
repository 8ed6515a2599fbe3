/*
 * Checks for a newer release of the running application and, if the user agrees, downloads and
 * runs its setup program. Two version lists are fetched from the primary and secondary update URLs
 * in settings, and the one whose newest entry is higher wins. CheckUpdates compares that entry
 * with the assembly version, asks the user, then starts an asynchronous download into the temp
 * folder. The WebClient events then drive the optional status-strip controls. When the download
 * finishes without error or cancel, the setup is launched silently.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Configuration;
using System.Threading.Tasks;

namespace Garvevia
{
    class Updater
    {
        private static Version CurrentVersion { get { return Assembly.GetExecutingAssembly().GetName().Version; } }
        /// <summary>
        /// Full temp path of the downloaded setup, set by DownloadUpdate and read by UpgradeApp
        /// after completion.
        /// </summary>
        private string setupFile;
        /// <summary>
        /// Newest entry of the chosen list; its Options are appended to the setup command line.
        /// </summary>
        private MyVersion setupVersion;
        private ToolStripProgressBar _tsPB;
        private ToolStripStatusLabel _tsLb;
        private ToolStripDropDownButton _tsBt;
        /// <summary>
        /// Kept as a field so the cancel button handler can cancel the download in progress.
        /// </summary>
        private WebClient client;
        private string strDownload = Str.GetResourceString("Downloading");

        /// <summary>
        /// Returns null instead of throwing when the setting is missing or empty, the response is
        /// not HTTP 200, or any request or parse error occurs. On success it stores the base URL in
        /// the list so the setup file can be fetched relative to it.
        /// </summary>
        async private Task<VersionList> LoadVersionList(string versionFile, bool main = true)
        {
            string url;
            try
            {
                url = main ? (string)Properties.Settings.Default["AutoUpdateURL"] : (string)Properties.Settings.Default["AutoUpdateURL2"];
            }
            catch (System.Configuration.SettingsPropertyNotFoundException)
            {
                url = "";
            }

            if (string.IsNullOrWhiteSpace(url))
                return null;

            WebRequest request = WebRequest.Create(url+versionFile);

			VersionList vl;
			try
			{
				using (WebResponse response = await request.GetResponseAsync())
				{
					// A non-HTTP response fails this cast, and the catch below turns that into
					// null.
					if (((HttpWebResponse)response).StatusCode == HttpStatusCode.OK)
					{
						using (Stream stream = response.GetResponseStream()) 
						{
							StreamReader sr = new StreamReader(stream);
							vl = (VersionList)(new XmlSerializer(typeof(VersionList))).Deserialize(sr);
							vl.url = url;
						}
					} else
						vl = null;
				}
			}
			catch
			{
				vl = null;
			}
            return vl;
        }
        async private Task<VersionList> LatestVersionOnTheWeb()
        {
            VersionList vl, vl2;
            // With language-neutral config the default-locale name is used and no "version.xml"
            // fallback is tried; otherwise the UI-locale file is tried first.
            bool retry = Config.LanguageNeutral;
            string filename = Str.GetLocalizedFileName("version",".xml", retry ? LocaleKind.Default : LocaleKind.UI);
            vl = await LoadVersionList(filename);
            if (vl == null && !retry)
                vl = await LoadVersionList("version.xml");
            vl2 = await LoadVersionList(filename, false);
            if (vl2 == null && !retry)
                vl2 = await LoadVersionList("version.xml", false);
            // If the primary list failed, the secondary is returned as is, which may also be null.
            if (vl == null)
                return vl2;
            // A list with no newest entry counts as version 0.0, so the other source wins. Ties go
            // to the primary source; e.g. 1.2 against 1.3 returns the secondary list.
            Version v = vl.Newest()?.AppVersion ?? new Version();
            Version v2 = vl2?.Newest()?.AppVersion ?? new Version();
            if (v >= v2)
                return vl;
            else
                return vl2;
        }
        /// <summary>
        /// The message boxes for failure or for being up to date appear only when
        /// showNoUpdatesMessage is set, so silent background checks stay quiet.
        /// </summary>
        async public void CheckUpdates(bool showNoUpdatesMessage = false, 
                                        ToolStripProgressBar tsPB = null, ToolStripDropDownButton tsCancel = null, ToolStripStatusLabel statusLb = null)
        {
            VersionList vl;
            vl = await LatestVersionOnTheWeb();
            if (vl == null)
            {
                if (showNoUpdatesMessage)
                    MessageBox.Show(Str.GetResourceString("strUnsuccessfulUpdatesCheck", "Unable to check for updates"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            setupVersion = vl.Newest();
            // Zero or positive means the running assembly is already as new as the offered
            // version.
            if (CurrentVersion.CompareTo(setupVersion.AppVersion) >= 0)
            {
                if (showNoUpdatesMessage)
                    MessageBox.Show(Str.GetResourceString("strNoUpdates", "You are using the last available version"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!ConfirmUpdate(vl))
                return;

            _tsPB = tsPB;
            _tsBt = tsCancel;
            _tsLb = statusLb;

			// When the entry has no file name, the setting's default file is used. A false return
			// means the download never started, so the status controls are hidden again.
			if (!DownloadUpdate(string.IsNullOrWhiteSpace(setupVersion.File) ? Garvevia.Properties.Settings.Default.AutoUpdateFile : setupVersion.File, vl.url))
                StatusEnd();
        }
        private void StatusInit()
        {
            if (_tsPB != null)
            {
                _tsPB.Maximum = 100;
                _tsPB.Minimum = 0;
                _tsPB.Visible = true;
            }
            if (_tsLb != null)
            {
                _tsLb.Text = "";
                _tsLb.Visible = true;
            }
            if (_tsBt != null)
            {
                _tsBt.Visible = true;
                // Subscribed on each download start and removed in StatusEnd; delegates for the
                // same method compare equal, so the pair keeps a single handler.
                _tsBt.Click += new EventHandler(tsBt_Click);
            }
        }
        private void StatusEnd()
        {
            if (_tsPB != null)
            {
                _tsPB.Visible = false;
            }
            if (_tsLb != null)
            {
                _tsLb.Text = "";
                _tsLb.Visible = false;
            }
            if (_tsBt != null)
            {
                _tsBt.Visible = false;
                _tsBt.Click -= new EventHandler(tsBt_Click);
            }
        }
        private void tsBt_Click(object sender, EventArgs e)
        {
            client.CancelAsync();
        }
        private void UpgradeApp()
        {
            if (File.Exists(setupFile))
            {
                // Runs only if the downloaded file exists; the entry's Options follow the fixed
                // silent switches.
                string commandLine = String.Format("/silent /closeapplications {0}", setupVersion.Options);
                Process.Start(setupFile, commandLine);
            }
        }
        private bool DownloadUpdate(string fileName, string url)
        {
            try
            {
                client = new WebClient();
                client.BaseAddress = url;
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(download_ProgressChanged);
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(download_Completed);
                StatusInit();
                string tempDir = Path.GetTempPath();
                // The relative URI is resolved against BaseAddress, the URL the version list came
                // from.
                Uri address = new Uri(fileName, UriKind.Relative);
                setupFile = Path.Combine(tempDir, fileName);
                client.DownloadFileAsync(address, setupFile);
                // True means only that the download started; the result arrives later in
                // download_Completed.
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void download_Completed(object sender, AsyncCompletedEventArgs e)
        {
            StatusEnd();
            if (!e.Cancelled && e.Error == null) UpgradeApp();
        }
        private void download_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (_tsPB != null)
            {
                _tsPB.ProgressBar.Value = e.ProgressPercentage;
            }
            if (_tsLb != null)
            {
                // Sizes are converted from bytes to megabytes, e.g. 5242880 bytes shows as "5.00
                // Mb". The localized label is argument {2} but is printed first.
                _tsLb.Text = string.Format("{2} {0:F2} Mb/{1:F2} Mb", e.BytesReceived / 1024.0 / 1024.0, e.TotalBytesToReceive / 1024.0 / 1024.0, strDownload);
            }
        }
        private bool ConfirmUpdate(VersionList vl)
        {
            return JR.Utils.GUI.Forms.FlexibleMessageBox.Show(
                string.Format("{0} ({4})\n{1}:\n{2}\n{3}", 
                    Str.GetResourceString("strNewVersion", "New version available"), 
                    Str.GetResourceString("strWhatsNew", "What's new"), 
                    vl.GetWhatsNew(CurrentVersion), 
                    Str.GetResourceString("strDoYouWantToUpgrade", "Do you want to download and update now?"), 
                    vl.Newest().AppVersionStr),
                Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes;
        }
    }
}
