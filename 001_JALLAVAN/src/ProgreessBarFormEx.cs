/*
 * A small borderless, semi-transparent window holding one progress bar. A WinForms timer advances
 * the bar by one per tick and closes the window when the bar reaches Maximum. Callers set the
 * target with StartTime, and can end early with Stop, which fills the bar, waits half a second and
 * closes. The designer sets no timer Interval, so the default of 100 ms applies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
namespace JALLAVAN
{
    public class ProgreessBarFormEx : Form
    {
        public ProgreessBarFormEx()
        {
            InitializeComponent();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Value starts at 0 and is never reset. With StartTime(50) and the default interval,
            // the bar fills in about 50 ticks, or five seconds.
            if (progressBarEx1.Value < progressBarEx1.Maximum)
                this.progressBarEx1.Value += 1;
            else
            {
                timer.Stop();
                Close();
            }
        }
        /// <summary>
        /// form加载调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgreessBarFormEx_Load(object sender, EventArgs e)
        {
            // Fixes the window at 344×24, matching the bar's size.
            this.Size = new Size(344, 24);
        }

        public void StartTime(int value)
        {
            // Maximum must be set before the timer starts, since each tick compares Value against
            // it.
            this.progressBarEx1.Maximum = value;
            timer.Start();
        }

        public void Stop()
        {
            this.progressBarEx1.Value = this.progressBarEx1.Maximum;
            timer.Stop();
            // Blocks the calling thread for 500 ms before closing.
            Thread.Sleep(500);
            Close();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.progressBarEx1 = new Common.ProgressBarEx();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // progressBarEx1
            // 
            this.progressBarEx1.BarColor = System.Drawing.Color.Empty;
            this.progressBarEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarEx1.LineBackColor = System.Drawing.Color.Silver;
            this.progressBarEx1.Location = new System.Drawing.Point(0, 0);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(344, 24);
            this.progressBarEx1.TabIndex = 1;
            // 
            // ProgreessBarFormEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(344, 24);
            this.Controls.Add(this.progressBarEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(344, 24);
            this.Name = "ProgreessBarFormEx";
            this.Opacity = 0.84999999999999997;
            this.ShowInTaskbar = false;
            this.Text = "ProgreessBarFormEx";
            this.Load += new System.EventHandler(this.ProgreessBarFormEx_Load);
            this.ResumeLayout(false);

        }

       
      
        private System.Windows.Forms.Timer timer;
        private Common.ProgressBarEx progressBarEx1;
        #endregion
    }
}
