/*
 * Provides a tutor and student editor with a report viewer: tutors sit in a sorted combo box, the
 * selected tutor's students sit in a sorted list, and a web browser on the right shows a
 * downloaded study status report. SetCaller loads one shared XML document, tutorsDoc, and wraps
 * each tutor element in a TutorItem; every later add, update and delete edits that in-memory
 * document through TutorItem and StudentItem. Each group box switches between a read-only view
 * mode (ShowTutor, ShowStudents) and an edit mode (Add/Update), and Save or Cancel always returns
 * to view mode. While one group is being edited the other group is disabled. SaveTutors writes the
 * document back to the place SetCaller read it from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
	/// <summary>
	///  UserControl for student study status.
	/// </summary>
	public class StudentStatusPanel : UserControl
	{
		/// <summary>
		/// Designer container released in Dispose.
		/// </summary>
		private IContainer components;
		private Panel panel;
		private WebBrowser m_browser;
		private ComboBox comboBox_tutors;
		private LinkLabel linkLabel_tutorAdd;
		private Label label1;
 
		/// <summary>
		/// Empty while adding a tutor, so Save creates a new element; otherwise holds the id of the
		/// tutor being edited. Save also uses it to reselect the tutor afterwards.
		/// </summary>
		string currentTutor = "";
		private TextBox textBox_tutorName;
		private GroupBox groupBox_tutor;
		private TextBox textBox_tutorCode;
		private Label label3;
		private TextBox textBox_tutorEmail;
		private Label label2;
		private LinkLabel linkLabel_tutorUpdate;
		private LinkLabel linkLabel_tutorDelete;
		private LinkLabel linkLabel_tutorCancel;
		private LinkLabel linkLabel_tutorSave;
		private GroupBox groupBox_student;
		private LinkLabel linkLabel_studentCancel;
		private LinkLabel linkLabel_studentSave;
		private LinkLabel linkLabel_studentUpdate;
		private LinkLabel linkLabel_studentDelete;
		private TextBox textBox_studentTelephone;
		private LinkLabel linkLabel_studentAdd;
		private Label label4;
		private TextBox textBox_studentEmail2;
		private Label label5;
		private TextBox textBox_studentName;
		private ComboBox comboBox_course;
		private Label label6;
		private TextBox textBox_studentEmail;
		private Label label7;
		private Label label8;
		/// <summary>
		/// Public list of StudentItem objects for the selected tutor; Sorted is on, so item order
		/// follows display text rather than insertion order.
		/// </summary>
		public ListBox m_studentList;
		/// <summary>
		/// Same rule as currentTutor, for students: empty means Save appends a new student element.
		/// </summary>
		string currentStudent = "";
		private Panel panel_student;
		/// <summary>
		/// Set by SetCaller.
		/// </summary>
		MainForm caller;

		/// <summary>
		/// Disposes designer components when called from Dispose(), then lets the base class
		/// release the child controls.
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
		/// Builds the fixed layout: the tutor group at the top left, the student group below it
		/// with its edit panel at the bottom, and the browser to the right. It also wires every
		/// link, text and selection event to the handlers below. The literal combo items are
		/// replaced at run time by SetCaller.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel = new Panel();
			this.groupBox_student = new GroupBox();
			this.panel_student = new Panel();
			this.textBox_studentName = new TextBox();
			this.label8 = new Label();
			this.label6 = new Label();
			this.textBox_studentEmail = new TextBox();
			this.comboBox_course = new ComboBox();
			this.label7 = new Label();
			this.label5 = new Label();
			this.linkLabel_studentCancel = new LinkLabel();
			this.textBox_studentEmail2 = new TextBox();
			this.linkLabel_studentSave = new LinkLabel();
			this.label4 = new Label();
			this.linkLabel_studentUpdate = new LinkLabel();
			this.linkLabel_studentAdd = new LinkLabel();
			this.linkLabel_studentDelete = new LinkLabel();
			this.textBox_studentTelephone = new TextBox();
			this.m_studentList = new ListBox();
			this.groupBox_tutor = new GroupBox();
			this.linkLabel_tutorCancel = new LinkLabel();
			this.linkLabel_tutorSave = new LinkLabel();
			this.linkLabel_tutorUpdate = new LinkLabel();
			this.linkLabel_tutorDelete = new LinkLabel();
			this.textBox_tutorCode = new TextBox();
			this.linkLabel_tutorAdd = new LinkLabel();
			this.label3 = new Label();
			this.textBox_tutorEmail = new TextBox();
			this.label2 = new Label();
			this.textBox_tutorName = new TextBox();
			this.comboBox_tutors = new ComboBox();
			this.label1 = new Label();
			this.m_browser = new WebBrowser();
			this.panel.SuspendLayout();
			this.groupBox_student.SuspendLayout();
			this.panel_student.SuspendLayout();
			this.groupBox_tutor.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.groupBox_student);
			this.panel.Controls.Add(this.groupBox_tutor);
			this.panel.Controls.Add(this.m_browser);
			this.panel.Dock = DockStyle.Fill;
			this.panel.Location = new Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new Size(612, 390);
			this.panel.TabIndex = 0;
			// 
			// groupBox_student
			// 
			this.groupBox_student.Controls.Add(this.panel_student);
			this.groupBox_student.Controls.Add(this.m_studentList);
			this.groupBox_student.Location = new Point(7, 147);
			this.groupBox_student.Name = "groupBox_student";
			this.groupBox_student.Size = new Size(204, 233);
			this.groupBox_student.TabIndex = 47;
			this.groupBox_student.TabStop = false;
			this.groupBox_student.Text = "Students";
			// 
			// panel_student
			// 
			this.panel_student.Controls.Add(this.textBox_studentName);
			this.panel_student.Controls.Add(this.label8);
			this.panel_student.Controls.Add(this.label6);
			this.panel_student.Controls.Add(this.textBox_studentEmail);
			this.panel_student.Controls.Add(this.comboBox_course);
			this.panel_student.Controls.Add(this.label7);
			this.panel_student.Controls.Add(this.label5);
			this.panel_student.Controls.Add(this.linkLabel_studentCancel);
			this.panel_student.Controls.Add(this.textBox_studentEmail2);
			this.panel_student.Controls.Add(this.linkLabel_studentSave);
			this.panel_student.Controls.Add(this.label4);
			this.panel_student.Controls.Add(this.linkLabel_studentUpdate);
			this.panel_student.Controls.Add(this.linkLabel_studentAdd);
			this.panel_student.Controls.Add(this.linkLabel_studentDelete);
			this.panel_student.Controls.Add(this.textBox_studentTelephone);
			this.panel_student.Location = new Point(2, 90);
			this.panel_student.Name = "panel_student";
			this.panel_student.Size = new Size(200, 138);
			this.panel_student.TabIndex = 48;
			// 
			// textBox_studentName
			// 
			this.textBox_studentName.Location = new Point(80, 29);
			this.textBox_studentName.Name = "textBox_studentName";
			this.textBox_studentName.Size = new Size(115, 20);
			this.textBox_studentName.TabIndex = 47;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(37, 9);
			this.label8.Name = "label8";
			this.label8.Size = new Size(40, 13);
			this.label8.TabIndex = 58;
			this.label8.Text = "Course";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(42, 32);
			this.label6.Name = "label6";
			this.label6.Size = new Size(35, 13);
			this.label6.TabIndex = 43;
			this.label6.Text = "Name";
			// 
			// textBox_studentEmail
			// 
			this.textBox_studentEmail.Location = new Point(80, 52);
			this.textBox_studentEmail.Name = "textBox_studentEmail";
			this.textBox_studentEmail.Size = new Size(115, 20);
			this.textBox_studentEmail.TabIndex = 48;
			this.textBox_studentEmail.TextChanged += new EventHandler(this.textBox_studentEmail_TextChanged);
			// 
			// comboBox_course
			// 
			this.comboBox_course.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_course.FormattingEnabled = true;
			this.comboBox_course.Items.AddRange(new object[] { "Abstract", "Simple", "Detail" });
			this.comboBox_course.Location = new Point(80, 5);
			this.comboBox_course.Name = "comboBox_course";
			this.comboBox_course.Size = new Size(116, 21);
			this.comboBox_course.TabIndex = 45;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(3, 55);
			this.label7.Name = "label7";
			this.label7.Size = new Size(74, 13);
			this.label7.TabIndex = 56;
			this.label7.Text = "Register Email";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(4, 78);
			this.label5.Name = "label5";
			this.label5.Size = new Size(72, 13);
			this.label5.TabIndex = 48;
			this.label5.Text = "Contact Email";
			// 
			// linkLabel_studentCancel
			// 
			this.linkLabel_studentCancel.AccessibleRole = AccessibleRole.None;
			this.linkLabel_studentCancel.AutoSize = true;
			this.linkLabel_studentCancel.Location = new Point(153, 122);
			this.linkLabel_studentCancel.Name = "linkLabel_studentCancel";
			this.linkLabel_studentCancel.Size = new Size(40, 13);
			this.linkLabel_studentCancel.TabIndex = 55;
			this.linkLabel_studentCancel.TabStop = true;
			this.linkLabel_studentCancel.Text = "Cancel";
			this.linkLabel_studentCancel.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_studentCancel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_studentCancel_LinkClicked);
			// 
			// textBox_studentEmail2
			// 
			this.textBox_studentEmail2.Location = new Point(80, 75);
			this.textBox_studentEmail2.Name = "textBox_studentEmail2";
			this.textBox_studentEmail2.Size = new Size(115, 20);
			this.textBox_studentEmail2.TabIndex = 49;
			this.textBox_studentEmail2.TextChanged += new EventHandler(this.textBox_studentEmail2_TextChanged);
			// 
			// linkLabel_studentSave
			// 
			this.linkLabel_studentSave.AccessibleRole = AccessibleRole.None;
			this.linkLabel_studentSave.AutoSize = true;
			this.linkLabel_studentSave.Location = new Point(118, 122);
			this.linkLabel_studentSave.Name = "linkLabel_studentSave";
			this.linkLabel_studentSave.Size = new Size(32, 13);
			this.linkLabel_studentSave.TabIndex = 54;
			this.linkLabel_studentSave.TabStop = true;
			this.linkLabel_studentSave.Text = "Save";
			this.linkLabel_studentSave.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_studentSave.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_studentSave_LinkClicked);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(17, 100);
			this.label4.Name = "label4";
			this.label4.Size = new Size(58, 13);
			this.label4.TabIndex = 50;
			this.label4.Text = "Telephone";
			// 
			// linkLabel_studentUpdate
			// 
			this.linkLabel_studentUpdate.AccessibleRole = AccessibleRole.None;
			this.linkLabel_studentUpdate.AutoSize = true;
			this.linkLabel_studentUpdate.Location = new Point(73, 122);
			this.linkLabel_studentUpdate.Name = "linkLabel_studentUpdate";
			this.linkLabel_studentUpdate.Size = new Size(42, 13);
			this.linkLabel_studentUpdate.TabIndex = 53;
			this.linkLabel_studentUpdate.TabStop = true;
			this.linkLabel_studentUpdate.Text = "Update";
			this.linkLabel_studentUpdate.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_studentUpdate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_studentUpdate_LinkClicked);
			// 
			// linkLabel_studentAdd
			// 
			this.linkLabel_studentAdd.AccessibleRole = AccessibleRole.None;
			this.linkLabel_studentAdd.AutoSize = true;
			this.linkLabel_studentAdd.Location = new Point(3, 122);
			this.linkLabel_studentAdd.Name = "linkLabel_studentAdd";
			this.linkLabel_studentAdd.Size = new Size(26, 13);
			this.linkLabel_studentAdd.TabIndex = 44;
			this.linkLabel_studentAdd.TabStop = true;
			this.linkLabel_studentAdd.Text = "Add";
			this.linkLabel_studentAdd.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_studentAdd.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_studentAdd_LinkClicked);
			// 
			// linkLabel_studentDelete
			// 
			this.linkLabel_studentDelete.AccessibleRole = AccessibleRole.None;
			this.linkLabel_studentDelete.AutoSize = true;
			this.linkLabel_studentDelete.Location = new Point(32, 122);
			this.linkLabel_studentDelete.Name = "linkLabel_studentDelete";
			this.linkLabel_studentDelete.Size = new Size(38, 13);
			this.linkLabel_studentDelete.TabIndex = 52;
			this.linkLabel_studentDelete.TabStop = true;
			this.linkLabel_studentDelete.Text = "Delete";
			this.linkLabel_studentDelete.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_studentDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_studentDelete_LinkClicked);
			// 
			// textBox_studentTelephone
			// 
			this.textBox_studentTelephone.Location = new Point(80, 98);
			this.textBox_studentTelephone.Name = "textBox_studentTelephone";
			this.textBox_studentTelephone.Size = new Size(115, 20);
			this.textBox_studentTelephone.TabIndex = 50;
			// 
			// m_studentList
			// 
			this.m_studentList.FormattingEnabled = true;
			this.m_studentList.HorizontalScrollbar = true;
			this.m_studentList.Location = new Point(10, 16);
			this.m_studentList.Name = "m_studentList";
			this.m_studentList.Size = new Size(188, 69);
			this.m_studentList.Sorted = true;
			this.m_studentList.TabIndex = 59;
			this.m_studentList.SelectedIndexChanged += new EventHandler(this.m_studentList_SelectedIndexChanged);
			this.m_studentList.DoubleClick += new EventHandler(this.m_studentList_DoubleClick);
			// 
			// groupBox_tutor
			// 
			this.groupBox_tutor.Controls.Add(this.linkLabel_tutorCancel);
			this.groupBox_tutor.Controls.Add(this.linkLabel_tutorSave);
			this.groupBox_tutor.Controls.Add(this.linkLabel_tutorUpdate);
			this.groupBox_tutor.Controls.Add(this.linkLabel_tutorDelete);
			this.groupBox_tutor.Controls.Add(this.textBox_tutorCode);
			this.groupBox_tutor.Controls.Add(this.linkLabel_tutorAdd);
			this.groupBox_tutor.Controls.Add(this.label3);
			this.groupBox_tutor.Controls.Add(this.textBox_tutorEmail);
			this.groupBox_tutor.Controls.Add(this.label2);
			this.groupBox_tutor.Controls.Add(this.textBox_tutorName);
			this.groupBox_tutor.Controls.Add(this.comboBox_tutors);
			this.groupBox_tutor.Controls.Add(this.label1);
			this.groupBox_tutor.Location = new Point(7, 2);
			this.groupBox_tutor.Name = "groupBox_tutor";
			this.groupBox_tutor.Size = new Size(204, 139);
			this.groupBox_tutor.TabIndex = 46;
			this.groupBox_tutor.TabStop = false;
			this.groupBox_tutor.Text = "Tutors";
			// 
			// linkLabel_tutorCancel
			// 
			this.linkLabel_tutorCancel.AccessibleRole = AccessibleRole.None;
			this.linkLabel_tutorCancel.AutoSize = true;
			this.linkLabel_tutorCancel.Location = new Point(156, 116);
			this.linkLabel_tutorCancel.Name = "linkLabel_tutorCancel";
			this.linkLabel_tutorCancel.Size = new Size(40, 13);
			this.linkLabel_tutorCancel.TabIndex = 55;
			this.linkLabel_tutorCancel.TabStop = true;
			this.linkLabel_tutorCancel.Text = "Cancel";
			this.linkLabel_tutorCancel.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_tutorCancel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_tutorCancel_LinkClicked);
			// 
			// linkLabel_tutorSave
			// 
			this.linkLabel_tutorSave.AccessibleRole = AccessibleRole.None;
			this.linkLabel_tutorSave.AutoSize = true;
			this.linkLabel_tutorSave.Location = new Point(121, 116);
			this.linkLabel_tutorSave.Name = "linkLabel_tutorSave";
			this.linkLabel_tutorSave.Size = new Size(32, 13);
			this.linkLabel_tutorSave.TabIndex = 54;
			this.linkLabel_tutorSave.TabStop = true;
			this.linkLabel_tutorSave.Text = "Save";
			this.linkLabel_tutorSave.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_tutorSave.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_tutorSave_LinkClicked);
			// 
			// linkLabel_tutorUpdate
			// 
			this.linkLabel_tutorUpdate.AccessibleRole = AccessibleRole.None;
			this.linkLabel_tutorUpdate.AutoSize = true;
			this.linkLabel_tutorUpdate.Location = new Point(76, 116);
			this.linkLabel_tutorUpdate.Name = "linkLabel_tutorUpdate";
			this.linkLabel_tutorUpdate.Size = new Size(42, 13);
			this.linkLabel_tutorUpdate.TabIndex = 53;
			this.linkLabel_tutorUpdate.TabStop = true;
			this.linkLabel_tutorUpdate.Text = "Update";
			this.linkLabel_tutorUpdate.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_tutorUpdate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_tutorUpdate_LinkClicked);
			// 
			// linkLabel_tutorDelete
			// 
			this.linkLabel_tutorDelete.AccessibleRole = AccessibleRole.None;
			this.linkLabel_tutorDelete.AutoSize = true;
			this.linkLabel_tutorDelete.Location = new Point(35, 116);
			this.linkLabel_tutorDelete.Name = "linkLabel_tutorDelete";
			this.linkLabel_tutorDelete.Size = new Size(38, 13);
			this.linkLabel_tutorDelete.TabIndex = 52;
			this.linkLabel_tutorDelete.TabStop = true;
			this.linkLabel_tutorDelete.Text = "Delete";
			this.linkLabel_tutorDelete.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_tutorDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_tutorDelete_LinkClicked);
			// 
			// textBox_tutorCode
			// 
			this.textBox_tutorCode.Location = new Point(83, 91);
			this.textBox_tutorCode.Name = "textBox_tutorCode";
			this.textBox_tutorCode.Size = new Size(115, 20);
			this.textBox_tutorCode.TabIndex = 51;
			// 
			// linkLabel_tutorAdd
			// 
			this.linkLabel_tutorAdd.AccessibleRole = AccessibleRole.None;
			this.linkLabel_tutorAdd.AutoSize = true;
			this.linkLabel_tutorAdd.Location = new Point(6, 116);
			this.linkLabel_tutorAdd.Name = "linkLabel_tutorAdd";
			this.linkLabel_tutorAdd.Size = new Size(26, 13);
			this.linkLabel_tutorAdd.TabIndex = 44;
			this.linkLabel_tutorAdd.TabStop = true;
			this.linkLabel_tutorAdd.Text = "Add";
			this.linkLabel_tutorAdd.TextAlign = ContentAlignment.TopCenter;
			this.linkLabel_tutorAdd.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_tutorAdd_LinkClicked);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(20, 94);
			this.label3.Name = "label3";
			this.label3.Size = new Size(60, 13);
			this.label3.TabIndex = 50;
			this.label3.Text = "Tutor Code";
			// 
			// textBox_tutorEmail
			// 
			this.textBox_tutorEmail.Location = new Point(83, 68);
			this.textBox_tutorEmail.Name = "textBox_tutorEmail";
			this.textBox_tutorEmail.Size = new Size(115, 20);
			this.textBox_tutorEmail.TabIndex = 49;
			this.textBox_tutorEmail.TextChanged += new EventHandler(this.textBox_tutorEmail_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(45, 71);
			this.label2.Name = "label2";
			this.label2.Size = new Size(32, 13);
			this.label2.TabIndex = 48;
			this.label2.Text = "Email";
			// 
			// textBox_tutorName
			// 
			this.textBox_tutorName.Location = new Point(83, 44);
			this.textBox_tutorName.Name = "textBox_tutorName";
			this.textBox_tutorName.Size = new Size(115, 20);
			this.textBox_tutorName.TabIndex = 47;
			// 
			// comboBox_tutors
			// 
			this.comboBox_tutors.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_tutors.FormattingEnabled = true;
			this.comboBox_tutors.Items.AddRange(new object[] { "Abstract", "Simple", "Detail" });
			this.comboBox_tutors.Location = new Point(5, 17);
			this.comboBox_tutors.Name = "comboBox_tutors";
			this.comboBox_tutors.Size = new Size(194, 21);
			this.comboBox_tutors.TabIndex = 45;
			this.comboBox_tutors.SelectedIndexChanged += new EventHandler(this.comboBox_tutors_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(45, 47);
			this.label1.Name = "label1";
			this.label1.Size = new Size(35, 13);
			this.label1.TabIndex = 43;
			this.label1.Text = "Name";
			// 
			// m_browser
			// 
			this.m_browser.Location = new Point(221, 3);
			this.m_browser.MinimumSize = new Size(20, 20);
			this.m_browser.Name = "m_browser";
			this.m_browser.Size = new Size(355, 315);
			this.m_browser.TabIndex = 42;
			this.m_browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.m_browser_DocumentCompleted);
			// 
			// StudentStatusPanel
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.panel);
			this.Name = "StudentStatusPanel";
			this.Size = new Size(612, 390);
			this.Load += new EventHandler(this.StudentStatusPanel_Load);
			this.Resize += new EventHandler(this.StudentStatusPanel_Resize);
			this.panel.ResumeLayout(false);
			this.groupBox_student.ResumeLayout(false);
			this.panel_student.ResumeLayout(false);
			this.panel_student.PerformLayout();
			this.groupBox_tutor.ResumeLayout(false);
			this.groupBox_tutor.PerformLayout();
			this.ResumeLayout(false);
		}

		public StudentStatusPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sorting is switched on only here, so tutors added later are placed in alphabetical
		/// order; ShowTutor then shows the first or current tutor.
		/// </summary>
		private void StudentStatusPanel_Load(object sender, EventArgs e)
		{
			comboBox_tutors.Sorted = true;
			ShowTutor();
		}

		/// <summary>
		/// Keeps the browser filling the right side and stretches the student group to the bottom,
		/// keeping the edit panel pinned under the list. Example with Height 390: the group is
		/// 390-147-7=236 high, the panel moves to Y 236-138-3=95, and the list becomes
		/// 236-138-18=80 high.
		/// </summary>
		private void StudentStatusPanel_Resize(object sender, EventArgs e)
		{
			m_browser.Size = new Size(Width - m_browser.Location.X, Height);
			groupBox_student.Size = new Size(groupBox_student.Size.Width, Height - groupBox_student.Location.Y - 7);
			panel_student.Location = new Point(panel_student.Location.X, groupBox_student.Size.Height - panel_student.Size.Height - 3);
			m_studentList.Size = new Size(m_studentList.Size.Width, groupBox_student.Size.Height - panel_student.Size.Height - 18);
		}

		/// <summary>
		/// Entry point for the host form, and it must run before any save, because tutorsDoc is
		/// created here. It fills the course choices from four course codes, reads the "myschool"
		/// XML from the work path with a root-only tutors document as the last argument, and adds
		/// one TutorItem per /tutors/tutor element. It then lays out the controls once.
		/// </summary>
		public void SetCaller(MainForm _caller)
		{
			caller = _caller;

			m_browser.DocumentText = "";
			comboBox_course.Items.Clear();
			comboBox_course.Items.Add(BackEndUtilities.GetCourseNameByCode("exbs"));
			comboBox_course.Items.Add(BackEndUtilities.GetCourseNameByCode("exbi"));
			comboBox_course.Items.Add(BackEndUtilities.GetCourseNameByCode("exbt"));
			comboBox_course.Items.Add(BackEndUtilities.GetCourseNameByCode("exbg"));

			tutorsDoc = new System.Xml.XmlDocument();
			Utilities.ReadFromXML(tutorsDoc, Utilities.defaultWorkPath, "myschool", "<tutors />");
			System.Xml.XmlNodeList nl = tutorsDoc.DocumentElement.SelectNodes("/tutors/tutor");
			comboBox_tutors.Items.Clear();
			for (int i = 0; i < nl.Count; i++)
			{
				comboBox_tutors.Items.Add(new TutorItem((System.Xml.XmlElement)nl[i]));
			}

			// Null arguments are fine because the resize handler ignores them.
			StudentStatusPanel_Resize(null, null);
		}

		/// <summary>
		/// Shows the selected tutor read-only and reloads that tutor's students. Setting
		/// SelectedIndex to 0 when nothing is selected raises SelectedIndexChanged, which re-enters
		/// this method with a valid index. With no tutors at all, the fields are cleared, the
		/// student group is disabled and the panel goes straight into add mode.
		/// </summary>
		private void ShowTutor()
		{
			textBox_tutorName.ReadOnly = true;
			textBox_tutorEmail.ReadOnly = true;
			textBox_tutorCode.ReadOnly = true;

			if (comboBox_tutors.Items.Count == 0)
			{
				m_browser.DocumentText = "";
				textBox_tutorName.Text = "";
				textBox_tutorEmail.Text = "";
				textBox_tutorCode.Text = "";
				groupBox_student.Enabled = false;
			}
			else
			{
				if (comboBox_tutors.SelectedIndex < 0)
				{
					comboBox_tutors.SelectedIndex = 0;
				}
				m_browser.DocumentText = "";
				textBox_tutorName.Text = ((TutorItem)comboBox_tutors.Items[comboBox_tutors.SelectedIndex]).name;
				textBox_tutorEmail.Text = ((TutorItem)comboBox_tutors.Items[comboBox_tutors.SelectedIndex]).email;
				textBox_tutorCode.Text = ((TutorItem)comboBox_tutors.Items[comboBox_tutors.SelectedIndex]).code;
				groupBox_student.Enabled = true;
			}
			// Passes -1 when there are no tutors, which leaves the student list empty.
			RefreshStudentsByTutor(comboBox_tutors.SelectedIndex);
			ShowStudents();
			linkLabel_tutorAdd.Enabled = true;
			linkLabel_tutorDelete.Enabled = true;
			linkLabel_tutorUpdate.Enabled = true;
			linkLabel_tutorSave.Enabled = false;
			linkLabel_tutorCancel.Enabled = false;

			if (comboBox_tutors.Items.Count == 0)
			{
				linkLabel_tutorAdd_LinkClicked(null, null);
			}
		}

		/// <summary>
		/// The argument is an index into comboBox_tutors, not into the student list; a negative
		/// index only clears the list.
		/// </summary>
		private void RefreshStudentsByTutor(int studentsIndex)
		{
			m_studentList.Items.Clear();
			if (studentsIndex < 0)
			{
				return;
			}
			System.Xml.XmlNodeList nl = ((TutorItem)comboBox_tutors.Items[studentsIndex]).GetStudents();
			for (int i = 0; i < nl.Count; i++)
			{
				m_studentList.Items.Add(new StudentItem((System.Xml.XmlElement)nl[i]));
			}
		}


		/// <summary>
		/// Leaves edit mode for tutors, restoring the colour an invalid email left behind. Clearing
		/// the fields first is harmless because ShowTutor refills them from the selected tutor.
		/// </summary>
		private void linkLabel_tutorCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			textBox_tutorName.ReadOnly = true;
			textBox_tutorEmail.ReadOnly = true;
			textBox_tutorCode.ReadOnly = true;
			textBox_tutorEmail.BackColor = textBox_tutorName.BackColor;

			m_browser.DocumentText = "";
			textBox_tutorName.Text = "";
			textBox_tutorEmail.Text = "";
			textBox_tutorCode.Text = "";

			groupBox_student.Enabled = true;
			comboBox_tutors.Enabled = true;
			linkLabel_tutorAdd.Enabled = true;
			linkLabel_tutorDelete.Enabled = true;
			linkLabel_tutorUpdate.Enabled = true;
			linkLabel_tutorSave.Enabled = false;
			linkLabel_tutorCancel.Enabled = false;

			ShowTutor();
		}

		/// <summary>
		/// The email is required and must pass the EMAIL check; on failure the box turns orange and
		/// the tutor stays in edit mode. A new tutor gets a fresh GUID in "b" format (with braces)
		/// as its id and is appended to the document root. An edited tutor is written back through
		/// UpdateTutor.
		/// </summary>
		private void linkLabel_tutorSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (string.IsNullOrEmpty(textBox_tutorEmail.Text.Trim()) || !ValidateString.IsOK(textBox_tutorEmail.Text, ValidateString.EMAIL))
			{
				textBox_tutorEmail.BackColor = System.Drawing.Color.Orange;
				return;
			}

			if (string.IsNullOrEmpty(currentTutor))
			{
				currentTutor = System.Guid.NewGuid().ToString("b");
				System.Xml.XmlElement note = tutorsDoc.CreateElement("tutor");
				tutorsDoc.DocumentElement.AppendChild(note);
				note.SetAttribute("id", currentTutor);
				note.SetAttribute("name", textBox_tutorName.Text.Trim());
				note.SetAttribute("email", textBox_tutorEmail.Text.Trim());
				note.SetAttribute("code", textBox_tutorCode.Text.Trim());
				comboBox_tutors.Items.Add(new TutorItem(note));
			}
			else
			{
				((TutorItem)comboBox_tutors.SelectedItem).name = textBox_tutorName.Text.Trim();
				((TutorItem)comboBox_tutors.SelectedItem).email = textBox_tutorEmail.Text.Trim();
				((TutorItem)comboBox_tutors.SelectedItem).code = textBox_tutorCode.Text.Trim();
				((TutorItem)comboBox_tutors.SelectedItem).UpdateTutor();
				// Removing and re-adding the edited item lets the sorted combo box place it by its
				// possibly changed text.
				TutorItem myNote = (TutorItem)comboBox_tutors.SelectedItem;
				comboBox_tutors.Items.RemoveAt(comboBox_tutors.SelectedIndex);
				comboBox_tutors.Items.Add(myNote);
			}

			// Finds the saved tutor by id because sorting may have moved it. Setting SelectedIndex
			// raises SelectedIndexChanged and so ShowTutor.
			for (int i = 0; i < comboBox_tutors.Items.Count; i++)
			{
				if (currentTutor.Equals(((TutorItem)comboBox_tutors.Items[i]).id))
				{
					comboBox_tutors.SelectedIndex = i;
					comboBox_tutors.Refresh();
					break;
				}
			}

			linkLabel_tutorCancel_LinkClicked(null, null);
		}

		/// <summary>
		/// Makes the selected tutor's fields editable and records its id so Save updates that tutor
		/// instead of adding one. The combo box, the student group and the other links are locked
		/// until Save or Cancel.
		/// </summary>
		private void linkLabel_tutorUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (comboBox_tutors.SelectedIndex < 0)
			{
				return;
			}
			currentTutor = ((TutorItem)comboBox_tutors.SelectedItem).id;

			textBox_tutorName.ReadOnly = false;
			textBox_tutorEmail.ReadOnly = false;
			textBox_tutorCode.ReadOnly = false;
			textBox_tutorEmail.BackColor = textBox_tutorName.BackColor;

			m_browser.DocumentText = "";

			groupBox_student.Enabled = false;
			comboBox_tutors.Enabled = false;
			linkLabel_tutorAdd.Enabled = false;
			linkLabel_tutorDelete.Enabled = false;
			linkLabel_tutorUpdate.Enabled = false;
			linkLabel_tutorSave.Enabled = true;
			linkLabel_tutorCancel.Enabled = true;
			textBox_tutorName.Focus();
		}

		/// <summary>
		/// Deletes only after the shared input box returns "ok" as its first element. The prompt
		/// says the tutor's students go too; the node removal itself is done by
		/// TutorItem.DeleteNode. Afterwards the cancel path's ShowTutor falls back to the first
		/// remaining tutor.
		/// </summary>
		private void linkLabel_tutorDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (comboBox_tutors.SelectedIndex < 0)
			{
				return;
			}
			string str1 = "Do you want to delete this tutor and all his or her students?";
			String[] strReturn = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "My Students", str1, "ask", 0, 0);
			if (strReturn[0].Equals("ok"))
			{
				((TutorItem)comboBox_tutors.SelectedItem).DeleteNode();
				comboBox_tutors.Items.RemoveAt(comboBox_tutors.SelectedIndex);
				comboBox_tutors.Refresh();

				linkLabel_tutorCancel_LinkClicked(null, null);
			}
		}

		/// <summary>
		/// An empty currentTutor is what makes Save take the create branch. ShowTutor also calls
		/// this handler with nulls when the tutor list is empty.
		/// </summary>
		private void linkLabel_tutorAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			currentTutor = "";

			textBox_tutorName.ReadOnly = false;
			textBox_tutorEmail.ReadOnly = false;
			textBox_tutorCode.ReadOnly = false;
			
			m_browser.DocumentText = "";
			textBox_tutorName.Text = "";
			textBox_tutorEmail.Text = "";
			textBox_tutorCode.Text = "";

			groupBox_student.Enabled = false;
			comboBox_tutors.Enabled = false;
			linkLabel_tutorAdd.Enabled = false;
			linkLabel_tutorDelete.Enabled = false;
			linkLabel_tutorUpdate.Enabled = false;
			linkLabel_tutorSave.Enabled = true;
			linkLabel_tutorCancel.Enabled = true;
			textBox_tutorName.Focus();
		}

		/// <summary>
		/// Any edit clears the orange invalid marker by copying the name box's colour.
		/// </summary>
		private void textBox_tutorEmail_TextChanged(object sender, EventArgs e)
		{
			textBox_tutorEmail.BackColor = textBox_tutorName.BackColor;
		}

		private void comboBox_tutors_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowTutor();
		}

		/// <summary>
		/// Mirrors ShowTutor for the student fields: everything read-only, and the first student is
		/// chosen when none is selected. The stored course code is shown through its course name.
		/// When the list is empty the course combo falls back to its first entry.
		/// </summary>
		private void ShowStudents()
		{
			comboBox_course.Enabled = false;
			textBox_studentName.ReadOnly = true;
			textBox_studentEmail.ReadOnly = true;
			textBox_studentEmail2.ReadOnly = true;
			textBox_studentTelephone.ReadOnly = true;
			if (comboBox_tutors.Items.Count == 0 || m_studentList.Items.Count == 0)
			{
				m_browser.DocumentText = "";
				textBox_studentName.Text = "";
				textBox_studentEmail.Text = "";
				textBox_studentEmail2.Text = "";
				comboBox_course.SelectedIndex = 0;
				textBox_studentTelephone.Text = "";
				if (comboBox_tutors.Items.Count == 0)
				{
					groupBox_student.Enabled = false;
				}
			}
			else
			{
				if (m_studentList.SelectedIndex < 0)
				{
					m_studentList.SelectedIndex = 0;
				}
				m_browser.DocumentText = "";
				textBox_studentName.Text = ((StudentItem)m_studentList.Items[m_studentList.SelectedIndex]).name;
				textBox_studentEmail.Text = ((StudentItem)m_studentList.Items[m_studentList.SelectedIndex]).email;
				textBox_studentEmail2.Text = ((StudentItem)m_studentList.Items[m_studentList.SelectedIndex]).email2;
				textBox_studentTelephone.Text = ((StudentItem)m_studentList.Items[m_studentList.SelectedIndex]).telephone;
				comboBox_course.Text = BackEndUtilities.GetCourseNameByCode(((StudentItem)m_studentList.Items[m_studentList.SelectedIndex]).course);
				groupBox_student.Enabled = true;
			}
			linkLabel_studentAdd.Enabled = true;
			linkLabel_studentDelete.Enabled = true;
			linkLabel_studentUpdate.Enabled = true;
			linkLabel_studentSave.Enabled = false;
			linkLabel_studentCancel.Enabled = false;
		}

		/// <summary>
		/// Single shared document: TutorItem and StudentItem objects wrap elements of it, so their
		/// edits change it in place.
		/// </summary>
		System.Xml.XmlDocument tutorsDoc;
		/// <summary>
		/// Writes the whole document to the same work path and name that SetCaller read.
		/// </summary>
		public void SaveTutors()
		{
			Utilities.SaveXML(tutorsDoc, Utilities.defaultWorkPath, "myschool");
		}

		/// <summary>
		/// Enters add mode for a student under the selected tutor. Both email boxes are reset to
		/// white, and the tutor group is locked so the target tutor cannot change before Save.
		/// </summary>
		private void linkLabel_studentAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			currentStudent = "";

			comboBox_course.Enabled = true;
			textBox_studentName.ReadOnly = false;
			textBox_studentEmail.ReadOnly = false;
			textBox_studentEmail2.ReadOnly = false;
			textBox_studentTelephone.ReadOnly = false;
			textBox_studentEmail.BackColor = System.Drawing.Color.White;
			textBox_studentEmail2.BackColor = System.Drawing.Color.White;

			m_browser.DocumentText = "";
			textBox_studentName.Text = "";
			textBox_studentEmail.Text = "";
			textBox_studentEmail2.Text = "";
			textBox_studentTelephone.Text = "";
			comboBox_course.SelectedIndex = 0;

			groupBox_tutor.Enabled = false;
			m_studentList.Enabled = false;
			linkLabel_studentAdd.Enabled = false;
			linkLabel_studentDelete.Enabled = false;
			linkLabel_studentUpdate.Enabled = false;
			linkLabel_studentSave.Enabled = true;
			linkLabel_studentCancel.Enabled = true;
			textBox_studentName.Focus();
		}

		/// <summary>
		/// Shows an info message when there is nothing to delete. With no selection, the first
		/// student is the one offered for deletion.
		/// </summary>
		private void linkLabel_studentDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (m_studentList.Items.Count == 0)
			{
				Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "My Students",
					"You should have at least one student to delete.", "info");
				return;
			}
			if (m_studentList.SelectedIndex < 0)
			{
				m_studentList.SelectedIndex = 0;
			}

			string str1 = "Do you want to delete data of this student?";
			String[] strReturn = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "My Students", str1, "ask", 0, 0);
			if (strReturn[0].Equals("ok"))
			{
				((StudentItem)m_studentList.SelectedItem).DeleteNode();
				m_studentList.Items.RemoveAt(m_studentList.SelectedIndex);
				m_studentList.Refresh();

				linkLabel_studentCancel_LinkClicked(null, null);
			}
		}

		/// <summary>
		/// Picks the first student when none is selected, then records its id so Save updates that
		/// student instead of adding one.
		/// </summary>
		private void linkLabel_studentUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (m_studentList.Items.Count == 0)
			{
				Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "My Students", 
					"You should have at least one student to update.", "info");
				return;
			}
			if (m_studentList.SelectedIndex < 0)
			{
				m_studentList.SelectedIndex = 0;
			}

			currentStudent = ((StudentItem)m_studentList.SelectedItem).id;

			comboBox_course.Enabled = true;
			textBox_studentName.ReadOnly = false;
			textBox_studentEmail.ReadOnly = false;
			textBox_studentEmail2.ReadOnly = false;
			textBox_studentTelephone.ReadOnly = false;
			textBox_studentEmail.BackColor = textBox_studentName.BackColor;
			textBox_studentEmail2.BackColor = textBox_studentName.BackColor;

			m_browser.DocumentText = "";

			groupBox_tutor.Enabled = false;
			m_studentList.Enabled = false;
			linkLabel_studentAdd.Enabled = false;
			linkLabel_studentDelete.Enabled = false;
			linkLabel_studentUpdate.Enabled = false;
			linkLabel_studentSave.Enabled = true;
			linkLabel_studentCancel.Enabled = true;
			textBox_studentName.Focus();
		}

		/// <summary>
		/// The register email is required and must be valid; the contact email is optional but,
		/// when filled in, must be valid too. Both are checked before returning, so both boxes can
		/// turn orange at once. The course is stored as a code converted from the chosen name.
		/// </summary>
		private void linkLabel_studentSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			bool bError = false;
			if (string.IsNullOrEmpty(textBox_studentEmail.Text.Trim()) || !ValidateString.IsOK(textBox_studentEmail.Text, ValidateString.EMAIL))
			{
				textBox_studentEmail.BackColor = System.Drawing.Color.Orange;
				bError = true;
			}
			if (!string.IsNullOrEmpty(textBox_studentEmail2.Text.Trim()) && !ValidateString.IsOK(textBox_studentEmail2.Text, ValidateString.EMAIL))
			{
				textBox_studentEmail2.BackColor = System.Drawing.Color.Orange;
				bError = true;
			}
			if (bError)
			{
				return;
			}

			if (string.IsNullOrEmpty(currentStudent))
			{
				currentStudent = System.Guid.NewGuid().ToString("b");
				System.Xml.XmlElement note = tutorsDoc.CreateElement("student");
				((TutorItem)comboBox_tutors.SelectedItem).AppendStudent(note);
				note.SetAttribute("id", currentStudent);
				note.SetAttribute("name", textBox_studentName.Text.Trim());
				note.SetAttribute("email", textBox_studentEmail.Text.Trim());
				note.SetAttribute("email2", textBox_studentEmail2.Text.Trim());
				note.SetAttribute("telephone", textBox_studentTelephone.Text.Trim());
				note.SetAttribute("course", BackEndUtilities.GetCourseCodeByName(comboBox_course.SelectedItem.ToString()));
				m_studentList.Items.Add(new StudentItem(note));
			}
			else
			{
				((StudentItem)m_studentList.SelectedItem).name = textBox_studentName.Text.Trim();
				((StudentItem)m_studentList.SelectedItem).email = textBox_studentEmail.Text.Trim();
				((StudentItem)m_studentList.SelectedItem).email2 = textBox_studentEmail2.Text.Trim();
				((StudentItem)m_studentList.SelectedItem).course = BackEndUtilities.GetCourseCodeByName(comboBox_course.SelectedItem.ToString());
				((StudentItem)m_studentList.SelectedItem).telephone = textBox_studentTelephone.Text.Trim();
				((StudentItem)m_studentList.SelectedItem).UpdateTutor();
				// Re-adding puts the edited student at its sorted position; the loop below then
				// reselects it by id.
				StudentItem myNote = (StudentItem)m_studentList.SelectedItem;
				m_studentList.Items.RemoveAt(m_studentList.SelectedIndex);
				m_studentList.Items.Add(myNote);
			}

			for (int i = 0; i < m_studentList.Items.Count; i++)
			{
				if (currentStudent.Equals(((StudentItem)m_studentList.Items[i]).id))
				{
					m_studentList.SelectedIndex = i;
					m_studentList.Refresh();
					break;
				}
			}

			linkLabel_studentCancel_LinkClicked(null, null);
		}

		/// <summary>
		/// Returns the student group to view mode and re-enables the tutor group. A SelectedIndex
		/// of -1 clears the course box before ShowStudents refills it from the selected student.
		/// </summary>
		private void linkLabel_studentCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			textBox_studentName.ReadOnly = true;
			textBox_studentEmail.ReadOnly = true;
			textBox_studentEmail2.ReadOnly = true;
			textBox_studentTelephone.ReadOnly = true;
			comboBox_course.Enabled = false;
			textBox_studentEmail.BackColor = textBox_studentName.BackColor;
			textBox_studentEmail2.BackColor = textBox_studentName.BackColor;

			m_browser.DocumentText = "";
			textBox_studentName.Text = "";
			textBox_studentEmail.Text = "";
			textBox_studentEmail2.Text = "";
			textBox_studentTelephone.Text = "";
			comboBox_course.SelectedIndex = -1;

			groupBox_tutor.Enabled = true;
			m_studentList.Enabled = true;
			linkLabel_studentAdd.Enabled = true;
			linkLabel_studentDelete.Enabled = true;
			linkLabel_studentUpdate.Enabled = true;
			linkLabel_studentSave.Enabled = false;
			linkLabel_studentCancel.Enabled = false;

			ShowStudents();
		}

		private void m_studentList_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowStudents();
		}

		/// <summary>
		/// Loads a student's report. The file name comes from the tutor email and the register
		/// email, and the URL nests it under the course code and its first character. For example,
		/// code "exbs" and file name "abc1" give defaultUrl/userdata/exbs/a/abc1.htm. Both groups
		/// are disabled and a wait cursor is shown while the download runs.
		/// </summary>
		private void m_studentList_DoubleClick(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			groupBox_student.Enabled = false;
			groupBox_tutor.Enabled = false;
			string str = textBox_studentEmail.Text.Trim();
			string name = InternetOps.GetStudyStatusFileName(textBox_tutorEmail.Text.Trim(), str);
			string course = BackEndUtilities.GetCourseCodeByName(comboBox_course.SelectedItem.ToString());
			string url = Utilities.defaultUrl + "/userdata/" + course + "/" + name.Substring(0, 1) + "/" + name + ".htm";
			if (string.IsNullOrEmpty(url))
			{
				return;
			}

			// A non-empty return message means the download failed. On success the browser opens
			// the local copy in the work folder.
			string message = Utilities.DownloadByURL(Utilities.defaultWorkPath + "\\downloadFile.htm", url);
			if (message.Length > 0)
			{
				Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "My Students",
					"Cannot find the study status report of specified student. \r\n\r\nPlease check both tutor and student emails are matched and the report has been submitted by student.",
					"info");
				m_browser.DocumentText = "";
			}
			else
			{
				m_browser.Url = new Uri(Utilities.defaultWorkPath + "\\downloadFile.htm");
			}
			groupBox_student.Enabled = true;
			groupBox_tutor.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clears the orange invalid marker on the register email once the user types.
		/// </summary>
		private void textBox_studentEmail_TextChanged(object sender, EventArgs e)
		{
			textBox_studentEmail.BackColor = textBox_studentName.BackColor;
		}

		/// <summary>
		/// Same reset for the contact email box.
		/// </summary>
		private void textBox_studentEmail2_TextChanged(object sender, EventArgs e)
		{
			textBox_studentEmail2.BackColor = textBox_studentName.BackColor;
		}

		private void m_browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{

		}



	}


}
