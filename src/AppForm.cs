/*
 * Compares two directories through a form built on SameFilesBaseForm, adding include and exclude
 * pattern boxes and two directory boxes to the Main tab. LoadConfig fills the four boxes from the
 * config keys Dir1, Dir2, IncludedFiles and ExcludedFiles after the base loads its settings, and
 * SaveConfig writes them back before the base saves. Scan prepares the engine, clears the result
 * list, adds the exclude text, compares the two directories using the include text, then reports
 * statistics.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using LR.Windows.Forms;
using Shell.NET.SameFilesW;

namespace Shell.NET.SameDirsW
{
	public class AppForm : SameFilesBaseForm
    {
        private FilePatternTextBox m_txtExclude;
    private FilePatternTextBox m_txtInclude;
    private DirectoryTextBox m_dir1;
    private Label m_lblExcludePatterns;
    private Label m_lblDir1;
    private Label m_lblIncludePatterns;
    private Label m_lblDir2;
    private DirectoryTextBox m_dir2;
		public AppForm() : this(null, null)
		{
		}
        public AppForm(LR.App.AppConfig config, LR.App.CmdLineApp app) : base(config, app)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            // InitializeComponent ends by setting Name to the short name, so this assignment must
            // follow it for the fully qualified name to stick.
            this.Name = "Shell.NET.SameDirsW.AppForm";
        }

        protected override void LoadConfig()
        {
            base.LoadConfig();
            m_dir1.Text = m_config.Get("Dir1");
            m_dir2.Text = m_config.Get("Dir2");
            m_txtInclude.Text = m_config.Get("IncludedFiles");
            m_txtExclude.Text = m_config.Get("ExcludedFiles");
        }
        protected override void SaveConfig()
        {
            m_config.Set("Dir1", m_dir1.Text);
            m_config.Set("Dir2", m_dir2.Text);
            m_config.Set("IncludedFiles", m_txtInclude.Text);
            m_config.Set("ExcludedFiles", m_txtExclude.Text);
            base.SaveConfig();
        }
        protected override void Scan()
        {
            this.SetupEngine();
            m_listResults.Clear();
            m_engine.Excludes.Add(m_txtExclude.Text);
            m_engine.SameFiles(m_dir1.Text, m_dir2.Text, m_txtInclude.Text);
            new StatsForm().ReportStats(m_engine);
        }

        #region "Windows Form Designer generated code "

        //Required by the Windows Form Designer
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppForm));

            //NOTE: The following procedure is required by the Windows Form Designer
            //It can be modified using the Windows Form Designer.
            //Do not modify it using the code editor.
            m_txtExclude = new FilePatternTextBox();
            m_txtInclude = new FilePatternTextBox();
            m_lblExcludePatterns = new System.Windows.Forms.Label();
            m_dir1 = new DirectoryTextBox();
            m_lblDir1 = new System.Windows.Forms.Label();
            m_lblIncludePatterns = new System.Windows.Forms.Label();
            m_dir2 = new DirectoryTextBox();
            m_lblDir2 = new System.Windows.Forms.Label();
            m_tabHeader.SuspendLayout();
            m_tabMain.SuspendLayout();
            m_tabOptions.SuspendLayout();
            m_pnlOptionsFooter.SuspendLayout();
            m_pnlMainFooter.SuspendLayout();
            m_pnlStartStop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_optBinary
            // 
            this.m_optBinary.Name = "m_optBinary";
            this.m_optBinary.TabIndex = 2;
            // 
            // m_optReportDiff
            // 
            this.m_optReportDiff.Name = "m_optReportDiff";
            this.m_optReportDiff.TabIndex = 3;
            // 
            // m_optReportSame
            // 
            this.m_optReportSame.Name = "m_optReportSame";
            this.m_optReportSame.TabIndex = 4;
            // 
            // m_listResults
            // 
            this.m_listResults.Location = new System.Drawing.Point(0, 224);
            this.m_listResults.Name = "m_listResults";
            this.m_listResults.Size = new System.Drawing.Size(640, 226);
            this.m_listResults.TabIndex = 26;
            // 
            // m_tabHeader
            // 
            this.m_tabHeader.Name = "m_tabHeader";
            this.m_tabHeader.Size = new System.Drawing.Size(640, 224);
            // 
            // m_tabMain
            // 
            this.m_tabMain.Controls.Add(this.m_dir2);
            this.m_tabMain.Controls.Add(this.m_lblDir2);
            this.m_tabMain.Controls.Add(this.m_txtExclude);
            this.m_tabMain.Controls.Add(this.m_txtInclude);
            this.m_tabMain.Controls.Add(this.m_lblExcludePatterns);
            this.m_tabMain.Controls.Add(this.m_dir1);
            this.m_tabMain.Controls.Add(this.m_lblDir1);
            this.m_tabMain.Controls.Add(this.m_lblIncludePatterns);
            this.m_tabMain.Name = "m_tabMain";
            this.m_tabMain.Size = new System.Drawing.Size(632, 192);
            this.m_tabMain.TabIndex = 21;
            this.m_tabMain.Text = "Main";
            this.m_tabMain.Controls.SetChildIndex(this.m_pnlMainFooter, 0);
            this.m_tabMain.Controls.SetChildIndex(this.m_lblIncludePatterns, 0);
            this.m_tabMain.Controls.SetChildIndex(this.m_lblDir1, 0);
            this.m_tabMain.Controls.SetChildIndex(this.m_dir1, 0);
            this.m_tabMain.Controls.SetChildIndex(this.m_lblExcludePatterns, 0);
            this.m_tabMain.Controls.SetChildIndex(this.m_txtInclude, 0);
            this.m_tabMain.Controls.SetChildIndex(this.m_txtExclude, 0);
            this.m_tabMain.Controls.SetChildIndex(this.m_lblDir2, 0);
            this.m_tabMain.Controls.SetChildIndex(this.m_dir2, 0);
            // 
            // m_tabOptions
            // 
            this.m_tabOptions.Name = "m_tabOptions";
            this.m_tabOptions.Size = new System.Drawing.Size(632, 192);
            // 
            // m_lblCurrentFile
            // 
            this.m_lblCurrentFile.Name = "m_lblCurrentFile";
            this.m_lblCurrentFile.Size = new System.Drawing.Size(611, 28);
            this.m_lblCurrentFile.TabIndex = 34;
            // 
            // m_pnlOptionsFooter
            // 
            this.m_pnlOptionsFooter.Location = new System.Drawing.Point(0, 152);
            this.m_pnlOptionsFooter.Name = "m_pnlOptionsFooter";
            this.m_pnlOptionsFooter.Size = new System.Drawing.Size(632, 40);
            this.m_pnlOptionsFooter.TabIndex = 16;
            // 
            // m_pnlMainFooter
            // 
            this.m_pnlMainFooter.Location = new System.Drawing.Point(0, 136);
            this.m_pnlMainFooter.Name = "m_pnlMainFooter";
            this.m_pnlMainFooter.Size = new System.Drawing.Size(632, 56);
            this.m_pnlMainFooter.TabIndex = 22;
            // 
            // m_pnlStartStop
            // 
            this.m_pnlStartStop.Location = new System.Drawing.Point(424, 0);
            this.m_pnlStartStop.Name = "m_pnlStartStop";
            this.m_pnlStartStop.TabIndex = 23;
            // 
            // m_btnStop
            // 
            this.m_btnStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnStop.Location = new System.Drawing.Point(8, 8);
            this.m_btnStop.Name = "m_btnStop";
            this.m_btnStop.Size = new System.Drawing.Size(184, 40);
            this.m_btnStop.TabIndex = 25;
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnSearch.HoverBackColor = System.Drawing.Color.SlateBlue;
            this.m_btnSearch.HoverBorderColor = System.Drawing.Color.SlateBlue;
            this.m_btnSearch.HoverForeColor = System.Drawing.Color.White;
            this.m_btnSearch.Icon = ((System.Drawing.Icon)(resources.GetObject("m_btnSearch.Icon")));
            this.m_btnSearch.Image = null;
            this.m_btnSearch.Location = new System.Drawing.Point(8, 8);
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.NormalBackColor = System.Drawing.Color.Transparent;
            this.m_btnSearch.NormalBorderColor = System.Drawing.Color.DarkBlue;
            this.m_btnSearch.NormalForeColor = System.Drawing.Color.DarkBlue;
            this.m_btnSearch.Size = new System.Drawing.Size(184, 40);
            this.m_btnSearch.TabIndex = 24;
            this.m_btnSearch.Text = "Search";
            // 
            // m_selnCulture
            // 
            this.m_selnCulture.AutoSet = true;
            this.m_selnCulture.BackColor = System.Drawing.Color.Transparent;
            this.m_selnCulture.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_selnCulture.Location = new System.Drawing.Point(512, 0);
            this.m_selnCulture.Name = "m_selnCulture";
            this.m_selnCulture.Size = new System.Drawing.Size(120, 40);
            this.m_selnCulture.TabIndex = 17;
            // 
            // m_txtExclude
            // 
            this.m_txtExclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.m_txtExclude.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtExclude.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtExclude.Location = new System.Drawing.Point(128, 48);
            this.m_txtExclude.Name = "m_txtExclude";
            this.m_txtExclude.SaveFileMode = false;
            this.m_txtExclude.Size = new System.Drawing.Size(496, 21);
            this.m_txtExclude.TabIndex = 17;
            this.m_txtExclude.Tooltip = "LR.Windows.Forms.FilePatternTextBox.Tooltip";
            // 
            // m_txtInclude
            // 
            this.m_txtInclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.m_txtInclude.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInclude.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtInclude.Location = new System.Drawing.Point(128, 13);
            this.m_txtInclude.Name = "m_txtInclude";
            this.m_txtInclude.SaveFileMode = false;
            this.m_txtInclude.Size = new System.Drawing.Size(496, 21);
            this.m_txtInclude.TabIndex = 16;
            this.m_txtInclude.Tooltip = "LR.Windows.Forms.FilePatternTextBox.Tooltip";
            // 
            // m_lblExcludePatterns
            // 
            this.m_lblExcludePatterns.BackColor = System.Drawing.Color.Transparent;
            this.m_lblExcludePatterns.Location = new System.Drawing.Point(8, 48);
            this.m_lblExcludePatterns.Name = "m_lblExcludePatterns";
            this.m_lblExcludePatterns.Size = new System.Drawing.Size(120, 22);
            this.m_lblExcludePatterns.TabIndex = 22;
            this.m_lblExcludePatterns.Text = "Exclude patterns:";
            this.m_lblExcludePatterns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblExcludePatterns.UseMnemonic = false;
            // 
            // m_dir1
            // 
            this.m_dir1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.m_dir1.BackColor = System.Drawing.SystemColors.Window;
            this.m_dir1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_dir1.Location = new System.Drawing.Point(128, 80);
            this.m_dir1.Name = "m_dir1";
            this.m_dir1.SaveFileMode = false;
            this.m_dir1.Size = new System.Drawing.Size(496, 21);
            this.m_dir1.TabIndex = 18;
            this.m_dir1.Tooltip = "LR.Windows.Forms.DirectoryTextBox.Tooltip";
            // 
            // m_lblDir1
            // 
            this.m_lblDir1.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDir1.Location = new System.Drawing.Point(8, 80);
            this.m_lblDir1.Name = "m_lblDir1";
            this.m_lblDir1.Size = new System.Drawing.Size(120, 22);
            this.m_lblDir1.TabIndex = 21;
            this.m_lblDir1.Text = "Directory 1:";
            this.m_lblDir1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblDir1.UseMnemonic = false;
            // 
            // m_lblIncludePatterns
            // 
            this.m_lblIncludePatterns.BackColor = System.Drawing.Color.Transparent;
            this.m_lblIncludePatterns.Location = new System.Drawing.Point(8, 13);
            this.m_lblIncludePatterns.Name = "m_lblIncludePatterns";
            this.m_lblIncludePatterns.Size = new System.Drawing.Size(120, 22);
            this.m_lblIncludePatterns.TabIndex = 20;
            this.m_lblIncludePatterns.Text = "Include patterns:";
            this.m_lblIncludePatterns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblIncludePatterns.UseMnemonic = false;
            // 
            // m_dir2
            // 
            this.m_dir2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.m_dir2.BackColor = System.Drawing.SystemColors.Window;
            this.m_dir2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_dir2.Location = new System.Drawing.Point(128, 112);
            this.m_dir2.Name = "m_dir2";
            this.m_dir2.SaveFileMode = false;
            this.m_dir2.Size = new System.Drawing.Size(496, 21);
            this.m_dir2.TabIndex = 23;
            this.m_dir2.Tooltip = "LR.Windows.Forms.DirectoryTextBox.Tooltip";
            // 
            // m_lblDir2
            // 
            this.m_lblDir2.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDir2.Location = new System.Drawing.Point(8, 112);
            this.m_lblDir2.Name = "m_lblDir2";
            this.m_lblDir2.Size = new System.Drawing.Size(120, 22);
            this.m_lblDir2.TabIndex = 24;
            this.m_lblDir2.Text = "Directory 2:";
            this.m_lblDir2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblDir2.UseMnemonic = false;
            // 
            // AppForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 478);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AppForm";
            this.Text = "Shell.NET - SameDirs";
            m_tabHeader.ResumeLayout(false);
            m_tabMain.ResumeLayout(false);
            m_tabOptions.ResumeLayout(false);
            m_pnlOptionsFooter.ResumeLayout(false);
            m_pnlMainFooter.ResumeLayout(false);
            m_pnlStartStop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion "Windows Form Designer generated code "
    }
}
