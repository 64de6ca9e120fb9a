/*
 * Runs a vocabulary review or quick-test session inside a Windows Forms user control. Words come
 * from the MainForm caller into a grid, and each row gets a multiple-choice Explanation combo
 * holding the right entry plus distractors. Each row is also paired, through attachedControls,
 * with a detail control shown in the flow panel below the grid. The status string moves from
 * "blank" to "ready" on reload, to "review" or "test" on start, and back to "blank" on submit,
 * cancel or clear; AdjustByStatus maps each status to the enabled buttons. On submit the answers
 * are scored into the selected day's XML node and the dictionary rows, and the panel is then
 * refilled with details for failed and slow words. SetCaller must run before words can load,
 * because reload returns at once while caller is null.
 */
using System;
using System.Xml;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace TalbeRel
{
    /// <summary>
    /// panelType picks between review mode (0) and quick-test mode (1). It changes button texts and
    /// tooltips, the word source, which XML node type gets scored, and whether the Skip box can be
    /// locked.
    /// </summary>
    public class ReviewPanel : UserControl
    {
        /// <summary>
        /// Holds one of the literal values listed beside it. Only "ready", "review" and "test" are
        /// matched in AdjustByStatus, so any other text behaves like "blank".
        /// </summary>
        public string status = "blank";  // blank ready review test
        private System.ComponentModel.IContainer components =null;
        private FlowLayoutPanel flowPanel;
        private GroupBox groupBox_reviewCommand;
        private Button button_reload;
        private Button button_start;
        private Button button_submit;
        private Button button_cancel;
        private Button button_clear;
        private GroupBox groupBox_test;
        private CheckBox m_autoReading_explanation;
        private CheckBox m_autoReading_word;
        /// <summary>
        /// Its column 0 is the Check column. Code refers to it by index, by the name "Check" and by
        /// the name "check"; name lookups in a DataGridView column collection ignore case, so all
        /// three reach the same column.
        /// </summary>
        public DataGridView m_review_grid;
        private ToolTip toolTip;
        /// <summary>
        /// Shrinking this control to 1x1 marks it as closed. Other methods test Size.Width &gt; 5
        /// to decide whether it is open and must be closed.
        /// </summary>
        private ReviewWordAnswer reviewWordAnswer;
        private GroupBox groupBox1;
        /// <summary>
        /// Passed into every ExplanationItem and WordDetail built here, so they all share one
        /// localized-explanation selector.
        /// </summary>
        private ButtonLocalizedExplanationSelector bLESelector;
        
        private MainForm caller;
        private DateTime startTime;    // it is for session start time
        /// <summary>
        /// Set to Environment.TickCount when a session starts. SaveReview and SaveTest subtract it
        /// from the current tick count to get the elapsed milliseconds they turn into minutes.
        /// </summary>
        public int tickCounts;         // it is for session start time

        /// <summary>
        /// Maps a guid to a value, refilled on each reload. Only the keys are read here: they give
        /// the grid's row order and the pool that AvailableExplanations draws its first distractors
        /// from.
        /// </summary>
        private Dictionary<string, string> words = null;
        /// <summary>
        /// Links each grid row to the control shown for it in flowPanel. Before submit that control
        /// is a ReviewWordPanel; after submit, or when toggled in Show mode, it is a WordDetail.
        /// SelectDetailPanel, ShowReviewAnswer and SmartLoadHardWords cast these values, so the
        /// kind held matters.
        /// </summary>
        private Dictionary<DataGridViewRow, Control> attachedControls = null;

        // below variable is for review only
        private ReviewWordPanel currentWordPanel = null;   // the last ReviewWordPanel which ReviewWordAnswer has used.
        /// <summary>
        /// True while LoadReviewGrid fills the grid, so that SelectionChanged does not react to
        /// rows that are only half built.
        /// </summary>
        private bool loadingGrid = false;
        private int panelType = 0;  // 0 is review   1 is quick test
        private GridHelper gridReviewHelper = null;
        private LocalizedExplanationHelper leHelper = null;
        /// <summary>
        /// A single Random instance reused for every distractor pick, so successive calls keep
        /// drawing from the same sequence.
        /// </summary>
        private Random RandomClass = new Random();
        /// <summary>
        /// Set while RefreshLocalizedExplanation rewrites every Explanation cell. Every speech call
        /// in this class checks it, so the batch update does not read each row aloud.
        /// </summary>
        private bool batchOps = false;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, then lets the base class
        /// dispose the child controls.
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
        /// Designer layout: the command buttons sit in a group box at the left, the grid sits to
        /// the right, and the flow panel fills the area below both. All grid events are wired here,
        /// and so are the Load and Resize handlers that build the columns and keep the sizes in
        /// step.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox_reviewCommand = new System.Windows.Forms.GroupBox();
            this.button_clear = new System.Windows.Forms.Button();
            this.button_reload = new System.Windows.Forms.Button();
            this.button_start = new System.Windows.Forms.Button();
            this.button_submit = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_test = new System.Windows.Forms.GroupBox();
            this.m_autoReading_explanation = new System.Windows.Forms.CheckBox();
            this.m_autoReading_word = new System.Windows.Forms.CheckBox();
            this.m_review_grid = new System.Windows.Forms.DataGridView();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.reviewWordAnswer = new TalbeRel.ReviewWordAnswer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bLESelector = new TalbeRel.ButtonLocalizedExplanationSelector();
            this.groupBox_reviewCommand.SuspendLayout();
            this.groupBox_test.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_review_grid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanel
            // 
            this.flowPanel.AutoScroll = true;
            this.flowPanel.BackColor = System.Drawing.SystemColors.Window;
            this.flowPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowPanel.Location = new System.Drawing.Point(2, 170);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(391, 221);
            this.flowPanel.TabIndex = 4;
            // 
            // groupBox_reviewCommand
            // 
            this.groupBox_reviewCommand.Controls.Add(this.button_clear);
            this.groupBox_reviewCommand.Controls.Add(this.button_reload);
            this.groupBox_reviewCommand.Controls.Add(this.button_start);
            this.groupBox_reviewCommand.Controls.Add(this.button_submit);
            this.groupBox_reviewCommand.Controls.Add(this.button_cancel);
            this.groupBox_reviewCommand.Location = new System.Drawing.Point(3, 0);
            this.groupBox_reviewCommand.Name = "groupBox_reviewCommand";
            this.groupBox_reviewCommand.Size = new System.Drawing.Size(112, 118);
            this.groupBox_reviewCommand.TabIndex = 9;
            this.groupBox_reviewCommand.TabStop = false;
            this.groupBox_reviewCommand.Text = "Review Commands";
            // 
            // button_clear
            // 
            this.button_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_clear.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_clear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_clear.Location = new System.Drawing.Point(7, 95);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(97, 19);
            this.button_clear.TabIndex = 4;
            this.button_clear.Text = "Clear Words";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // button_reload
            // 
            this.button_reload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_reload.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_reload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_reload.Location = new System.Drawing.Point(7, 75);
            this.button_reload.Name = "button_reload";
            this.button_reload.Size = new System.Drawing.Size(97, 19);
            this.button_reload.TabIndex = 3;
            this.button_reload.Text = "Reload Words";
            this.button_reload.UseVisualStyleBackColor = true;
            this.button_reload.Click += new System.EventHandler(this.button_reload_Click);
            // 
            // button_start
            // 
            this.button_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_start.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_start.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_start.Location = new System.Drawing.Point(7, 15);
            this.button_start.Margin = new System.Windows.Forms.Padding(0);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(97, 19);
            this.button_start.TabIndex = 0;
            this.button_start.Text = "Start Review";
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // button_submit
            // 
            this.button_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_submit.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_submit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_submit.Location = new System.Drawing.Point(7, 35);
            this.button_submit.Name = "button_submit";
            this.button_submit.Size = new System.Drawing.Size(97, 19);
            this.button_submit.TabIndex = 1;
            this.button_submit.Text = "Submit Review";
            this.button_submit.UseVisualStyleBackColor = true;
            this.button_submit.Click += new System.EventHandler(this.button_submit_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_cancel.Location = new System.Drawing.Point(7, 55);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(97, 19);
            this.button_cancel.TabIndex = 2;
            this.button_cancel.Text = "Cancel Review";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // groupBox_test
            // 
            this.groupBox_test.Controls.Add(this.m_autoReading_explanation);
            this.groupBox_test.Controls.Add(this.m_autoReading_word);
            this.groupBox_test.Location = new System.Drawing.Point(3, 118);
            this.groupBox_test.Name = "groupBox_test";
            this.groupBox_test.Size = new System.Drawing.Size(68, 48);
            this.groupBox_test.TabIndex = 38;
            this.groupBox_test.TabStop = false;
            this.groupBox_test.Text = "Read";
            // 
            // m_autoReading_explanation
            // 
            this.m_autoReading_explanation.AutoSize = true;
            this.m_autoReading_explanation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_autoReading_explanation.Location = new System.Drawing.Point(5, 30);
            this.m_autoReading_explanation.Name = "m_autoReading_explanation";
            this.m_autoReading_explanation.Size = new System.Drawing.Size(61, 17);
            this.m_autoReading_explanation.TabIndex = 1;
            this.m_autoReading_explanation.TabStop = false;
            this.m_autoReading_explanation.Text = "Expla...";
            this.m_autoReading_explanation.UseVisualStyleBackColor = true;
            // 
            // m_autoReading_word
            // 
            this.m_autoReading_word.AutoSize = true;
            this.m_autoReading_word.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_autoReading_word.Location = new System.Drawing.Point(5, 15);
            this.m_autoReading_word.Name = "m_autoReading_word";
            this.m_autoReading_word.Size = new System.Drawing.Size(52, 17);
            this.m_autoReading_word.TabIndex = 0;
            this.m_autoReading_word.TabStop = false;
            this.m_autoReading_word.Text = "Word";
            this.m_autoReading_word.UseVisualStyleBackColor = true;
            // 
            // m_review_grid
            // 
            this.m_review_grid.AllowUserToAddRows = false;
            this.m_review_grid.AllowUserToDeleteRows = false;
            this.m_review_grid.AllowUserToResizeRows = false;
            this.m_review_grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_review_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_review_grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_review_grid.Location = new System.Drawing.Point(127, 7);
            this.m_review_grid.MultiSelect = false;
            this.m_review_grid.Name = "m_review_grid";
            this.m_review_grid.RowHeadersWidth = 20;
            this.m_review_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_review_grid.Size = new System.Drawing.Size(266, 157);
            this.m_review_grid.TabIndex = 39;
            this.m_review_grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_review_grid_CellValueChanged);
            this.m_review_grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_review_grid_CellValidating);
            this.m_review_grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_review_grid_CellClick);
            this.m_review_grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_review_grid_DataError);
            this.m_review_grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_review_grid_KeyDown);
            this.m_review_grid.SelectionChanged += new System.EventHandler(this.m_review_grid_SelectionChanged);
            this.m_review_grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_review_grid_CellContentClick);
            // 
            // reviewWordAnswer
            // 
            this.reviewWordAnswer.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.reviewWordAnswer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reviewWordAnswer.Location = new System.Drawing.Point(385, 384);
            this.reviewWordAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.reviewWordAnswer.Name = "reviewWordAnswer";
            this.reviewWordAnswer.Size = new System.Drawing.Size(19, 14);
            this.reviewWordAnswer.TabIndex = 40;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bLESelector);
            this.groupBox1.Location = new System.Drawing.Point(75, 118);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(40, 48);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // bLESelector
            // 
            this.bLESelector.Location = new System.Drawing.Point(10, 19);
            this.bLESelector.Name = "bLESelector";
            this.bLESelector.ShowCode = "-1";
            this.bLESelector.Size = new System.Drawing.Size(18, 12);
            this.bLESelector.TabIndex = 0;
            // 
            // ReviewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.reviewWordAnswer);
            this.Controls.Add(this.m_review_grid);
            this.Controls.Add(this.groupBox_test);
            this.Controls.Add(this.groupBox_reviewCommand);
            this.Controls.Add(this.flowPanel);
            this.Name = "ReviewPanel";
            this.Size = new System.Drawing.Size(404, 398);
            this.Load += new System.EventHandler(this.ReviewPanel_Load);
            this.Resize += new System.EventHandler(this.ReviewPanel_Resize);
            this.groupBox_reviewCommand.ResumeLayout(false);
            this.groupBox_test.ResumeLayout(false);
            this.groupBox_test.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_review_grid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Only builds the child controls. Columns, the caller and the words are set later by the
        /// Load event and SetCaller.
        /// </summary>
        public ReviewPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the grid columns in code when the control loads. The order is fixed: Check must
        /// be column 0, because several methods use Columns[0] and Cells[0]. It then hides the
        /// answer panel and tries a silent reload.
        /// </summary>
        private void ReviewPanel_Load(object sender, EventArgs e)
        {
            DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
            // A Type.GetType lookup by plain type name. The Explanation column below relies on the
            // same kind of lookup to find ExplanationItem.
            check.ValueType = System.Type.GetType("System.Boolean");
            check.HeaderText = "Skip";
            check.Visible = true;
            check.Width = 40;
            check.Name = "Check";
            m_review_grid.Columns.Add(check);

            DataGridViewTextBoxColumn word = new DataGridViewTextBoxColumn();
            word.ValueType = System.Type.GetType("System.String");
            word.HeaderText = "Word";
            word.Visible = true;
            word.ReadOnly = true;
            word.Width = 110;
            word.Name = "Word";
            m_review_grid.Columns.Add(word);

            DataGridViewTextBoxColumn sound = new DataGridViewTextBoxColumn();
            sound.ValueType = System.Type.GetType("System.String");
            // Hidden columns such as sound, guid, Exp, Exp2 and Example carry dictionary data on
            // each row for later save and detail steps, without showing it.
            sound.HeaderText = "sound";
            sound.Visible = false;
            sound.ReadOnly = true;
            sound.Width = 10;
            sound.Name = "sound";
            m_review_grid.Columns.Add(sound);

            DataGridViewTextBoxColumn type = new DataGridViewTextBoxColumn();
            type.ValueType = System.Type.GetType("System.String");
            type.HeaderText = "Type";
            type.Visible = true;
            type.ReadOnly = true;
            type.Width = 40;
            type.Name = "Type";
            m_review_grid.Columns.Add(type);

            // The column's value type is Double, but LoadReviewGrid stores an int tryMark in it.
            DataGridViewTextBoxColumn trymark = new DataGridViewTextBoxColumn();
            trymark.ValueType = System.Type.GetType("System.Double");
            trymark.HeaderText = "Mark";
            trymark.Visible = true;
            trymark.ReadOnly = true;
            trymark.Width = 40;
            trymark.Name = "TryMark";
            m_review_grid.Columns.Add(trymark);

            DataGridViewTextBoxColumn guid = new DataGridViewTextBoxColumn();
            guid.ValueType = System.Type.GetType("System.String");
            guid.HeaderText = "guid";
            guid.Visible = false;
            guid.ReadOnly = true;
            guid.Width = 50;
            guid.Name = "guid";
            m_review_grid.Columns.Add(guid);

            // The only column the user edits. Each of its cells holds ExplanationItem objects, and
            // the selected item's guid is compared with the row guid when results are saved.
            ExtendedGridComboxColumn eg = new ExtendedGridComboxColumn();
            eg.ValueType = System.Type.GetType("TalbeRel.ExplanationItem");
            eg.HeaderText = "Explanation";
            eg.ReadOnly = false;
            eg.Visible = true;
            eg.Width = 270;
            eg.Name = "Explanation";
            m_review_grid.Columns.Add(eg);

            DataGridViewTextBoxColumn exp = new DataGridViewTextBoxColumn();
            exp.ValueType = System.Type.GetType("System.String");
            exp.HeaderText = "Exp";
            exp.Visible = false;
            exp.ReadOnly = true;
            exp.Width = 50;
            exp.Name = "Exp";
            m_review_grid.Columns.Add(exp);

            DataGridViewTextBoxColumn exp2 = new DataGridViewTextBoxColumn();
            exp2.ValueType = System.Type.GetType("System.String");
            exp2.HeaderText = "Exp2";
            exp2.Visible = false;
            exp2.ReadOnly = true;
            exp2.Width = 50;
            exp2.Name = "Exp2";
            m_review_grid.Columns.Add(exp2);

            DataGridViewTextBoxColumn ex = new DataGridViewTextBoxColumn();
            ex.ValueType = System.Type.GetType("System.String");
            ex.HeaderText = "Example";
            ex.Visible = false;
            ex.ReadOnly = true;
            ex.Width = 50;
            ex.Name = "Example";
            m_review_grid.Columns.Add(ex);

            DataGridViewTextBoxColumn lasttrydate = new DataGridViewTextBoxColumn();
            lasttrydate.ValueType = System.Type.GetType("System.DateTime");
            lasttrydate.DefaultCellStyle.Format = "yyyy-MM-dd";
            lasttrydate.HeaderText = "Last Try Date";
            lasttrydate.Visible = true;
            lasttrydate.Width = 100;
            lasttrydate.Name = "LastTryDate";
            m_review_grid.Columns.Add(lasttrydate);

            // Created here and never replaced, so the later Clear calls and lookups assume Load
            // has run.
            attachedControls = new Dictionary<DataGridViewRow, Control>();

            // prepare for Review Answer Panel
            this.reviewWordAnswer.Visible = false;
            // 1x1 is the "closed" size that the Width > 5 checks elsewhere test for.
            this.reviewWordAnswer.Size = new Size(1, 1);

            // A null sender marks a programmatic reload: no info messages are shown, and
            // GetNewWords receives false.
            this.button_reload_Click(null,null);

            if (this.gridReviewHelper == null)
            {
                this.gridReviewHelper = new GridHelper(m_review_grid, 1, 0, 0);
            }
        }

        /// <summary>
        /// Restores the two auto-read checkboxes from the caller's stored settings and draws the
        /// selector image. Call it only after SetCaller, because it goes through caller.gVars.
        /// </summary>
        public void SetInterfaceOptions()
        {
            m_autoReading_word.Checked = caller.gVars.GetCurBoolAttribute("review_auto_Reading_1", "1");
            m_autoReading_explanation.Checked = caller.gVars.GetCurBoolAttribute("review_auto_Reading_2", "");
            bLESelector.InitializeSelectorImage();
        }
        #region interfaces

        /// <summary>
        /// Binds the panel to its MainForm and fixes the mode for the panel's lifetime. The
        /// LocalizedExplanationHelper made here is handed to every ExplanationItem, so this must
        /// run before the first grid load.
        /// </summary>
        public void SetCaller(MainForm _caller, int _panelType)
        {
            this.caller = _caller;
            this.panelType = _panelType;  // 0 is review, 1 is test
            this.leHelper = new LocalizedExplanationHelper(caller);
            bLESelector.InitializeLESelector(caller, null, true);

            this.toolTip.SetToolTip(this.m_autoReading_word, "Auto read when word is selected.");
            this.toolTip.SetToolTip(this.m_autoReading_explanation, "Auto read the explanation you selected.");
            if (panelType == 0)
            {
                this.toolTip.SetToolTip(this.button_cancel, "Terminate review and clean all words in review tab.");
                // The number 25 appears only in this tooltip text; the actual limit comes from
                // caller.GetReviewWords.
                this.toolTip.SetToolTip(this.button_reload, "Load learned words. \r\nIf your available learned words of today are more than " + System.Convert.ToString(25) + ", only 25 will be loaded each time.");
                this.toolTip.SetToolTip(this.button_start, "Start review, timer is on");
                this.toolTip.SetToolTip(this.button_submit, "Timer is off, the review result will be saved.");
                this.toolTip.SetToolTip(this.button_clear, "Clear review work area.");
            }
            else
            {
                // Test mode relabels the buttons and group box so the same control can serve as
                // the quick-test tab.
                this.groupBox_reviewCommand.Text = "Test Commands";
                this.button_cancel.Text = "Cancel Test";
                this.button_submit.Text = "Submit Test";
                this.button_start.Text = "Start Test";
                this.toolTip.SetToolTip(this.button_cancel, "Terminate test and clean all words in quick test tab.");
                this.toolTip.SetToolTip(this.button_reload, "Load new words. \r\nIf your available new words are less than " + System.Convert.ToString(Utilities.contentNumberPerTest) + ", you cannot test.\r\nPlease prepare in Activity Tab's New Word grid.");
                this.toolTip.SetToolTip(this.button_start, "Start test, timer is on");
                this.toolTip.SetToolTip(this.button_submit, "Timer is off, the test result will be saved.");
                this.toolTip.SetToolTip(this.button_clear, "Clear quick test work area.");
            }
        }

        /// <summary>
        /// Stretches the grid to the right edge and gives the flow panel all the space below the
        /// grid, each with a small margin. For the default 404x398 size and the grid at (127,7)
        /// with height 157, the grid becomes 271 wide and the flow panel 398 by 231. An open answer
        /// panel is closed.
        /// </summary>
        private void ReviewPanel_Resize(object sender, EventArgs e)
        {
            this.m_review_grid.Size = new Size(this.Size.Width - this.m_review_grid.Location.X - 6, this.m_review_grid.Size.Height);
            this.flowPanel.Size = new Size(this.Size.Width - 6, this.Size.Height - this.m_review_grid.Location.Y - this.m_review_grid.Size.Height - 3);
            if (this.reviewWordAnswer.Size.Width > 5)
            {
                this.reviewWordAnswer.button_close_Click(null,null);
            }
        }

        /// <summary>
        /// Starts the timed session. In test mode it first checks registration: when registerVerify
        /// is false and more than 100 words are learned, it offers a payment page and does not
        /// start. Otherwise it records the start time and tick count, switches the status, and sets
        /// the shared inTR flag before telling the caller to refresh its actions.
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            if (panelType == 1 && Utilities.registerVerify == false && Utilities.contentLearnedWord > 100)
            {
                String message = "Please verify your register email and key at Course Register for following possible reasons.";
                message += "\r\n\r\n1 You did not verify before, but your progress is over 100 words.";
                message += "\r\n   If you have not Registry Key yet, please subscribe one.";
                message += "\r\n\r\n2 You re-installed this software or restored backup data.";
                message += "\r\n\r\nDo you want to subscribe basic Registry Key now?";
                String[] output = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Test", message, "ask", 0, 0);
                // ShowAsk returns an array whose first entry is "ok" when the user confirms; any
                // other answer only closes the dialog.
                if (output[0].Equals("ok"))
                {
                    CommonTools.OpenURLByBrowser(CommonTools.GetPaymentUrl(0, null));
                }
                return;
            }

            // Runs before startTime is taken, so the activity grid is on today when the session
            // clock starts.
            this.caller.GetActivityPanel().SetActivityMainGridToday();
            this.startTime = Utilities.workDate.NowF(caller);
            this.tickCounts = System.Environment.TickCount;

            this.status = (panelType == 0 ? "review" : "test");
            AdjustByStatus();
            Utilities.inTR = true;
            caller.AdjustActionStatus();
        }

        /// <summary>
        /// Saving happens only when PrepareSaveTest confirms. Any open answer panel is closed
        /// first. Then the mode-specific save runs, and the panel returns to "blank" with inTR
        /// cleared. Grid rows stay in place so the failed and slow words shown by the save stay
        /// linked to their rows.
        /// </summary>
        private void button_submit_Click(object sender, EventArgs e)
        {
            if (this.PrepareSaveTest() == true)
            {
                if (this.reviewWordAnswer.Size.Width > 5)
                {
                    this.reviewWordAnswer.button_close_Click(null, null);
                }
                if (panelType == 0)
                {
                    SaveReview();
                }
                else
                {
                    SaveTest();
                }

                this.status = "blank";
                AdjustByStatus();
                Utilities.inTR = false;
                caller.AdjustActionStatus();
            }
        }

        /// <summary>
        /// After the user confirms, it empties the grid and detail panel through the clear handler,
        /// clears inTR, and closes the answer panel if it is open. Nothing is saved.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            string[] output;
            string message;
            if (panelType == 0)
            {
                message = "Are you sure to cancel current review?";
                output = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Review", message, "ask", 0, 0);
            }
            else
            {
                message = "Are you sure to cancel current test?";
                output = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Quick Test", message, "ask", 0, 0);
            }

            if (output[0].Equals("ok"))
            {
                this.button_clear_Click(null,null);
                Utilities.inTR = false;
                caller.AdjustActionStatus();
                if (this.reviewWordAnswer.Size.Width > 5)
                {
                    this.reviewWordAnswer.button_close_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Fetches the word set for the current mode and rebuilds the grid. An empty or null result
        /// leaves status "blank". The explanatory message appears only when a real sender is
        /// present, that is, a button click or ReloadWords, not the silent call from Load.
        /// </summary>
        private void button_reload_Click(object sender, EventArgs e)
        {
            if (caller == null)   return;
            
            if (panelType == 0)  // review  is 0 quick test is 1
            {
                this.words = caller.GetReviewWords();
            }
            else
            {
                // sender != null is passed on, so GetNewWords can tell a user-requested load from
                // the automatic one.
                this.words = caller.GetNewWords((sender != null));
            }

            if (words == null || words.Count == 0)
            {
                this.status = "blank";
                if (sender != null && panelType == 1)
                {
                    string message = "Your available new words are less than " + System.Convert.ToString(Utilities.contentNumberPerTest) + ", you cannot test.\r\nPlease prepare in Activity Tab's New Word grid.";
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Quick Test", message, "info");
                }
                if (sender != null && panelType == 0)
                {
                    string message = "By your review pattern, there is no more word to review today.";
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Review", message, "info");
                }
            }
            else
            {
                LoadReviewGrid();
                this.status = "ready";
            }
            // Runs in both branches, so the buttons always match the new status.
            AdjustByStatus();
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            CleanReviewPanel();
        }
        #endregion

        #region help functions

        /// <summary>
        /// Sets status to "blank" before clearing rows, so the buttons are disabled at once. The
        /// detail controls are removed from the flow panel, but attachedControls keeps its entries
        /// until the next LoadDetailPanel or SmartLoadHardWords clears it.
        /// </summary>
        public void CleanReviewPanel()
        {
            this.status = "blank";
            AdjustByStatus();
            this.m_review_grid.Rows.Clear();
            this.CleanDetailPanel();
        }

        /// <summary>
        /// Maps status to the enabled buttons. "ready" hides the Explanation column and the row
        /// panels until Start. "review" or "test" shows them and allows only Submit and Cancel. Any
        /// other status leaves visibility as it is and allows only Reload and Clear.
        /// </summary>
        private void AdjustByStatus()
        {
            if (this.status.Equals("ready"))
            {
                this.ShowDetailPanel(false);
                this.button_start.Enabled = true;
                this.button_submit.Enabled = false;
                this.button_cancel.Enabled = false;
                this.button_reload.Enabled = true;
                this.button_clear.Enabled = true;
            }
            else if (this.status.Equals("review") || this.status.Equals("test"))
            {
                this.ShowDetailPanel(true);
                this.button_start.Enabled = false;
                this.button_submit.Enabled = true;
                this.button_cancel.Enabled = true;
                this.button_reload.Enabled = false;
                this.button_clear.Enabled = false;
            }
            else
            {
                this.button_start.Enabled = false;
                this.button_submit.Enabled = false;
                this.button_cancel.Enabled = false;
                this.button_reload.Enabled = true;
                this.button_clear.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds one grid row per key in words, in key order, from the main dictionary row for
        /// that guid. It then fills each row's explanation choices and attaches a ReviewWordPanel
        /// to every row through LoadDetailPanel(1). The loadingGrid flag blocks selection handling
        /// while rows are partly filled.
        /// </summary>
        private void LoadReviewGrid()
        {
            loadingGrid = true;
            m_review_grid.Rows.Clear();
            // SmartLoadHardWords renames this header to "Show" after a submit. CellContentClick
            // reads the header text to tell skip mode from show mode, so it must be reset here.
            m_review_grid.Columns[0].HeaderText = "Skip";
            foreach (string guid in words.Keys)
            {
                DataRow dr = caller.GetMainDicRowByGuid(guid);
                m_review_grid.Rows.Add();
                DataGridViewRow row = m_review_grid.Rows[m_review_grid.RowCount - 1];
                row.Cells["Word"].Value = dr["Word"].ToString();
                row.Cells["sound"].Value = dr["sound"].ToString();
                row.Cells["Type"].Value = dr["Type"].ToString();
                row.Cells["guid"].Value = dr["guid"].ToString();
                row.Cells["Exp"].Value = dr["Explanation"].ToString();
                row.Cells["Exp2"].Value = dr["Explanation2"].ToString();
                row.Cells["Example"].Value = dr["Example"].ToString();
                // Reformats the stored DateTime as a yyyyMMdd string before passing it to
                // Utilities.getSafeDate for the date column.
                row.Cells["LastTryDate"].Value = Utilities.getSafeDate(((DateTime)dr["LastTryDate"]).ToString("yyyyMMdd"));
                int tryMark = Utilities.getSafeInt(dr["TryMark"].ToString()); 
                row.Cells["TryMark"].Value = tryMark;
                row.Cells["check"].Value = false;
                // In review mode a word whose mark is below Utilities.reviewSkipValue gets a
                // locked Skip box, so it must be answered. In test mode every word may be skipped.
                if (panelType == 0)
                {
                    if (tryMark < Utilities.reviewSkipValue)
                    {
                        row.Cells["check"].ReadOnly = true;
                    }
                    else
                    {
                        row.Cells["check"].ReadOnly = false;
                    }
                }
                else
                {
                    row.Cells["check"].ReadOnly = false;
                }

                // Starts each answer as a blank ExplanationItem, so the combo shows no choice
                // until the user picks one.
                row.Cells["Explanation"].Value = new ExplanationItem("", this.bLESelector, this.leHelper);
                this.AvailableExplanations((DataGridViewComboBoxCell)row.Cells["Explanation"], dr["guid"].ToString(), dr["Word"].ToString(), dr["Explanation"].ToString(), dr["Synonym"].ToString(), dr["Type"].ToString());
            }
            LoadDetailPanel(1);
            loadingGrid = false;
        }

        /// <summary>
        /// Forces each Explanation cell to redraw in the current language. It sets the value to the
        /// first item, the blank one AvailableExplanations adds first, and then back to the
        /// original. Both assignments count as value changes, and batchOps keeps the resulting
        /// selection handling from reading aloud.
        /// </summary>
        public void RefreshLocalizedExplanation()
        {
            this.batchOps = true;
            for (int i = 0; i < this.m_review_grid.Rows.Count; i++)
            {
                DataGridViewRow row = this.m_review_grid.Rows[i];
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells["Explanation"];
                ExplanationItem item = (ExplanationItem)row.Cells["Explanation"].Value;
                
                row.Cells["Explanation"].Value = (ExplanationItem)cell.Items[0];
                row.Cells["Explanation"].Value = item;
            }
            this.batchOps = false;
        }

        /// <summary>
        /// Fills a combo cell with the correct guid plus up to four distractor guids, five choices
        /// in total. It draws first from the current word list and then from the whole dictionary.
        /// A candidate is rejected when the first letter of its Type differs, when it is already
        /// chosen, when either word contains the other, when it appears in the other's synonyms, or
        /// when it shares synonyms or explanation words. The final list is shuffled behind a
        /// leading blank item.
        /// </summary>
        private void AvailableExplanations(DataGridViewComboBoxCell cell, string guid, string word, string explanation, string synonym, string type)
        {
            List<string> allExps = new List<string>();
            allExps.Add(guid);
            int chooseItems = 1;

            // These tokens feed ShareExplanationWords, which counts a match only for tokens of
            // five or more characters.
            string[] cleanExpWords = explanation.Split(new char[] {' ', ',', ';', '-', '\r', '\n'});
            List<string> wordsGuid = new List<string>();
            foreach (string key in words.Keys)
            {
                wordsGuid.Add(key);
            }
            if (string.IsNullOrEmpty(type)) type = "";
            else type = type.Substring(0, 1);

            int queueTry = 0;
            // here is to prepare choose items in current Review Words List
            while (chooseItems < 5)
            {
                // The index is drawn over the current review words, so a rejected pick can come up
                // again later.
                int pos = this.RandomClass.Next(0, wordsGuid.Count - 1);
                DataRow drChoose = caller.GetMainDicRowByGuid(wordsGuid[pos]);
                if (drChoose != null)
                {
                    string guidT = drChoose["guid"].ToString();
                    string wordT = drChoose["Word"].ToString();
                    string expT = drChoose["Explanation"].ToString();
                    string synT = drChoose["Synonym"].ToString();
                    string typeT = drChoose["Type"].ToString();
                    if (string.IsNullOrEmpty(typeT)) typeT = "";
                    else typeT = typeT.Substring(0, 1);
                    // Example: for the word "run", a candidate "running" is rejected because
                    // "running".Contains("run") is true. A candidate whose explanation is empty is
                    // always rejected, because ShareExplanationWords returns true for it.
                    if ((!type.Equals(typeT)) || allExps.Contains(guidT) || synonym.Contains(wordT) || synT.Contains(word) || word.Contains(wordT) || wordT.Contains(word) || ShareSynonym(synonym, synT) || ShareExplanationWords(cleanExpWords, expT) == true)
                    {
                        queueTry++;
                        // The current-list phase gives up after four rejections in a row and
                        // leaves the rest to the dictionary-wide phase. An accepted pick resets
                        // the streak.
                        if (queueTry <= 3) continue;
                        break;
                    }
                    allExps.Add(guidT);
                    queueTry = 0;
                    chooseItems++;
                }
            }

            queueTry = 0;
            // here is to prepare choose items in whole dictionary
            while (chooseItems < 5)
            {
                // Second phase: random rows from the whole main dictionary, under the same
                // rejection rules.
                int pos = this.RandomClass.Next(0, caller.GetMainDic().Rows.Count - 1);
                DataRow drChoose = caller.GetMainDic().Rows[pos];
                if (drChoose != null)
                {
                    string guidT = drChoose["guid"].ToString();
                    string wordT = drChoose["Word"].ToString();
                    string expT = drChoose["Explanation"].ToString();
                    string synT = drChoose["Synonym"].ToString();
                    string typeT = drChoose["Type"].ToString();
                    if (string.IsNullOrEmpty(typeT)) typeT = "";
                    else typeT = typeT.Substring(0, 1);
                    if ((!type.Equals(typeT)) || allExps.Contains(guidT) || synonym.Contains(wordT) || synT.Contains(word) || word.Contains(wordT) || wordT.Contains(word) || ShareSynonym(synonym, synT) || ShareExplanationWords(cleanExpWords, expT) == true)
                    {
                        queueTry++;
                        // The dictionary phase allows up to 100 rejections in a row before it
                        // stops. A cell can therefore end up with fewer than five choices when few
                        // compatible words exist.
                        if (queueTry <= 100) continue;
                        break;
                    }
                    allExps.Add(guidT);
                    queueTry = 0;
                    chooseItems++;
                }
            }

            // The array returned by Utilities.ProduceRandom is used as indices into allExps, so
            // its values must cover 0 to Count-1. That order sets where the correct answer lands
            // among the choices.
            int[] rValues = new int[allExps.Count];
            rValues = Utilities.ProduceRandom(rValues, allExps.Count);
            // Item 0 is always the blank choice. RefreshLocalizedExplanation relies on this by
            // reading Items[0].
            cell.Items.Add(new ExplanationItem("", this.bLESelector, this.leHelper));   //  to create a blank enegy
            for (int i = 0; i < allExps.Count; i++)
            {
                cell.Items.Add(new ExplanationItem(allExps[rValues[i]], this.bLESelector, this.leHelper));
            }
        }

        /// <summary>
        /// Reports whether a candidate's explanation overlaps the target's explanation tokens. An
        /// empty token array or an empty exp counts as overlap, which rejects the candidate. Only
        /// tokens of at least five characters after trimming are tested, as case-sensitive
        /// substrings. Example: tokens "quickly" and "moving" against "moving fast" give true,
        /// because "moving" has six characters.
        /// </summary>
        private bool ShareExplanationWords(string[] words, string exp)
        {
            if (words == null || words.Length == 0) return true;
            if (String.IsNullOrEmpty(exp)) return true;
            for (int i = 0; i < words.Length; i++)
            {
                if (words[i].Trim().Length >= 5 && exp.Contains(words[i]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Splits the target's synonym list on ';' and reports whether any non-empty trimmed entry
        /// appears as a substring of the candidate's synonyms. An empty list on either side gives
        /// false, so words without synonyms never match here.
        /// </summary>
        private bool ShareSynonym(string synonym, string syn)
        {
            if (String.IsNullOrEmpty(synonym)) return false;
            if (String.IsNullOrEmpty(syn)) return false;
            string[] words = synonym.Split(new char[] {';'});
            for (int i = 0; i < words.Length; i++)
            {
                if (!String.IsNullOrEmpty(words[i]) && syn.Contains(words[i].Trim()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Takes every attached control out of the flow panel but leaves attachedControls filled.
        /// Callers that rebuild clear the dictionary themselves afterwards.
        /// </summary>
        private void CleanDetailPanel()
        {
            if (this.attachedControls == null)
                return;

            foreach (DataGridViewRow row in this.attachedControls.Keys)
            {
				this.flowPanel.Controls.Remove(this.attachedControls[row]);
            }
        }

        /// <summary>
        /// Shows or hides the answer column and every attached row control together, so the choices
        /// and their panels appear at the same moment.
        /// </summary>
        private void ShowDetailPanel(bool show)
        {
            this.m_review_grid.Columns["Explanation"].Visible = show;

            foreach (DataGridViewRow row in this.attachedControls.Keys)
            {
                this.attachedControls[row].Visible = show;
            }
        }

        /// <summary>
        /// Throws when the row has no attached control. Its only caller in this class runs inside a
        /// try block.
        /// </summary>
        private void EnableDetailPanel(DataGridViewRow row, bool enable)
        {
            this.attachedControls[row].Enabled = enable;
        }

        /// <summary>
        /// Reacts to a row becoming current. A row without an attached control only gets the
        /// optional word and explanation speech. A row with a ReviewWordPanel is highlighted in
        /// Lavender, all others turn Ivory, its items refresh, speech runs, and the panel is
        /// scrolled into view. Rows holding a WordDetail get no handling.
        /// </summary>
        private void SelectDetailPanel(DataGridViewRow row)
        {
            if (this.attachedControls.ContainsKey(row) == false)
            {
                if (this.m_autoReading_word.Checked)
                {
                    string word = row.Cells["Word"].Value.ToString();
                    if(!String.IsNullOrEmpty(word) && !this.batchOps)
                        caller.gVars.vox.Speak(word, SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
                }
                if (this.m_autoReading_explanation.Checked)
                {
                    // Reads the English text of the currently chosen ExplanationItem, so changing
                    // the combo and reselecting reads the new choice.
                    string exp = ((ExplanationItem)row.Cells["Explanation"].Value).GetEnglish();
                    if (!String.IsNullOrEmpty(exp) && !this.batchOps)
                        caller.gVars.vox.Speak(exp, SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
                }
                return;
            }

            if (this.attachedControls[row] is ReviewWordPanel)
            {
                // A single pass both highlights the matching row and resets the background of
                // every other row's panel.
                foreach (DataGridViewRow r in this.attachedControls.Keys)
                {
                    if (r.Equals(row))
                    {
                        this.attachedControls[r].BackColor = System.Drawing.Color.Lavender;
                        ((ReviewWordPanel)this.attachedControls[r]).RefreshCurrentItems();
                        if (this.m_autoReading_word.Checked)
                        {
                            string word = r.Cells["Word"].Value.ToString();
                            if (!String.IsNullOrEmpty(word) && !this.batchOps)
                                caller.gVars.vox.Speak(word, SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
                        }
                        if (this.m_autoReading_explanation.Checked)
                        {
                            string exp = ((ExplanationItem)row.Cells["Explanation"].Value).GetEnglish();
                            if (!String.IsNullOrEmpty(exp) && !this.batchOps)
                                caller.gVars.vox.Speak(exp, SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
                        }

                        this.flowPanel.ScrollControlIntoView(this.attachedControls[r]);
                        continue;
                    }

                    this.attachedControls[r].BackColor = System.Drawing.Color.Ivory;
                }
            }
			return;
        }

        /// <summary>
        /// Rebuilds the row-to-control map from scratch. appType 1 gives every row a hidden
        /// ReviewWordPanel, which AdjustByStatus shows on Start. appType 2 attaches a WordDetail
        /// only to rows whose chosen guid differs from the row guid, and ticks Check for each one
        /// attached.
        /// </summary>
        private void LoadDetailPanel(int appType)
        {
            this.CleanDetailPanel();
            this.attachedControls.Clear();

            if (appType == 1)
            {
                for (int i = 0; i < this.m_review_grid.Rows.Count; i++)
                {
                    // Each panel receives this control and its row, so it can call back into
                    // ShowReviewAnswer and HideReviewWordAnswer for that row.
                    ReviewWordPanel rw = new ReviewWordPanel(this.caller, this, this.m_review_grid.Rows[i]);
                    rw.Visible = false;
                    
                    rw.RefreshCurrentItems();
                    this.flowPanel.Controls.Add(rw);
				   
                    this.attachedControls.Add(this.m_review_grid.Rows[i], rw);
                }
                this.flowPanel.Refresh();
            }
            else if (appType == 2)
            {
                for (int i = 0; i < this.m_review_grid.Rows.Count; i++)
                {
                    string word = this.m_review_grid.Rows[i].Cells["Word"].Value.ToString();
                    string exp = this.m_review_grid.Rows[i].Cells["Exp"].Value.ToString();
                    string guid = this.m_review_grid.Rows[i].Cells["guid"].Value.ToString();
                    string guid2 = ((ExplanationItem)this.m_review_grid.Rows[i].Cells["Explanation"].Value).GetGuid();
                    this.m_review_grid.Rows[i].Cells[0].ReadOnly = false;
                    this.m_review_grid.Rows[i].Cells[0].Value = false;
                    if (!guid.Equals(guid2))
                    {
                        WordDetail wordDetail = new WordDetail();
                        wordDetail.InitializeParams(caller, this.bLESelector);
                        // A WordDetail is added only when ShowDetail returns non-null, so a word
                        // without detail gets no panel and keeps an unticked box.
                        if (wordDetail.ShowDetail(guid) != null)
                        {
                            this.m_review_grid.Rows[i].Cells[0].Value = true;
                            this.flowPanel.Controls.Add(wordDetail);
                            this.attachedControls.Add(this.m_review_grid.Rows[i], wordDetail);
                        }
                    }
                }
                this.flowPanel.Refresh();
            }
        }

        /// <summary>
        /// Reads a word aloud asynchronously unless it is empty or a batch update is running.
        /// </summary>
        public void ReadingWord(string word)
        {
            if (!String.IsNullOrEmpty(word) && !this.batchOps)
                caller.gVars.vox.Speak(word, SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
        }

        public void ReadingYourExplanation()
        {
        }
        #endregion

        #region answer panel operations

        /// <summary>
        /// Opens the answer panel over the ReviewWordPanel of the given row. That row must have a
        /// ReviewWordPanel attached, or the lookup or cast throws. FirstVisit gets a timestamp in
        /// DateTime ticks only when the panel actually became visible. The grid is then scrolled
        /// and the row selected.
        /// </summary>
        public void ShowReviewAnswer(DataGridViewRow row)
        {
            ReviewWordPanel r = (ReviewWordPanel)this.attachedControls[row];
            this.currentWordPanel = r;
            this.flowPanel.ScrollControlIntoView(r);
            this.reviewWordAnswer.ShowWordOnPanel( this.flowPanel, r, row, caller.gVars.GetCurBoolAttribute("review_answer_kept", "1"));

            if (this.reviewWordAnswer.Visible == true)
                r.FirstVisit = DateTime.Now.Ticks;

            if (row.Displayed == false)
            {
                try
                {
                    // Scroll errors are ignored, so a row that cannot be scrolled to does not stop
                    // the answer from showing.
                    row.DataGridView.FirstDisplayedScrollingRowIndex = row.Index;
                }
                catch { }
            }

            // Selecting the row fires SelectionChanged, which already calls SelectDetailPanel.
            // Returning here avoids doing it twice, and the direct call below covers a row that
            // was already selected.
            if (row.Selected == false)
            {
                row.Selected = true;
                return;
            }

            this.SelectDetailPanel(row);
        }

        /// <summary>
        /// Shrinking to 1x1 marks the answer panel closed for the Width &gt; 5 checks. LastVisit is
        /// stamped even when hide is false, as long as the row has an attached control.
        /// </summary>
        public void HideReviewWordAnswer(DataGridViewRow row, bool hide)
        {
            if (hide)   this.reviewWordAnswer.Size = new Size(1, 1);
            if (row != null && this.attachedControls.ContainsKey(row))
                ((ReviewWordPanel)this.attachedControls[row]).LastVisit = DateTime.Now.Ticks;
        }
        #endregion

        #region events
        /// <summary>
        /// Handles clicks on the Word and Check columns. A Word click selects the row or highlights
        /// its panel. The Check column means Skip before submit and Show after it. Any exception,
        /// such as a header click with row index -1, is swallowed.
        /// </summary>
        private void m_review_grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.m_review_grid.Rows.Count == 0)
                return;

            if (e.ColumnIndex == -1)
                return;

            try
            {
                if (this.m_review_grid.Columns[e.ColumnIndex].Name.Equals("Word"))
                {
                    if (this.m_review_grid.Rows[e.RowIndex].Selected == false)
                    {
                        this.m_review_grid.Rows[e.RowIndex].Selected = true;
                        return;
                    }
					
                    this.SelectDetailPanel(this.m_review_grid.Rows[e.RowIndex]);
                    return;
                }

                if (this.m_review_grid.Columns[e.ColumnIndex].Name.Equals("Check"))
                {
                    // Show mode, after a submit: the box toggles a WordDetail for the row. The
                    // cell value is set by hand only after the panel was added or removed, so a
                    // word with no details stays unticked.
                    if (!this.m_review_grid.Columns[0].HeaderText.Equals("Skip"))
                    {
                        if ((bool)this.m_review_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == false)
                        {
                            if (this.attachedControls.ContainsKey(this.m_review_grid.Rows[e.RowIndex]) == false)
                            {
                                WordDetail wordDetail = new WordDetail();
                                wordDetail.InitializeParams(caller, bLESelector);
                                if (wordDetail.ShowDetail(this.m_review_grid.Rows[e.RowIndex].Cells["guid"].Value.ToString()) != null)
                                {
                                    this.flowPanel.Controls.Add(wordDetail);
                                    this.attachedControls.Add(this.m_review_grid.Rows[e.RowIndex], wordDetail);
                                    this.flowPanel.Refresh();
                                    this.m_review_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                }
                            }
                        }
                        else
                        {
                            if (this.attachedControls.ContainsKey(this.m_review_grid.Rows[e.RowIndex]))
                            {
                                this.flowPanel.Controls.Remove(this.attachedControls[this.m_review_grid.Rows[e.RowIndex]]);
                                this.attachedControls.Remove(this.m_review_grid.Rows[e.RowIndex]);
                                this.flowPanel.Refresh();
                                this.m_review_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                            }
                        }
                        return;
                    }
                    else // this column is skip entry for review mode
                    {
                        // Skip mode: a locked box only explains why the word cannot be skipped.
                        // Otherwise the value flips, the row turns Linen while skipped, and the
                        // row's panel is disabled while skipped.
                        bool iReadOnly = this.m_review_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly;
                        if (iReadOnly)
                        {
                            Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Review", "This word's mark is less than " + Convert.ToString(Utilities.reviewSkipValue) + ". You cannot skip it.", "info");
                        }
                        else
                        {
                            if ((bool)this.m_review_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == true)
                            {
                                this.m_review_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                                this.m_review_grid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                            }
                            else
                            {
                                this.m_review_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                this.m_review_grid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Linen;
                            }
                            EnableDetailPanel(this.m_review_grid.Rows[e.RowIndex], !(bool)this.m_review_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                            if (this.m_review_grid.Rows[e.RowIndex].Selected == false)
                            {
                                this.m_review_grid.Rows[e.RowIndex].Selected = true;
                                return;
                            }
                            this.SelectDetailPanel(this.m_review_grid.Rows[e.RowIndex]);
                        }
                    }
                }
            }
            catch
            {
                // skip this error.
            }
        }

        private void m_review_grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void m_review_grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// When the chosen explanation changes, it selects that row, letting SelectionChanged take
        /// over, or calls SelectDetailPanel directly if the row was already selected. That way
        /// auto-read speaks the new choice. Errors are swallowed.
        /// </summary>
        private void m_review_grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.m_review_grid.Rows.Count == 0)
                return;

            if (e.ColumnIndex == -1)
                return;

            try
            {
                if (this.m_review_grid.Columns[e.ColumnIndex].Name.Equals("Explanation"))
                {
                    if (this.m_review_grid.Rows[e.RowIndex].Selected == false)
                    {
                        this.m_review_grid.Rows[e.RowIndex].Selected = true;
                        return;
                    }
                    this.SelectDetailPanel(this.m_review_grid.Rows[e.RowIndex]);
                    return;
                }
            }
            catch
            {
                // skip this error.
            }
        }

        /// <summary>
        /// Skipped during LoadReviewGrid. With MultiSelect off, SelectedRows[0] is the single
        /// selected row.
        /// </summary>
        private void m_review_grid_SelectionChanged(object sender, EventArgs e)
        {
            if (this.loadingGrid == true) return;

            if (((DataGridView)sender).SelectedRows.Count > 0)
            {
                this.SelectDetailPanel(((DataGridView)sender).SelectedRows[0]);
            }
        }

        /// <summary>
        /// Moves the selection one row up or down from CurrentRow, or from row 0 when there is
        /// none, and stays at the ends. It sets Selected rather than the current cell, so
        /// SelectionChanged brings up the matching panel. Errors are swallowed.
        /// </summary>
        private void m_review_grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.m_review_grid.Rows.Count == 0)     return;

            try
            {
                DataGridViewRow row = this.m_review_grid.CurrentRow;
                if (row == null)
                    row = this.m_review_grid.Rows[0];
                
                int pos = this.m_review_grid.Rows.IndexOf(row);
                if (e.KeyCode == Keys.Up)
                {
                    if (pos - 1 >= 0)
                    {
                        row = this.m_review_grid.Rows[pos - 1];
                        row.Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (pos + 1 < this.m_review_grid.Rows.Count)
                    {
                        row = this.m_review_grid.Rows[pos + 1];
                        row.Selected = true;
                    }
                }
            }
            catch
            {
                // skip this error.
            }
        }

        /// <summary>
        /// Linear search for the child element whose type attribute equals nodeType exactly and
        /// whose guid attribute matches without regard to case. Returns null when none matches.
        /// Every node in the list is cast to XmlElement, so the list must hold only elements.
        /// </summary>
        private XmlNode GetWordNode(XmlNodeList list, string guid, string nodeType)
        {
            foreach (XmlNode node in list)
            {
                string guidT = Utilities.GetElementAttribute((XmlElement)node, "guid", "");
                string typeT = Utilities.GetElementAttribute((XmlElement)node, "type", "");
                if (typeT.Equals(nodeType) && guidT.Equals(guid, StringComparison.InvariantCultureIgnoreCase))
                    return node;
            }
            return null;
        }



        /// <summary>
        /// Counts rows that are not skipped and whose answer is null or has empty text. If any
        /// exist, it asks whether to submit anyway, for example "You leave blanks for 3 words". It
        /// returns true when there are no blanks or the user answers "ok".
        /// </summary>
        public bool PrepareSaveTest()
        {
            int blank = 0;
            for (int i = 0; i < this.m_review_grid.Rows.Count; i++)
            {
                bool skip = (bool)this.m_review_grid.Rows[i].Cells["check"].Value;
                if (!skip)
                {
                    string exp;
                    if (this.m_review_grid.Rows[i].Cells["Explanation"].Value == null)
                        exp = "";
                    else
                        exp = ((ExplanationItem)this.m_review_grid.Rows[i].Cells["Explanation"].Value).ToString();
                    if (String.IsNullOrEmpty(exp))
                        blank++;
                }
            }

            if (blank > 0)
            {
                string[] output;
                if (panelType == 0)
                {
                    string message = "You leave blanks for " + Convert.ToString(blank) + " words.\r\n\r\nAre you sure to submit current review?";
                    output = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Review", message, "ask", 0, 0);
                }
                else
                {
                    string message = "You leave blanks for " + Convert.ToString(blank) + " words.\r\n\r\nAre you sure to submit current test?";
                    output = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Quick Test", message, "ask", 0, 0);
                }

                if (output[0].Equals("ok"))
                {
                    return true;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Scores a review into the selected day's XML node. Each row is matched to its type "R"
        /// child. Rows without such a child are ignored and not counted. Skipped words count as
        /// dropped and are marked review-ok. Correct and wrong words update R, done, the dictionary
        /// row and the reminder count. The day's counters, minutes and combined mark are written
        /// back, and then the hard-word details are loaded.
        /// </summary>
        private void SaveReview()
        {
            XmlNode activityDay = caller.GetMainSeletedDay();
            // This counter is read but not written back; only the done, drop, fail and time
            // counters below are stored.
            int review = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "review", "0"));
            int review_done = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "review_done", "0"));
            int review_drop = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "review_drop", "0"));
            int review_fail = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "review_fail", "0"));
            int review_time = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "review_time", "0"));

            // Integer division by 59940 of the milliseconds since Start: 120000 ms gives 2 and
            // 59000 ms gives 0. Partial minutes are dropped.
            int mins = (System.Environment.TickCount - this.tickCounts) / 59940;
            review_time += mins;

            for (int i = 0; i < this.m_review_grid.Rows.Count; i++)
            {
                string word = this.m_review_grid.Rows[i].Cells["Word"].Value.ToString();
                string exp = this.m_review_grid.Rows[i].Cells["Exp"].Value.ToString();
                string guid = this.m_review_grid.Rows[i].Cells["guid"].Value.ToString();
                bool check = (bool)this.m_review_grid.Rows[i].Cells["check"].Value;
                string guid2 = ((ExplanationItem)this.m_review_grid.Rows[i].Cells["Explanation"].Value).GetGuid();

                XmlElement word_node = (XmlElement)this.GetWordNode(activityDay.ChildNodes, guid, "R");
                
                if (word_node != null)
                {
                    if (check)  // it is to skip this word
                    {
                        // A skipped word gets "2" for both R and done. It is treated as review-ok
                        // and then left out of the right and wrong scoring through continue.
                        word_node.SetAttribute("R", "2");
                        word_node.SetAttribute("done", "2");
                        DataRow dr = caller.GetMainDicRowByGuid(guid);
                        ContentUtilities.WordStatusAdjust(dr, ContentUtilities.REVIEWOK, this.startTime, 0);
                        review_drop += 1;
                        Utilities.AdjustReminderCount(dr, 0);
                        continue;
                    }

                    int right = 0;
                    // The row guid is trimmed before it is compared with the chosen item's guid. A
                    // blank choice has a different guid, so it counts as wrong.
                    if (guid.Trim().Equals(guid2))
                    {
                        word_node.SetAttribute("R", "1");
                        right += 1;
                    }
                    else
                    {
                        word_node.SetAttribute("R", "0");
                        this.m_review_grid.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                    }

                    word_node.SetAttribute("done", "1");
                    

                    DataRow drr = caller.GetMainDicRowByGuid(guid);
                    if (right > 0)
                    {
                        ContentUtilities.WordStatusAdjust(drr, ContentUtilities.REVIEWOK, this.startTime, 0);
                        Utilities.AdjustReminderCount(drr, 0);
                        review_done += 1;
                    }
                    else
                    {
                        ContentUtilities.WordStatusAdjust(drr, ContentUtilities.REVIEWFAILED, this.startTime, 0);
                        review_fail += 1;
                        // TryMark is read after WordStatusAdjust has run on the same row. A value
                        // below 1 lowers the global learned-word count; otherwise the reminder
                        // count is adjusted.
                        if ((double)drr["TryMark"] < 1)
                        {
                            Utilities.contentLearnedWord -= 1;
                        }
                        else
                        {
                            Utilities.AdjustReminderCount(drr, 1);
                        }
                    }
                }
            }

            int learn_done = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "learn_done", "0"));
            int learn_fail = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "learn_fail", "0"));

            double mark = 0;
            if ((learn_done + review_done + learn_fail + review_fail) > 0)
            {
                // The day mark combines learning and review results. Example: learn_done 8,
                // review_done 10, learn_fail 2, review_fail 0 gives 18/20 = 0.9, stored as "90".
                // Math.Round rounds halves to even, so 12.5 becomes 12. With no results at all the
                // mark stays 0.
                mark = (double)(learn_done + review_done) / (learn_done + review_done + learn_fail + review_fail);
            }

            ((XmlElement)activityDay).SetAttribute("review_done", Convert.ToString(review_done));
            ((XmlElement)activityDay).SetAttribute("review_drop", Convert.ToString(review_drop));
            ((XmlElement)activityDay).SetAttribute("review_fail", Convert.ToString(review_fail));
            ((XmlElement)activityDay).SetAttribute("review_time", Convert.ToString(review_time));
            ((XmlElement)activityDay).SetAttribute("mark", Convert.ToString(Math.Round(mark * 100)));

            SmartLoadHardWords();
        }

        /// <summary>
        /// Scores a quick test into the day node's type "L" children, in the same way SaveReview
        /// handles "R". Skipped words count as dropped but still learned. Correct answers set W/M/L
        /// to 1/2/2 and raise the learned count. Wrong answers set 0/2/-2 and count as failures.
        /// The learn counters, minutes and combined mark are written back before the caller's test
        /// panel is cleaned and the hard words are loaded.
        /// </summary>
        private void SaveTest()
        {
            XmlNode activityDay = caller.GetMainSeletedDay();
            int learn = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "learn", "0"));
            int learn_done = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "learn_done", "0"));
            int learn_fail = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "learn_fail", "0"));
            int learn_drop = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "learn_drop", "0"));
            int learn_time = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "learn_time", "0"));

            int mins = (System.Environment.TickCount - this.tickCounts) / 59940;
            learn_time += mins;


            for (int i = 0; i < this.m_review_grid.Rows.Count; i++)
            {
                string word = this.m_review_grid.Rows[i].Cells["Word"].Value.ToString();
                string exp = this.m_review_grid.Rows[i].Cells["Exp"].Value.ToString();
                string guid = this.m_review_grid.Rows[i].Cells["guid"].Value.ToString();
                bool check = (bool)this.m_review_grid.Rows[i].Cells["check"].Value;
                string guid2 = ((ExplanationItem)this.m_review_grid.Rows[i].Cells["Explanation"].Value).GetGuid();
                
                XmlElement word_node = (XmlElement)this.GetWordNode(activityDay.ChildNodes, guid, "L");
                if (word_node != null)
                {
                    if (check)  // it is to skip this word
                    {
                        word_node.SetAttribute("done", "2");
                        DataRow dr = caller.GetMainDicRowByGuid(guid);
                        ContentUtilities.WordStatusAdjust(dr, ContentUtilities.LEARNOK, this.startTime, 0);
                        // A skipped test word still raises Utilities.contentLearnedWord and is
                        // marked learned, while it is counted under learn_drop rather than
                        // learn_done.
                        Utilities.contentLearnedWord += 1;
                        learn_drop += 1;
                        continue;
                    }

                    word_node.SetAttribute("done", "1");
                    int right = 0;
                    if (guid.Equals(guid2))
                    {
                        word_node.SetAttribute("W", "1");
                        word_node.SetAttribute("M", "2");
                        word_node.SetAttribute("L", "2");
                        right += 1;
                    }
                    else
                    {
                        word_node.SetAttribute("W", "0");
                        word_node.SetAttribute("M", "2");
                        word_node.SetAttribute("L", "-2");
                        this.m_review_grid.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                    }

                    DataRow drr = caller.GetMainDicRowByGuid(guid);
                    if (right > 0)   // ok. -2 means first hopeless value
                    {
                        ContentUtilities.WordStatusAdjust(drr, ContentUtilities.LEARNOK, this.startTime, 0);
                        Utilities.AdjustReminderCount(drr, 0);
                        learn_done += 1;
                        Utilities.contentLearnedWord += 1;
                    }
                    else  // failed!
                    {
                        ContentUtilities.WordStatusAdjust(drr, ContentUtilities.LEARNFAILED, this.startTime, 0);
                        learn_fail += 1;
                    }
                }


            }

            int review_done = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "review_done", "0"));
            int review_fail = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)activityDay, "review_fail", "0"));

            double mark = 0;
            if ((learn_done + review_done + learn_fail + review_fail) > 0)
            {
                mark = (double)(learn_done + review_done) / (learn_done + review_done + learn_fail + review_fail);
            }

            ((XmlElement)activityDay).SetAttribute("learn_done", Convert.ToString(learn_done));
            ((XmlElement)activityDay).SetAttribute("learn_fail", Convert.ToString(learn_fail));
            ((XmlElement)activityDay).SetAttribute("learn_drop", Convert.ToString(learn_drop));
            ((XmlElement)activityDay).SetAttribute("learn_time", Convert.ToString(learn_time));
            ((XmlElement)activityDay).SetAttribute("mark", Convert.ToString(Math.Round(mark * 100)));

            // This runs after the day node is updated and before SmartLoadHardWords rebuilds this
            // panel's detail area.
            this.caller.CleanTestPanel();
            SmartLoadHardWords();
        }

        /// <summary>
        /// Replaces the ReviewWordPanels with WordDetail panels for failed words and then for the
        /// slowest words. It must run while attachedControls still holds ReviewWordPanels, because
        /// it first snapshots their TotalReviewTick values. The Check column becomes "Show", and
        /// every box is unlocked, unticked and then set again for rows that get a panel.
        /// </summary>
        private void SmartLoadHardWords()
        {
            Dictionary<DataGridViewRow, long> selectRows = new Dictionary<DataGridViewRow, long>();
            foreach (DataGridViewRow row in this.attachedControls.Keys)
            {
                selectRows.Add(row, ((ReviewWordPanel)this.attachedControls[row]).TotalReviewTick);
            }

            this.m_review_grid.Columns[0].HeaderText = "Show";
            this.CleanDetailPanel();
            this.attachedControls.Clear();
            // The target count is 30% of the rows rounded down, but all rows when that is under 5.
            // 20 rows give 6; 12 rows give floor(3.6) = 3, which is below 5, so all 12.
            int max = (int)Math.Floor((double)this.m_review_grid.Rows.Count * 0.3);
            if (max < 5)
                max = this.m_review_grid.Rows.Count;

            int count = 0;
            for (int i = 0; i < this.m_review_grid.Rows.Count; i++)  // first find out all failed words
            {
                string word = this.m_review_grid.Rows[i].Cells["Word"].Value.ToString();
                string exp = this.m_review_grid.Rows[i].Cells["Exp"].Value.ToString();
                string guid = this.m_review_grid.Rows[i].Cells["guid"].Value.ToString();
                bool check = (bool)this.m_review_grid.Rows[i].Cells["check"].Value;
                string guid2 = ((ExplanationItem)this.m_review_grid.Rows[i].Cells["Explanation"].Value).GetGuid();
                this.m_review_grid.Rows[i].Cells[0].ReadOnly = false;
                this.m_review_grid.Rows[i].Cells[0].Value = false;
                // A failed word is one that was not skipped and whose chosen guid differs from the
                // row guid. It adds to count even when ShowDetail returns null, and only
                // successfully shown ones leave the candidate set.
                if ((!check) && (!guid.Equals(guid2)))
                {
                    count += 1;
                    WordDetail wordDetail = new WordDetail();
                    wordDetail.InitializeParams(caller, this.bLESelector);
                    if (wordDetail.ShowDetail(guid) != null)
                    {
                        this.m_review_grid.Rows[i].Cells[0].Value = true;
                        this.flowPanel.Controls.Add(wordDetail);
                        this.attachedControls.Add(this.m_review_grid.Rows[i], wordDetail);
                        wordDetail.SetReason("[Failed]", Color.Red);

                        // remove this failed word in dictionary, next to process non-failed words
                        selectRows.Remove(this.m_review_grid.Rows[i]);
                    }
                }
            }

            // Fills the remaining slots with the candidate that has the largest TotalReviewTick.
            // Skipped rows are still candidates. Each pass adds one to count even if no panel is
            // added, so the loop always ends after at most max passes.
            while (count < max)
            {
                DataGridViewRow hardOne = null;
                foreach (DataGridViewRow r in selectRows.Keys)
                {
                    if (hardOne == null)
                    {
                        hardOne = r;
                        continue;
                    }

                    if (selectRows[hardOne] < selectRows[r])  // bigger totaltick means more time to see.
                    {
                        hardOne = r;
                    }
                }

                if (hardOne != null)
                {
                    // if spent time is lower than 10 seconds, not so hard to recall.
                    if ((selectRows[hardOne] / 10000000) < 10)
                        break;

                    WordDetail wordDetail = new WordDetail();
                    wordDetail.InitializeParams(caller, this.bLESelector);
                    if (wordDetail.ShowDetail(hardOne.Cells["guid"].Value.ToString()) != null)
                    {
                        hardOne.Cells[0].Value = true;
                        this.flowPanel.Controls.Add(wordDetail);
                        this.attachedControls.Add(hardOne, wordDetail);
                        wordDetail.SetReason("[" + Convert.ToString(selectRows[hardOne] / 10000000) + "s]", Color.Orange);

                        // Removed only when the panel was added, so a word with no detail can be
                        // picked again on a later pass.
                        selectRows.Remove(hardOne);
                    }
                }

                count += 1;
            }
            this.flowPanel.Refresh();
        }

        /// <summary>
        /// Passes the button as sender, so this acts as a user reload: it shows the empty-result
        /// messages and calls GetNewWords with true.
        /// </summary>
        public void ReloadWords()
        {
            this.button_reload_Click(this.button_reload, null);
        }

        /// <summary>
        /// With a handler attached, the grid raises no default error dialog for cell data errors;
        /// the errors are dropped here.
        /// </summary>
        private void m_review_grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion
    }
}
