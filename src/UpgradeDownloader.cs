using System;
using System.ComponentModel;
using System.IO;
using System.Net;

/// <summary>
/// Downloads the upgrade archive for ProgressForm3: the file at the server address goes into the
/// form's target folder under the form's archive name, with the progress shown on the form. Bad
/// addresses throw the ArgumentNullException, NotSupportedException or WebException that the form
/// offers to retry.
/// </summary>
internal sealed class UpgradeDownloader
{
    private WebClient client;

    public void StartDownload(string address, string targetFolder, string jsonData, ProgressForm3 form)
    {
        Uri uri = new Uri(address);
        string target = Path.Combine(targetFolder, form.GetArchiveName());
        this.client = new WebClient();
        this.client.DownloadProgressChanged += delegate (object sender, DownloadProgressChangedEventArgs e)
        {
            form.progressBar.Position = e.ProgressPercentage;
            form.statusLabel.Text = e.BytesReceived + " / " + e.TotalBytesToReceive;
        };
        this.client.DownloadFileCompleted += delegate (object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                form.statusLabel.Text = e.Error.Message;
            }
            else
            {
                form.progressBar.Position = 100;
            }
            form.SetAllowClose(true);
            form.Close();
        };
        Directory.CreateDirectory(targetFolder);
        this.client.DownloadFileAsync(uri, target);
    }
}
