/*
 * The constructor only wires the caller's work and the two handlers to the worker; nothing runs
 * until the form is shown. The work reports a bar value and a string status through
 * ReportProgress. On completion, the worker's result is checked against progressBar.Maximum, so
 * the bar's maximum also serves as the success value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanleZa
{
	//////////////////////////////////////////////////
	// 処理をBackgroundWorkerで実行し、その進捗を表示する。
	// 結果が最大値なら OK、それ以外の結果か例外なら Abort、閉じられたら Cancel を返す。
	public partial class Progress : Form
	{
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label label_Per;

		//////////////////////////////
		BackgroundWorker worker = new BackgroundWorker();

		//////////////////////////////
		public Progress(string caption, DoWorkEventHandler work, int maximum)
		{
			InitializeComponent();
			Text = caption;
			progressBar.Maximum = maximum;

			worker.WorkerReportsProgress = true;
			worker.DoWork += work;
			worker.ProgressChanged += worker_ProgressChanged;
			worker.RunWorkerCompleted += worker_RunWorkerCompleted;
		}
		//////////////////////////////
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Started here, once the form is on screen, so the DialogResult set on completion
			// closes a dialog that is already showing.
			worker.RunWorkerAsync();
		}
		//////////////////////////////
		void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// ProgressBar throws ArgumentOutOfRangeException for a value outside 0..Maximum, so
			// the work must keep its reported value in that range.
			progressBar.Value = e.ProgressPercentage;
			label_Per.Text = (string)e.UserState;
		}
		//////////////////////////////
		void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Error is tested first because reading e.Result after the work threw raises an
			// exception; Equals compares boxed values, so a work with Maximum 100 must set the int
			// 100 (a long 100 would give Abort).
			if (e.Error == null && e.Result.Equals(progressBar.Maximum))
			{
				// On a modal form, setting DialogResult closes it and ShowDialog returns this
				// value.
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Abort;
			}
		}

		//----------------------------------------------
		#region Windows Form Designer generated code

		//----------------------------------------------
		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.label_Per = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 12);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(360, 23);
			this.progressBar.TabIndex = 0;
			// 
			// label_Per
			// 
			this.label_Per.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Per.Location = new System.Drawing.Point(12, 44);
			this.label_Per.Name = "label_Per";
			this.label_Per.Size = new System.Drawing.Size(360, 23);
			this.label_Per.TabIndex = 1;
			this.label_Per.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Progress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 76);
			this.Controls.Add(this.label_Per);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Progress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		//----------------------------------------------
		#endregion
	}
}
