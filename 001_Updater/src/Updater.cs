namespace Updater
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;

    public class Updater : Form
    {
        private IContainer components;
        private ProgressBar progressBar;
        private Label label;
        private Button button1;
        private readonly string m_applicationName;
        private readonly string m_fileUrl;
        private readonly string m_fileName;
        private UpdaterState m_state;
        private readonly WebClient m_webClient;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Every constructor creates the web client, so no null check is needed.
            if (disposing)
            {
                this.m_webClient.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Updater));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(330, 10);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            this.label.Location = new System.Drawing.Point(12, 0x19);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(330, 0x1b);
            this.label.TabIndex = 1;
            this.label.Text = "Обработка данных...";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(140, 0x38);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(0x4b, 0x17);
            this.button1.TabIndex = 2;
            this.button1.Text = "Отмена";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x162, 0x53);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label);
            base.Controls.Add(this.progressBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xcc);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "Updater";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Обновление программы";
            base.Load += new EventHandler(this.Updater_Load);
            base.ResumeLayout(false);
        }

        public Updater()
        {
            this.InitializeComponent();
            this.m_webClient = new WebClient();
            this.m_webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.DownloadFileCompleted);
            this.m_webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.DownloadProgressChanged);
        }

        public Updater(string[] args) : this()
        {
            // Arguments are read as flag/value pairs. A trailing flag with no value and any
            // unknown flag are ignored, so an omitted flag leaves its field null.
            for (int i = 0; (i + 1) < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "-n":
                        this.m_applicationName = args[i + 1];
                        break;

                    case "-u":
                        this.m_fileUrl = args[i + 1];
                        break;

                    case "-f":
                        this.m_fileName = args[i + 1];
                        break;
                }
            }
        }

        private void StartDownload()
        {
            this.m_state = UpdaterState.Downloading;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 100 matches ProgressPercentage, which the progress handler assigns directly.
            this.progressBar.Maximum = 0x64;
            this.progressBar.Value = 0;
            try
            {
                // A null or malformed URL throws here rather than failing asynchronously. Passing
                // it to the completion handler shows the message and turns the button into a close
                // button.
                this.m_webClient.DownloadFileAsync(new Uri(this.m_fileUrl), this.StartPath + @"\" + this.m_fileName);
            }
            catch (Exception exception)
            {
                this.DownloadFileCompleted(this, new AsyncCompletedEventArgs(exception, false, null));
            }
            // Enabled in both outcomes so the user can always cancel or close.
            this.button1.Enabled = true;
        }

        private void RunInstaller()
        {
            try
            {
                // Only the first process with this name is asked to close its main window, and the
                // installer starts without waiting for it to exit.
                Process[] processesByName = Process.GetProcessesByName(this.m_applicationName);
                if (processesByName.Length > 0)
                {
                    processesByName[0].CloseMainWindow();
                }
                string fileName = this.StartPath + @"\" + this.m_fileName;
                Process.Start(fileName);
                // Ensures Close runs on the UI thread if this is reached from another thread.
                if (base.InvokeRequired)
                {
                    base.Invoke(new MethodInvoker(this.Close));
                }
                else
                {
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                // The Error state makes the next click close the form.
                this.label.Text = exception.Message;
                this.button1.Text = "Закрыть";
                this.progressBar.Value = 100;
                this.m_state = UpdaterState.Error;
            }
        }

        protected string StartPath
        {
            get
            {
                // The download goes into the TEMP directory, for example TEMP + "\" + the -f
                // value.
                return Environment.GetEnvironmentVariable("temp");
            }
        }

        private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Cancellation only comes from the button, which closes the form right after, so the
            // UI is left untouched.
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                this.label.Text = e.Error.Message;
                this.button1.Text = "Закрыть";
                this.progressBar.Value = 100;
                this.m_state = UpdaterState.Error;
            }
            else
            {
                this.label.Text = "Инсталляционный файл загружен. Нажмите 'OK' для установки.";
                this.button1.Text = "OK";
                this.m_state = UpdaterState.WaitingForCloseMainApp;
            }
        }

        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
            this.label.Text = string.Concat(new object[] { "Загрузка: ", e.BytesReceived, "/", e.TotalBytesToReceive, "   ", e.ProgressPercentage, " %" });
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // After a successful download a click runs the installer; otherwise it cancels and
            // closes.
            switch (this.m_state)
            {
                case UpdaterState.WaitingForCloseMainApp:
                    this.RunInstaller();
                    break;

                case UpdaterState.Downloading:
                case UpdaterState.Error:
                    this.m_webClient.CancelAsync();
                    this.Close();
                    break;
            }
        }

        private void Updater_Load(object sender, EventArgs e)
        {
            this.StartDownload();
        }

        private enum UpdaterState
        {
            Downloading,
            WaitingForCloseMainApp,
            Error
        }
    }
}
