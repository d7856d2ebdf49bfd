/*
 * Builds and saves one site action for the Renrorix bookmark engine from a WinForms dialog. The
 * user fills in the home page, register page, CMS type, language, category, follow and power
 * settings, with buttons that fill some fields from the home page and CMS type. Pressing create
 * copies the inputs into an ActionActivator on the UI thread. A BackgroundWorker then runs the
 * build, lookup and save steps on another thread. Each step reports a log line that is appended to
 * logTextBox, and the form's controls stay disabled until the worker completes.
 */
namespace App.Editors
{
    public class ActionCreatorForm : F.BaseForm
    {
        /// <summary>
        /// Toggled by each guess-button click and never reset, so the suffix chosen depends on how
        /// many clicks came before, even across CMS type changes.
        /// </summary>
        private bool useAlternatePage;

        /// <summary>
        /// Replaced on every create click; the DoWork handler reports progress through this field
        /// rather than through its sender.
        /// </summary>
        private System.ComponentModel.BackgroundWorker worker;

        private System.ComponentModel.IContainer components = null; // Генерируемый конструктором объект является обязательным. 

        private System.Windows.Forms.Label homePageLabel;
        private System.Windows.Forms.TextBox homePageTextBox;
        private System.Windows.Forms.Label cmsTypeLabel;
        private System.Windows.Forms.ComboBox cmsTypeComboBox;
        private System.Windows.Forms.TextBox registerPageTextBox;
        private System.Windows.Forms.Label registerPageLabel;
        private System.Windows.Forms.Button guessRegisterPageButton;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.Button detectLanguageButton;
        private System.Windows.Forms.ComboBox categoryComboBox;
        private System.Windows.Forms.Label categoryLabel;
        private System.Windows.Forms.ComboBox followComboBox;
        private System.Windows.Forms.Label followLabel;
        private System.Windows.Forms.Button detectCategoryButton;
        private System.Windows.Forms.ComboBox powerComboBox;
        private System.Windows.Forms.Label powerLabel;
        private System.Windows.Forms.TextBox logTextBox;
        private System.Windows.Forms.Label logLabel;
        private System.Windows.Forms.Label separatorLabel;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

        /// <summary>
        /// InitializeComponent must run before FillLists, because FillLists reads the combo box
        /// fields it creates.
        /// </summary>
        public ActionCreatorForm()
        {
            InitializeComponent();
            FillLists();
        }
        
        /// <summary>
        /// Every list gets a selected item here, so the later casts of SelectedItem to enum types
        /// never see null. The CMS list is limited to two values with DLE selected first. Follow
        /// and power are both filled from ActionPower, because Follow is stored as an ActionPower.
        /// </summary>
        private void FillLists()
        {
            cmsTypeComboBox.Items.Clear();
            cmsTypeComboBox.Items.Add(Renrorix.Bookmark.Actions.CMSType.DLE);
            cmsTypeComboBox.Items.Add(Renrorix.Bookmark.Actions.CMSType.Wordpress);
            cmsTypeComboBox.SelectedIndex = 0;

            FillWithEnum(categoryComboBox, typeof(Renrorix.Bookmark.Actions.ActionCategory));
            FillWithEnum(languageComboBox, typeof(Renrorix.Bookmark.Actions.ActionLanguage));
            FillWithEnum(powerComboBox, typeof(Renrorix.Bookmark.Actions.ActionPower));
            FillWithEnum(followComboBox, typeof(Renrorix.Bookmark.Actions.ActionPower));
        }
        
        public string GetPath()
        {
            return pathTextBox.Text;
        }

        public void SetPath(string path)
        {
            pathTextBox.Text = path;
        }

        /// <summary>
        /// Items are the boxed enum values themselves, so SelectedItem casts straight back to the
        /// enum and assigning an enum value to SelectedItem finds it by equality. An enum with no
        /// values would make the SelectedIndex = 0 assignment throw.
        /// </summary>
        private void FillWithEnum(System.Windows.Forms.ComboBox comboBox, System.Type enumType)
        {
            comboBox.Items.Clear();
            foreach (var value in System.Enum.GetValues(enumType))
            {
                comboBox.Items.Add(value);
            }
            comboBox.SelectedIndex = 0;
        }

        private void GuessRegisterPageButton_Click(object sender, System.EventArgs e)
        {
            Renrorix.Bookmark.Actions.CMSType cmsType = (Renrorix.Bookmark.Actions.CMSType)cmsTypeComboBox.SelectedItem;
            // Each branch flips useAlternatePage, so repeated clicks swap between the engine's two
            // register-page suffixes.
            switch (cmsType)
            {
                case Renrorix.Bookmark.Actions.CMSType.Wordpress:
                    // Example: home page "site/" is trimmed to "site", and the first click appends
                    // Text120. The flag then becomes true, so a second click appends Text121
                    // instead.
                    registerPageTextBox.Text = homePageTextBox.Text.TrimEnd('/') + (useAlternatePage ? App.Text.Strings.Text121() : App.Text.Strings.Text120());
                    useAlternatePage = !useAlternatePage;
                    break;

                case Renrorix.Bookmark.Actions.CMSType.DLE:
                    registerPageTextBox.Text = homePageTextBox.Text.TrimEnd('/') + (useAlternatePage ? App.Text.Strings.Text123() : App.Text.Strings.Text122());
                    useAlternatePage = !useAlternatePage;
                    break;
            }
        }

        /// <summary>
        /// Picks a language from the last two characters of the home page text, compared exactly as
        /// typed. Russian is kept when the text has four or fewer characters, and Unknown is used
        /// when a longer text matches none of the listed strings.
        /// </summary>
        private void DetectLanguageButton_Click(object sender, System.EventArgs e)
        {
            Renrorix.Bookmark.Actions.ActionLanguage language = Renrorix.Bookmark.Actions.ActionLanguage.Russian;

            if (homePageTextBox.Text.Length > 4)
            {
                // For a 10-character text this is Substring(8), the final two characters.
                string zone = homePageTextBox.Text.Substring(homePageTextBox.Text.Length - 2);

                if (zone == App.Text.Strings.Text124()
                    || zone == App.Text.Strings.Text125()
                    || zone == App.Text.Strings.Text126()
                    || zone == App.Text.Strings.Text127())
                {
                    language = Renrorix.Bookmark.Actions.ActionLanguage.English;
                }
                else if (zone == App.Text.Strings.Text128())
                {
                    language = Renrorix.Bookmark.Actions.ActionLanguage.Japanese;
                }
                else if (zone == App.Text.Strings.Text129())
                {
                    language = Renrorix.Bookmark.Actions.ActionLanguage.German;
                }
                else if (zone == App.Text.Strings.Text130())
                {
                    language = Renrorix.Bookmark.Actions.ActionLanguage.Italian;
                }
                else if (zone == App.Text.Strings.Text131())
                {
                    language = Renrorix.Bookmark.Actions.ActionLanguage.French;
                }
                else if (zone == App.Text.Strings.Text132())
                {
                    language = Renrorix.Bookmark.Actions.ActionLanguage.Spanish;
                }
                else if (zone == App.Text.Strings.Text133())
                {
                    language = Renrorix.Bookmark.Actions.ActionLanguage.Chinese;
                }
                else
                {
                    language = Renrorix.Bookmark.Actions.ActionLanguage.Unknown;
                }
            }

            languageComboBox.SelectedItem = language;
        }

        /// <summary>
        /// Maps the selected CMS type to the category of the same name; Unknown remains only for a
        /// CMS value with no case here.
        /// </summary>
        private void DetectCategoryButton_Click(object sender, System.EventArgs e)
        {
            Renrorix.Bookmark.Actions.ActionCategory category = Renrorix.Bookmark.Actions.ActionCategory.Unknown;

            switch ((Renrorix.Bookmark.Actions.CMSType)cmsTypeComboBox.SelectedItem)
            {
                case Renrorix.Bookmark.Actions.CMSType.Wordpress:
                    category = Renrorix.Bookmark.Actions.ActionCategory.Wordpress;
                    break;

                case Renrorix.Bookmark.Actions.CMSType.DLE:
                    category = Renrorix.Bookmark.Actions.ActionCategory.DLE;
                    break;
            }

            categoryComboBox.SelectedItem = category;
        }

        private void HomePageTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.UpdateButtons();
        }

        private void RegisterPageTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.UpdateButtons();
        }

        /// <summary>
        /// The helper buttons need only a home page, while creating also needs a register page.
        /// Both text boxes call this on every change, so the state follows each keystroke.
        /// </summary>
        private void UpdateButtons()
        {
            guessRegisterPageButton.Enabled 
                = detectCategoryButton.Enabled 
                = detectLanguageButton.Enabled
                = !string.IsNullOrEmpty(homePageTextBox.Text);

            createButton.Enabled
                = !string.IsNullOrEmpty(homePageTextBox.Text) 
                && !string.IsNullOrEmpty(registerPageTextBox.Text);
        }

        /// <summary>
        /// Every combo box and text box is read here on the UI thread and packed into the
        /// activator. Worker_DoWork runs on another thread and must not touch controls.
        /// </summary>
        private void CreateButton_Click(object sender, System.EventArgs e)
        {
            SetControlsEnabled(false);

            logTextBox.Text = string.Empty;

            // A busy earlier worker is only asked to cancel. The field is then pointed at a new
            // worker, so any ReportProgress calls the old one makes go through the new instance.
            if (worker != null && worker.IsBusy)
            {
                worker.CancelAsync();
            }

            worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(Worker_ProgressChanged);
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            
            Renrorix.Bookmark.Actions.ActionActivator activator = new Renrorix.Bookmark.Actions.ActionActivator();
            activator.Properties.CMSType = (Renrorix.Bookmark.Actions.CMSType)cmsTypeComboBox.SelectedItem;
            activator.Properties.Category = (Renrorix.Bookmark.Actions.ActionCategory)categoryComboBox.SelectedItem;
            activator.Properties.Language = (Renrorix.Bookmark.Actions.ActionLanguage)languageComboBox.SelectedItem;
            activator.Properties.Follow = (Renrorix.Bookmark.Actions.ActionPower)followComboBox.SelectedItem;
            activator.Properties.Power = (Renrorix.Bookmark.Actions.ActionPower)powerComboBox.SelectedItem;
            activator.HomePage = homePageTextBox.Text;
            activator.RegisterPage = registerPageTextBox.Text;
            // Trailing backslashes are removed because Worker_DoWork later appends text directly
            // to this path.
            activator.Path = pathTextBox.Text.TrimEnd('\\');

            worker.RunWorkerAsync(activator);
        }

        /// <summary>
        /// The steps run in a fixed order. A failure in SiteActionBuilder.Create ends the run, but
        /// a failure in any later step is only logged, as Text136 plus the exception message, and
        /// the next step still runs. Save is therefore attempted even if earlier steps failed.
        /// </summary>
        private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            worker.ReportProgress(0, App.Text.Strings.Text134());
            Renrorix.Bookmark.Actions.ActionActivator activator = e.Argument as Renrorix.Bookmark.Actions.ActionActivator;
            worker.ReportProgress(0, App.Text.Strings.Text135());

            Registration.SiteActionBuilder builder;
            try
            {
                builder = Registration.SiteActionBuilder.Create(activator);
            }
            catch (System.Exception ex)
            {
                // Returning here skips the remaining steps and the final Text147 message, but
                // RunWorkerCompleted still fires and re-enables the form.
                worker.ReportProgress(0, App.Text.Strings.Text136() + ex.Message);
                return;
            }

            worker.ReportProgress(0, App.Text.Strings.Text137());

            try
            {
                builder.RebuildSteps();
            }
            catch (System.Exception ex)
            {
                worker.ReportProgress(0, App.Text.Strings.Text136() + ex.Message);
            }

            worker.ReportProgress(0, App.Text.Strings.Text138());
            try
            {
                builder.RebuildRegisterSteps();
            }
            catch (System.Exception ex)
            {
                worker.ReportProgress(0, App.Text.Strings.Text136() + ex.Message);
            }

            worker.ReportProgress(0, App.Text.Strings.Text139());
            try
            {
                activator.Properties.Tyc = E.AddressResolver.A(activator.HomePage);
            }
            catch (System.Exception ex)
            {
                worker.ReportProgress(0, App.Text.Strings.Text136() + ex.Message);
            }

            worker.ReportProgress(0, App.Text.Strings.Text140());
            try
            {
                activator.Properties.PR = global::d.PageRankService.a(activator.HomePage);
            }
            catch (System.Exception ex)
            {
                worker.ReportProgress(0, App.Text.Strings.Text136() + ex.Message);
            }

            worker.ReportProgress(0, App.Text.Strings.Text141());
            try
            {
                E.PageFetcher fetcher = new E.PageFetcher();

                string s = fetcher.A(activator.HomePage);
                // If the fetched page lacks the Text142 string, the user's follow choice is
                // overwritten with FollowNoindex. If the fetch throws, the user's choice is kept.
                if (!s.Contains(App.Text.Strings.Text142()))
                {
                    activator.Properties.Follow = Renrorix.Bookmark.Actions.ActionPower.FollowNoindex;
                }
            }
            catch (System.Exception ex)
            {
                worker.ReportProgress(0, App.Text.Strings.Text136() + ex.Message);
            }

            worker.ReportProgress(0, App.Text.Strings.Text143());
            try
            {
                // The saved file name is derived from the home page. A leading Text5 removes the
                // first 7 characters and a leading Text144 removes the next 4, then trailing '/'
                // characters are trimmed. Example: a 20-character home page starting with both
                // prefixes and ending in one '/' leaves 8 characters between Text145 and Text146.
                string s = activator.HomePage;
                
                if (s.StartsWith(App.Text.Strings.Text5()))
                {
                    s = s.Substring(7);
                }

                if (s.StartsWith(App.Text.Strings.Text144()))
                {
                    s = s.Substring(4);
                }

                s = s.TrimEnd('/');

                activator.Path = activator.Path + App.Text.Strings.Text145() + s + App.Text.Strings.Text146();
                activator.Save();
            }
            catch (System.Exception ex)
            {
                worker.ReportProgress(0, App.Text.Strings.Text136() + ex.Message);
            }

            worker.ReportProgress(0, App.Text.Strings.Text147());
        }

        /// <summary>
        /// On cancellation the controls stay disabled; otherwise they are re-enabled. UpdateButtons
        /// is not called here.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }

            SetControlsEnabled(true);
        }

        /// <summary>
        /// ProgressChanged is raised on the thread that called RunWorkerAsync, the UI thread, so
        /// appending to the text box here is allowed. Each message starts on a new line, so the log
        /// begins with an empty line.
        /// </summary>
        private void Worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            logTextBox.Text += System.Environment.NewLine + (string)e.UserState;
        }

        /// <summary>
        /// Walks only the form's direct children, and skips logTextBox so it stays enabled while
        /// the run's messages arrive.
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                if (!object.Equals(c, logTextBox))
                {
                    c.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Seeds the dialog with the current path text; a cancelled dialog leaves the path
        /// unchanged.
        /// </summary>
        private void BrowseButton_Click(object sender, System.EventArgs e)
        {
            folderBrowserDialog.SelectedPath = pathTextBox.Text;
            if (folderBrowserDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                pathTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }
        
        /// <summary>
        /// Disposes the designer's component container when disposing is true, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control gets its Name from a string, and ApplyResources uses that same string as
        /// the key for the control's resource values. The repeated SetChildIndex(…, 0) calls run in
        /// sequence, so createButton, set last, ends up at index 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionCreatorForm));
            this.homePageLabel = new System.Windows.Forms.Label();
            this.homePageTextBox = new System.Windows.Forms.TextBox();
            this.cmsTypeLabel = new System.Windows.Forms.Label();
            this.cmsTypeComboBox = new System.Windows.Forms.ComboBox();
            this.registerPageTextBox = new System.Windows.Forms.TextBox();
            this.registerPageLabel = new System.Windows.Forms.Label();
            this.guessRegisterPageButton = new System.Windows.Forms.Button();
            this.languageLabel = new System.Windows.Forms.Label();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.detectLanguageButton = new System.Windows.Forms.Button();
            this.categoryComboBox = new System.Windows.Forms.ComboBox();
            this.categoryLabel = new System.Windows.Forms.Label();
            this.followComboBox = new System.Windows.Forms.ComboBox();
            this.followLabel = new System.Windows.Forms.Label();
            this.detectCategoryButton = new System.Windows.Forms.Button();
            this.powerComboBox = new System.Windows.Forms.ComboBox();
            this.powerLabel = new System.Windows.Forms.Label();
            this.logTextBox = new System.Windows.Forms.TextBox();
            this.logLabel = new System.Windows.Forms.Label();
            this.separatorLabel = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.pathLabel = new System.Windows.Forms.Label();
            this.createButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // homePageLabel
            // 
            resources.ApplyResources(this.homePageLabel, App.Text.Strings.Text148());
            this.homePageLabel.Name = App.Text.Strings.Text148();
            // 
            // homePageTextBox
            // 
            resources.ApplyResources(this.homePageTextBox, App.Text.Strings.Text149());
            this.homePageTextBox.Name = App.Text.Strings.Text149();
            this.homePageTextBox.TextChanged += new System.EventHandler(this.HomePageTextBox_TextChanged);
            // 
            // cmsTypeLabel
            // 
            resources.ApplyResources(this.cmsTypeLabel, App.Text.Strings.Text150());
            this.cmsTypeLabel.Name = App.Text.Strings.Text150();
            // 
            // cmsTypeComboBox
            // 
            this.cmsTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmsTypeComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.cmsTypeComboBox, App.Text.Strings.Text151());
            this.cmsTypeComboBox.Name = App.Text.Strings.Text151();
            // 
            // registerPageTextBox
            // 
            resources.ApplyResources(this.registerPageTextBox, App.Text.Strings.Text152());
            this.registerPageTextBox.Name = App.Text.Strings.Text152();
            this.registerPageTextBox.TextChanged += new System.EventHandler(this.RegisterPageTextBox_TextChanged);
            // 
            // registerPageLabel
            // 
            resources.ApplyResources(this.registerPageLabel, App.Text.Strings.Text153());
            this.registerPageLabel.Name = App.Text.Strings.Text153();
            // 
            // guessRegisterPageButton
            // 
            resources.ApplyResources(this.guessRegisterPageButton, App.Text.Strings.Text154());
            this.guessRegisterPageButton.Name = App.Text.Strings.Text154();
            this.guessRegisterPageButton.UseVisualStyleBackColor = true;
            this.guessRegisterPageButton.Click += new System.EventHandler(this.GuessRegisterPageButton_Click);
            // 
            // languageLabel
            // 
            resources.ApplyResources(this.languageLabel, App.Text.Strings.Text155());
            this.languageLabel.Name = App.Text.Strings.Text155();
            // 
            // languageComboBox
            // 
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.languageComboBox, App.Text.Strings.Text156());
            this.languageComboBox.Name = App.Text.Strings.Text156();
            // 
            // detectLanguageButton
            // 
            resources.ApplyResources(this.detectLanguageButton, App.Text.Strings.Text157());
            this.detectLanguageButton.Name = App.Text.Strings.Text157();
            this.detectLanguageButton.UseVisualStyleBackColor = true;
            this.detectLanguageButton.Click += new System.EventHandler(this.DetectLanguageButton_Click);
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.categoryComboBox, App.Text.Strings.Text158());
            this.categoryComboBox.Name = App.Text.Strings.Text158();
            // 
            // categoryLabel
            // 
            resources.ApplyResources(this.categoryLabel, App.Text.Strings.Text159());
            this.categoryLabel.Name = App.Text.Strings.Text159();
            // 
            // followComboBox
            // 
            this.followComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.followComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.followComboBox, App.Text.Strings.Text160());
            this.followComboBox.Name = App.Text.Strings.Text160();
            // 
            // followLabel
            // 
            resources.ApplyResources(this.followLabel, App.Text.Strings.Text161());
            this.followLabel.Name = App.Text.Strings.Text161();
            // 
            // detectCategoryButton
            // 
            resources.ApplyResources(this.detectCategoryButton, App.Text.Strings.Text162());
            this.detectCategoryButton.Name = App.Text.Strings.Text162();
            this.detectCategoryButton.UseVisualStyleBackColor = true;
            this.detectCategoryButton.Click += new System.EventHandler(this.DetectCategoryButton_Click);
            // 
            // powerComboBox
            // 
            this.powerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.powerComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.powerComboBox, App.Text.Strings.Text163());
            this.powerComboBox.Name = App.Text.Strings.Text163();
            // 
            // powerLabel
            // 
            resources.ApplyResources(this.powerLabel, App.Text.Strings.Text164());
            this.powerLabel.Name = App.Text.Strings.Text164();
            // 
            // logTextBox
            // 
            this.logTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.logTextBox, App.Text.Strings.Text165());
            this.logTextBox.Name = App.Text.Strings.Text165();
            this.logTextBox.ReadOnly = true;
            // 
            // logLabel
            // 
            resources.ApplyResources(this.logLabel, App.Text.Strings.Text166());
            this.logLabel.Name = App.Text.Strings.Text166();
            // 
            // separatorLabel
            // 
            this.separatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.separatorLabel, App.Text.Strings.Text167());
            this.separatorLabel.Name = App.Text.Strings.Text167();
            // 
            // browseButton
            // 
            resources.ApplyResources(this.browseButton, App.Text.Strings.Text168());
            this.browseButton.Name = App.Text.Strings.Text168();
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // pathTextBox
            // 
            resources.ApplyResources(this.pathTextBox, App.Text.Strings.Text169());
            this.pathTextBox.Name = App.Text.Strings.Text169();
            // 
            // pathLabel
            // 
            resources.ApplyResources(this.pathLabel, App.Text.Strings.Text170());
            this.pathLabel.Name = App.Text.Strings.Text170();
            // 
            // createButton
            // 
            resources.ApplyResources(this.createButton, App.Text.Strings.Text171());
            this.createButton.Name = App.Text.Strings.Text171();
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new System.EventHandler(this.CreateButton_Click);
            // 
            // ActionCreatorForm
            // 
            resources.ApplyResources(this, App.Text.Strings.Text15());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.pathLabel);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.separatorLabel);
            this.Controls.Add(this.logLabel);
            this.Controls.Add(this.logTextBox);
            this.Controls.Add(this.powerComboBox);
            this.Controls.Add(this.powerLabel);
            this.Controls.Add(this.detectCategoryButton);
            this.Controls.Add(this.followComboBox);
            this.Controls.Add(this.followLabel);
            this.Controls.Add(this.categoryComboBox);
            this.Controls.Add(this.categoryLabel);
            this.Controls.Add(this.detectLanguageButton);
            this.Controls.Add(this.languageComboBox);
            this.Controls.Add(this.languageLabel);
            this.Controls.Add(this.guessRegisterPageButton);
            this.Controls.Add(this.registerPageTextBox);
            this.Controls.Add(this.registerPageLabel);
            this.Controls.Add(this.cmsTypeComboBox);
            this.Controls.Add(this.cmsTypeLabel);
            this.Controls.Add(this.homePageTextBox);
            this.Controls.Add(this.homePageLabel);
            base.A(F.FormLayoutMode.Dialog);
            this.Name = App.Text.Strings.Text172();
            this.Controls.SetChildIndex(this.homePageLabel, 0);
            this.Controls.SetChildIndex(this.homePageTextBox, 0);
            this.Controls.SetChildIndex(this.cmsTypeLabel, 0);
            this.Controls.SetChildIndex(this.cmsTypeComboBox, 0);
            this.Controls.SetChildIndex(this.registerPageLabel, 0);
            this.Controls.SetChildIndex(this.registerPageTextBox, 0);
            this.Controls.SetChildIndex(this.guessRegisterPageButton, 0);
            this.Controls.SetChildIndex(this.languageLabel, 0);
            this.Controls.SetChildIndex(this.languageComboBox, 0);
            this.Controls.SetChildIndex(this.detectLanguageButton, 0);
            this.Controls.SetChildIndex(this.categoryLabel, 0);
            this.Controls.SetChildIndex(this.categoryComboBox, 0);
            this.Controls.SetChildIndex(this.followLabel, 0);
            this.Controls.SetChildIndex(this.followComboBox, 0);
            this.Controls.SetChildIndex(this.detectCategoryButton, 0);
            this.Controls.SetChildIndex(this.powerLabel, 0);
            this.Controls.SetChildIndex(this.powerComboBox, 0);
            this.Controls.SetChildIndex(this.logTextBox, 0);
            this.Controls.SetChildIndex(this.logLabel, 0);
            this.Controls.SetChildIndex(this.separatorLabel, 0);
            this.Controls.SetChildIndex(this.pathTextBox, 0);
            this.Controls.SetChildIndex(this.browseButton, 0);
            this.Controls.SetChildIndex(this.pathLabel, 0);
            this.Controls.SetChildIndex(this.createButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
