/*
 * Binds speech and pronunciation settings to the current user's XML element, reached through the
 * caller's gVars. On Load, the speaker and rate combos are filled from the "option" children of
 * the user's "speeker" and "speach_rate" nodes, and only then are those nodes remembered. Once the
 * nodes are set, later selection changes are written back through SetNodeByCombo. The Refresh link
 * replaces the speaker list with the installed SAPI voices. The three radio buttons store 0, 1 or
 * 2 in the user element's pronounce_type attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    public class PerferenceSpeechPanel : UserControl
    {
        /// <summary>
        /// Supplies gVars, whose curUsrNode is the element that every setting here is read from and
        /// written to.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// The user's "speeker" child. It stays null until Load has filled the speaker combo, which
        /// keeps saves off while filling.
        /// </summary>
        private XmlNode speekerParaNode;
        private XmlNode rateParaNode;

        private IContainer components = null;
        private ComboBox m_speachRate;
        private Label label6;
        private ComboBox m_speaker;
        private Label label5;
        private LinkLabel linkLabel_refresh;
        private GroupBox groupBox_speech;
        private GroupBox groupBox_pronounce;
        private RadioButton radioButton_arpabet;
        private RadioButton radioButton_ira;
        private RadioButton radioButton_no;

        public PerferenceSpeechPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load and every handler read their settings through _caller.
        /// </summary>
        public PerferenceSpeechPanel(MainForm _caller)
        {
            this.InitializeComponent();
            this.caller = _caller;
        }

        private void m_speaker_TextChanged(object sender, EventArgs e)
        {
            this.SaveSpeekerToNode();
        }

        private void m_speachRate_TextChanged(object sender, EventArgs e)
        {
            this.SaveRateToNode();
        }

        /// <summary>
        /// Rebuilds the speaker list from SpVoice.GetVoices with empty filters, showing each voice
        /// by GetDescription(0).
        /// </summary>
        private void linkLabel_refresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SpeechLib.SpVoice voice = new SpeechLib.SpVoice();

            // Only the first voice listed becomes the selected text.
            bool first = false;
            this.m_speaker.Items.Clear();
            foreach (SpeechLib.ISpeechObjectToken item in voice.GetVoices("", ""))
            {
                this.m_speaker.Items.Add(item.GetDescription(0));
                if (!first)
                {
                    first = true;
                    this.m_speaker.Text = item.GetDescription(0);
                }
            }
            // Saves again after the loop, so the stored node reflects the rebuilt list even when
            // no selection event fired.
            this.SaveSpeekerToNode();
        }

        private void PerferenceSpeechPanel_Load(object sender, EventArgs e)
        {
                this.speekerParaNode = null;
                this.rateParaNode = null;

                // Scans all children of the user element. If a name occurs twice, the last match
                // is the node kept.
                XmlNodeList nlist = this.caller.gVars.curUsrNode.ChildNodes;
                int i;
                XmlNode tmp;
                for (i = 0; i < nlist.Count; i++)
                {
                    tmp = nlist[i];
                    if (tmp.Name.Equals("speach_rate"))
                    {
                        this.caller.gVars.SetComboFromXMLNodeList(this.m_speachRate, tmp.ChildNodes, "option");
                        // The node is assigned only after the combo is filled. Any SelectedIndexChanged
                        // raised while filling finds it still null, so nothing is written back.
                        this.rateParaNode = tmp;
                    }
                    else if (tmp.Name.Equals("speeker"))
                    {
                        this.caller.gVars.SetComboFromXMLNodeList(this.m_speaker, tmp.ChildNodes, "option");
                        this.speekerParaNode = tmp;
                    }
                }

            // Checking one button below raises its CheckedChanged, which writes the value back
            // into pronounce_type.
            radioButton_ira.Checked = false;
            radioButton_arpabet.Checked = false;
            radioButton_no.Checked = false;

            XmlNode userNode = this.caller.gVars.curUsrNode;
            // A missing attribute is read as "1", with "1" passed as the fallback, so IPA is
            // shown.
            string pronounceType = Utilities.GetElementAttribute((XmlElement)userNode, "pronounce_type", "1");
            if ("0".Equals(pronounceType))
            {
                radioButton_no.Checked = true;
                return;
            }
            else if ("1".Equals(pronounceType))
            {
                radioButton_ira.Checked = true;
                return;
            }
            else if ("2".Equals(pronounceType))
            {
                radioButton_arpabet.Checked = true;
                return;
            }
            // Any other stored value, for example "7", checks "Don't show", and its handler then
            // rewrites the attribute to "0".
            radioButton_no.Checked = true; //default
        }

        /// <summary>
        /// Writes only once Load has linked the node, so events raised during filling are ignored.
        /// </summary>
        private void SaveSpeekerToNode()
        {
            if (this.speekerParaNode != null)
            {
                this.caller.gVars.SetNodeByCombo(this.m_speaker, this.speekerParaNode, "option");
            }
        }

        private void SaveRateToNode()
        {
            if (this.rateParaNode != null)
            {
                this.caller.gVars.SetNodeByCombo(this.m_speachRate, this.rateParaNode, "option");
            }
        }

        /// <summary>
        /// Switching buttons raises CheckedChanged on both the unchecked and the checked one. The
        /// Checked test lets only the newly chosen button write.
        /// </summary>
        private void radioButton_no_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButton_no.Checked){
                XmlElement userElement = this.caller.gVars.curUsrNode;
                userElement.SetAttribute("pronounce_type", "0");
            }
        }

        private void radioButton_ira_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_ira.Checked)
            {
                XmlElement userElement = this.caller.gVars.curUsrNode;
                userElement.SetAttribute("pronounce_type", "1");
            }
        }

        private void radioButton_arpabet_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_arpabet.Checked)
            {
                XmlElement userElement = this.caller.gVars.curUsrNode;
                userElement.SetAttribute("pronounce_type", "2");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both combos are DropDownList, so their text is always one of their items.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_speachRate = new ComboBox();
            this.label6 = new Label();
            this.m_speaker = new ComboBox();
            this.label5 = new Label();
            this.linkLabel_refresh = new LinkLabel();
            this.groupBox_speech = new GroupBox();
            this.groupBox_pronounce = new GroupBox();
            this.radioButton_arpabet = new RadioButton();
            this.radioButton_ira = new RadioButton();
            this.radioButton_no = new RadioButton();
            this.groupBox_speech.SuspendLayout();
            this.groupBox_pronounce.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_speachRate
            // 
            this.m_speachRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_speachRate.FormattingEnabled = true;
            this.m_speachRate.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.m_speachRate.Location = new Point(97, 61);
            this.m_speachRate.Name = "m_speachRate";
            this.m_speachRate.Size = new Size(76, 21);
            this.m_speachRate.TabIndex = 22;
            // A drop-down list changes its text only by selection, and Mono raises no TextChanged for it.
            this.m_speachRate.SelectedIndexChanged += new EventHandler(this.m_speachRate_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(25, 64);
            this.label6.Name = "label6";
            this.label6.Size = new Size(70, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Speech Rate";
            // 
            // m_speaker
            // 
            this.m_speaker.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_speaker.FormattingEnabled = true;
            this.m_speaker.Location = new Point(97, 28);
            this.m_speaker.Name = "m_speaker";
            this.m_speaker.Size = new Size(199, 21);
            this.m_speaker.TabIndex = 21;
            this.m_speaker.SelectedIndexChanged += new EventHandler(this.m_speaker_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(48, 31);
            this.label5.Name = "label5";
            this.label5.Size = new Size(47, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Speaker";
            // 
            // linkLabel_refresh
            // 
            this.linkLabel_refresh.AutoSize = true;
            this.linkLabel_refresh.Location = new Point(308, 33);
            this.linkLabel_refresh.Name = "linkLabel_refresh";
            this.linkLabel_refresh.Size = new Size(44, 13);
            this.linkLabel_refresh.TabIndex = 25;
            this.linkLabel_refresh.TabStop = true;
            this.linkLabel_refresh.Text = "Refresh";
            this.linkLabel_refresh.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_refresh_LinkClicked);
            // 
            // groupBox_speech
            // 
            this.groupBox_speech.Controls.Add(this.m_speaker);
            this.groupBox_speech.Controls.Add(this.linkLabel_refresh);
            this.groupBox_speech.Controls.Add(this.label5);
            this.groupBox_speech.Controls.Add(this.m_speachRate);
            this.groupBox_speech.Controls.Add(this.label6);
            this.groupBox_speech.Location = new Point(6, 89);
            this.groupBox_speech.Name = "groupBox_speech";
            this.groupBox_speech.Size = new Size(402, 95);
            this.groupBox_speech.TabIndex = 26;
            this.groupBox_speech.TabStop = false;
            this.groupBox_speech.Text = "Computer Speaker";
            // 
            // groupBox_pronounce
            // 
            this.groupBox_pronounce.Controls.Add(this.radioButton_arpabet);
            this.groupBox_pronounce.Controls.Add(this.radioButton_ira);
            this.groupBox_pronounce.Controls.Add(this.radioButton_no);
            this.groupBox_pronounce.Location = new Point(6, 7);
            this.groupBox_pronounce.Name = "groupBox_pronounce";
            this.groupBox_pronounce.Size = new Size(402, 76);
            this.groupBox_pronounce.TabIndex = 27;
            this.groupBox_pronounce.TabStop = false;
            this.groupBox_pronounce.Text = "Pronunciation";
            // 
            // radioButton_arpabet
            // 
            this.radioButton_arpabet.AutoSize = true;
            this.radioButton_arpabet.Location = new Point(45, 56);
            this.radioButton_arpabet.Name = "radioButton_arpabet";
            this.radioButton_arpabet.Size = new Size(340, 17);
            this.radioButton_arpabet.TabIndex = 2;
            this.radioButton_arpabet.TabStop = true;
            this.radioButton_arpabet.Text = "Arpabet (Common phonetic transcription code by ASCII characters)";
            this.radioButton_arpabet.UseVisualStyleBackColor = true;
            this.radioButton_arpabet.CheckedChanged += new EventHandler(this.radioButton_arpabet_CheckedChanged);
            // 
            // radioButton_ira
            // 
            this.radioButton_ira.AutoSize = true;
            this.radioButton_ira.Location = new Point(45, 38);
            this.radioButton_ira.Name = "radioButton_ira";
            this.radioButton_ira.Size = new Size(329, 17);
            this.radioButton_ira.TabIndex = 1;
            this.radioButton_ira.TabStop = true;
            this.radioButton_ira.Text = "IPA (International Phonetic Alphabet, used by lots of dictionaries)";
            this.radioButton_ira.UseVisualStyleBackColor = true;
            this.radioButton_ira.CheckedChanged += new EventHandler(this.radioButton_ira_CheckedChanged);
            // 
            // radioButton_no
            // 
            this.radioButton_no.AutoSize = true;
            this.radioButton_no.Location = new Point(45, 19);
            this.radioButton_no.Name = "radioButton_no";
            this.radioButton_no.Size = new Size(78, 17);
            this.radioButton_no.TabIndex = 0;
            this.radioButton_no.TabStop = true;
            this.radioButton_no.Text = "Don't show";
            this.radioButton_no.UseVisualStyleBackColor = true;
            this.radioButton_no.CheckedChanged += new EventHandler(this.radioButton_no_CheckedChanged);
            // 
            // PerferenceSpeechPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_pronounce);
            this.Controls.Add(this.groupBox_speech);
            this.Name = "PerferenceSpeechPanel";
            this.Size = new Size(416, 194);
            this.Load += new EventHandler(this.PerferenceSpeechPanel_Load);
            this.groupBox_speech.ResumeLayout(false);
            this.groupBox_speech.PerformLayout();
            this.groupBox_pronounce.ResumeLayout(false);
            this.groupBox_pronounce.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
