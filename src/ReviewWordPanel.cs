using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// The card of one word in ReviewPanel's flow panel during a session: the word and the
    /// explanation chosen for it. A click opens the answer card; a right click reads the word or
    /// the chosen explanation aloud. The time the answer card stays open on the word adds up in
    /// TotalReviewTick.
    /// </summary>
    public class ReviewWordPanel : UserControl
    {
        private ReviewPanel owner;
        private DataGridViewRow row;
        private Label label_word;
        private Label label_explanation;

        /// <summary>
        /// DateTime ticks when the answer card opened on this word; 0 while it is not open.
        /// </summary>
        public long FirstVisit;
        private long lastVisit;

        public ReviewWordPanel(MainForm _caller, ReviewPanel _owner, DataGridViewRow _row)
        {
            owner = _owner;
            row = _row;

            label_word = new Label();
            label_word.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            label_word.Location = new Point(4, 3);
            label_word.Size = new Size(170, 20);
            label_explanation = new Label();
            label_explanation.ForeColor = Color.RoyalBlue;
            label_explanation.Location = new Point(4, 24);
            label_explanation.Size = new Size(170, 30);
            Controls.Add(label_word);
            Controls.Add(label_explanation);
            BackColor = Color.Ivory;
            BorderStyle = BorderStyle.FixedSingle;
            Cursor = Cursors.Hand;
            Size = new Size(180, 58);
            foreach (Control c in new Control[] { this, label_word, label_explanation })
                c.MouseClick += new MouseEventHandler(ReviewWordPanel_MouseClick);
        }

        /// <summary>
        /// Closes the visit that FirstVisit opened and adds its length to TotalReviewTick.
        /// </summary>
        public long LastVisit
        {
            get { return lastVisit; }
            set
            {
                lastVisit = value;
                if (FirstVisit > 0)
                    TotalReviewTick += value - FirstVisit;
                FirstVisit = 0;
            }
        }

        public long TotalReviewTick { get; private set; }

        /// <summary>
        /// Shows the row's word and the explanation chosen for it so far.
        /// </summary>
        public void RefreshCurrentItems()
        {
            label_word.Text = row.Cells["Word"].Value.ToString();
            label_explanation.Text = row.Cells["Explanation"].Value == null ? "" : row.Cells["Explanation"].Value.ToString();
        }

        private void ReviewWordPanel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                owner.ShowReviewAnswer(row);
            else if (sender == label_explanation)
                owner.ReadingYourExplanation();
            else
                owner.ReadingWord(label_word.Text);
        }
    }
}
