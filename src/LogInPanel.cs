/*
 * Login panel that lists the distinct user ids from caller.gVars.userList, picks the stored or
 * fallback account, and shows its course and whether a password is needed. On Login it checks the
 * password and marks that account as selected. Load calls SetUserId, which sets the combo text;
 * the change handler then calls GetNewSelectedNode, SetCourse and SetBySelectedNode, all sharing
 * selectedNode, defaultUser and defaultCourse. Login writes the selected flags and the last open
 * date into the XML user nodes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    public class LoginPanel : UserControl
    {
        private MainForm caller;
        /// <summary>
        /// The user node the panel currently shows; Login reads its password and dates, so it must
        /// be set before Login runs.
        /// </summary>
        private XmlNode selectedNode;

        /// <summary>
        /// User id and course name of the account shown; defaultCourse decides which of a user's
        /// nodes Login selects.
        /// </summary>
        private string defaultUser = "";
        private string defaultCourse = "";

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox m_changeCourse;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox m_userId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_password;
        private System.Windows.Forms.Label label_passwordTip;
        private System.Windows.Forms.Label label_courseName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_changeCourse = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_userId = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_password = new System.Windows.Forms.TextBox();
            this.label_passwordTip = new System.Windows.Forms.Label();
            this.label_courseName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_changeCourse
            // 
            this.m_changeCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_changeCourse.FormattingEnabled = true;
            this.m_changeCourse.Location = new System.Drawing.Point(234, 45);
            this.m_changeCourse.Name = "m_changeCourse";
            this.m_changeCourse.Size = new System.Drawing.Size(49, 21);
            this.m_changeCourse.TabIndex = 37;
            this.m_changeCourse.Visible = false;
            this.m_changeCourse.TextChanged += new System.EventHandler(this.m_changeCourse_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(61, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 36;
            this.label12.Text = "Course";
            // 
            // m_userId
            // 
            this.m_userId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_userId.FormattingEnabled = true;
            this.m_userId.Location = new System.Drawing.Point(104, 45);
            this.m_userId.Name = "m_userId";
            this.m_userId.Size = new System.Drawing.Size(97, 21);
            this.m_userId.TabIndex = 35;
            this.m_userId.TextChanged += new System.EventHandler(this.m_userId_TextChanged);
            // A drop-down list changes its text only by selection, and Mono raises no TextChanged for it.
            this.m_userId.SelectedIndexChanged += new System.EventHandler(this.m_userId_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "Course Account";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Password";
            // 
            // textBox_password
            // 
            this.textBox_password.Location = new System.Drawing.Point(104, 74);
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.PasswordChar = '*';
            this.textBox_password.Size = new System.Drawing.Size(97, 20);
            this.textBox_password.TabIndex = 0;
            this.textBox_password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_password_KeyDown);
            // 
            // label_passwordTip
            // 
            this.label_passwordTip.AutoSize = true;
            this.label_passwordTip.Location = new System.Drawing.Point(50, 107);
            this.label_passwordTip.Name = "label_passwordTip";
            this.label_passwordTip.Size = new System.Drawing.Size(53, 13);
            this.label_passwordTip.TabIndex = 40;
            this.label_passwordTip.Text = "Password";
            // 
            // label_courseName
            // 
            this.label_courseName.AutoSize = true;
            this.label_courseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_courseName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label_courseName.Location = new System.Drawing.Point(102, 19);
            this.label_courseName.Name = "label_courseName";
            this.label_courseName.Size = new System.Drawing.Size(52, 15);
            this.label_courseName.TabIndex = 41;
            this.label_courseName.Text = "Course";
            // 
            // LoginPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_courseName);
            this.Controls.Add(this.label_passwordTip);
            this.Controls.Add(this.textBox_password);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_changeCourse);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.m_userId);
            this.Controls.Add(this.label1);
            this.Name = "LoginPanel";
            this.Size = new System.Drawing.Size(317, 143);
            this.Load += new System.EventHandler(this.LoginPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public LoginPanel(MainForm _caller)
        {
            InitializeComponent();

            this.caller = _caller;
        }

        /// <summary>
        /// Clears the designer text before SetBySelectedNode may write a tip.
        /// </summary>
        private void LoginPanel_Load(object sender, EventArgs e)
        {
            label_passwordTip.Text = "";

            SetUserId();
        }

        // Log in a course
        public bool Login()
        {
            // check if password is right
            string passwordFromAccount = ((XmlElement)selectedNode).GetAttribute("password");
            // An account with no stored password accepts any input. Otherwise the trimmed text
            // must match exactly, and a mismatch clears the box and keeps the dialog open by
            // returning false.
            if (!String.IsNullOrEmpty(passwordFromAccount) &&
                !passwordFromAccount.Equals(textBox_password.Text.Trim()))
            {
                label_passwordTip.Text = "Password is not right, please try again.";
                label_passwordTip.ForeColor = Color.Red;
                textBox_password.Text = "";
                textBox_password.Focus();

                return false;
            }

            // Marks the nodes matching both the shown id and defaultCourse as selected and all
            // others as unselected; if several match, the last becomes curUsrNode. The old
            // last_open_date is read for workDate below before it is overwritten with the current
            // time.
            for (int i = 0; i < caller.gVars.userList.Count; i++)
            {
                XmlNode n = caller.gVars.userList[i];
                if (m_userId.Text.Equals(((XmlElement)n).GetAttribute("user_id"))
                    && defaultCourse.Equals(caller.gVars.GetCourseNameFromNode(n)))
                {
                    ((XmlElement)n).SetAttribute("selected", "1");
                    caller.gVars.curUsrNode = caller.gVars.userList[i];
                    this.selectedNode = n;
                }
                else
                {
                    ((XmlElement)n).SetAttribute("selected", "0");
                }
            }

            // refresh variables about the selected course
            caller.gVars.RefreshStaticVariables();

            // update workDate
            Utilities.workDate.SetLoginTime(Utilities.GetElementAttribute((XmlElement)selectedNode, "last_open_date", ""));

            // set last open time
            ((XmlElement)selectedNode).SetAttribute("last_open_date", Utilities.workDate.NowF(caller).ToString("yyyy-MM-dd HH:mm:ss"));

            // set Utilities logined variable
            Utilities.inLogin = true;

            return true;
        }

        // Load ids from the XML file
        // Load courses of the selected id
        private void SetUserId()
        {
            m_userId.Items.Clear();

            int i, j;

            int lCount = caller.gVars.userList.Count;
            string uId = "";

            XmlNode n = null;
            for (i = 0; i < lCount; i++)
            {
                n = caller.gVars.userList[i];

                uId = ((XmlElement)n).GetAttribute("user_id");

                // Lists each user id once: the inner loop reaches the item count only when the id
                // is not already present.
                for (j = 0; j < m_userId.Items.Count; j++)
                {
                    if (uId != null && uId.Equals(m_userId.Items[j]))
                        break;
                }

                if (j == m_userId.Items.Count)
                    m_userId.Items.Add(uId);

                // If several nodes carry selected="1", the last one wins.
                if ("1".Equals(((XmlElement)n).GetAttribute("selected")))
                {
                    selectedNode = n;
                    defaultUser = uId;
                    defaultCourse = caller.gVars.GetCourseNameFromNode(n);
                }
            }

            // if not set default, then set the first account default
            if(defaultUser.Length == 0 && n != null)
            {
                ((XmlElement)n).SetAttribute("selected", "1");

                // With no stored selection, n and uId still hold the last node visited, so that
                // node becomes the default and is marked selected. An empty user list leaves
                // selectedNode null.
                selectedNode = n;
                defaultUser = uId;
                defaultCourse = caller.gVars.GetCourseNameFromNode(n);
            }

            // With a DropDownList this assignment can raise m_userId_TextChanged, which picks
            // selectedNode again by user id and defaultCourse, so the stored course stays.
            m_userId.Text = defaultUser;

            // Runs even if the text assignment above already triggered SetCourse, so the course
            // label is set at least once.
            SetCourse();
        }

        private void SetCourse()
        {
            if (selectedNode == null)
                return;

            label_courseName.Text = defaultCourse;

            // set controls relatted to a course
            SetBySelectedNode();
        }

        private void SetBySelectedNode()
        {
            if (selectedNode == null)
                return;

            // A missing or empty password attribute disables the box, matching Login, which then
            // accepts any input.
            if (string.IsNullOrEmpty(Utilities.GetElementAttribute(
                (XmlElement)selectedNode, "password", "")))
            {
                textBox_password.Enabled = false;
                label_passwordTip.Text = "You haven't set password for this course.";
            }
            else
            {
                label_passwordTip.Text = "";
                textBox_password.Enabled = true;
                textBox_password.Focus();
            }
        }

        /// <summary>
        /// Runs on both TextChanged and SelectedIndexChanged. The second run finds Text equal to
        /// defaultUser and matches the same id and course, so repeating gives the same node.
        /// </summary>
        private void m_userId_TextChanged(object sender, EventArgs e)
        {
            if (m_userId.Text.Trim().Length > 0)
            {
                // Keeping the shown id keeps its course; switching to another id takes the course
                // of that id's last node in the list.
                GetNewSelectedNode(m_userId.Text.Equals(defaultUser));

                SetCourse();
            }
        }

        private void m_changeCourse_TextChanged(object sender, EventArgs e)
        {
        }

        // if user id or course id is changed
        // reget selectedNode from login module
        private void GetNewSelectedNode(bool includeCourse)
        {
            if (includeCourse)
            {
                for (int i = 0; i < caller.gVars.userList.Count; i++)
                {
                    XmlNode n = caller.gVars.userList[i];
                    if (m_userId.Text.Equals(((XmlElement)n).GetAttribute("user_id"))
                        && defaultCourse.Equals(caller.gVars.GetCourseNameFromNode(n)))
                    {
                        selectedNode = n;

                        defaultUser = m_userId.Text;
                    }
                }
            }
            else
            {
                // An id with nodes for two courses ends on the later node in the list, and that
                // node's course becomes defaultCourse.
                for (int i = 0; i < caller.gVars.userList.Count; i++)
                {
                    XmlNode n = caller.gVars.userList[i];
                    if (m_userId.Text.Equals(((XmlElement)n).GetAttribute("user_id")))
                    {
                        selectedNode = n;

                        defaultUser = m_userId.Text;
                        defaultCourse = caller.gVars.GetCourseNameFromNode(n);
                    }
                }
            }
        }

        private void textBox_password_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter submits through the parent dialog, which must be a DlgLogin.
            if (e.KeyCode == Keys.Return)
            {
                ((DlgLogin)this.ParentForm).Login();
            }
        }
    }
}
