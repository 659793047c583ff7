/*
 * Shows progress on the same thread that does the gathering: every update calls
 * Application.DoEvents, so the window repaints and a Cancel click can set m_canceled between
 * steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// The progress window shown while the report's data is gathered: a line for each step, a
    /// progress bar for the current one, and Cancel. After Cancel, ShowProgress and UpdateProgress
    /// return false, which ends the gathering.
    /// </summary>
    public class ReportStatusForm : Form
    {
        private ListBox listBoxStatus;
        private ProgressBar progressBar;
        private Button cancelButton;
        private bool m_canceled;

        public ReportStatusForm()
        {
            InitializeComponent();
        }

        public bool ShowProgress(string message)
        {
            progressBar.Value = 0;
            UpdateListBox(message);
            return !m_canceled;
        }

        public void UpdateListBox(string message)
        {
            listBoxStatus.Items.Add(message);
            // Scrolls the list so the newest line is visible.
            listBoxStatus.TopIndex = listBoxStatus.Items.Count - 1;
            Application.DoEvents();
        }

        public bool UpdateProgress(int percent)
        {
            // Clamps the value to 0–100, which is the ProgressBar's default range, where a value
            // outside it would throw. For example, 150 becomes 100 and -5 becomes 0.
            progressBar.Value = Math.Max(0, Math.Min(100, percent));
            Application.DoEvents();
            return !m_canceled;
        }

        public void MarkProcessProgressComplete()
        {
            UpdateProgress(100);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            m_canceled = true;
            // Canceling cannot be undone: the button is disabled and nothing clears m_canceled.
            cancelButton.Enabled = false;
        }

        private void InitializeComponent()
        {
            this.listBoxStatus = new ListBox();
            this.progressBar = new ProgressBar();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.listBoxStatus.Location = new Point(12, 12);
            this.listBoxStatus.Name = "listBoxStatus";
            this.listBoxStatus.Size = new Size(410, 160);
            this.progressBar.Location = new Point(12, 182);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(410, 20);
            this.cancelButton.Location = new Point(347, 212);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.ClientSize = new Size(434, 249);
            this.Controls.Add(this.listBoxStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportStatusForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Practice Advisor";
            this.ResumeLayout(false);
        }
    }
}
