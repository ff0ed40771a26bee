using System.Windows.Forms;
namespace Iwm2Simulator
{
    partial class Iwm2FunkyGateIPControl
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Iwm2FunkyGateIPControl));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LedRedOff = new System.Windows.Forms.Panel();
            this.LedRedOn = new System.Windows.Forms.Panel();
            this.LedGreenOn = new System.Windows.Forms.Panel();
            this.LedGreenOff = new System.Windows.Forms.Panel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.LedNetworkOn = new System.Windows.Forms.Panel();
            this.LedNetworkOff = new System.Windows.Forms.Panel();
            this.Buzzer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(10, 11);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 276);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // LedRedOff
            // 
            this.LedRedOff.BackColor = System.Drawing.Color.DarkRed;
            this.LedRedOff.Location = new System.Drawing.Point(50, 31);
            this.LedRedOff.Name = "LedRedOff";
            this.LedRedOff.Size = new System.Drawing.Size(18, 23);
            this.LedRedOff.TabIndex = 2;
            // 
            // LedRedOn
            // 
            this.LedRedOn.BackColor = System.Drawing.Color.Red;
            this.LedRedOn.Location = new System.Drawing.Point(50, 31);
            this.LedRedOn.Name = "LedRedOn";
            this.LedRedOn.Size = new System.Drawing.Size(18, 23);
            this.LedRedOn.TabIndex = 3;
            // 
            // LedGreenOn
            // 
            this.LedGreenOn.BackColor = System.Drawing.Color.LawnGreen;
            this.LedGreenOn.Location = new System.Drawing.Point(50, 60);
            this.LedGreenOn.Name = "LedGreenOn";
            this.LedGreenOn.Size = new System.Drawing.Size(18, 23);
            this.LedGreenOn.TabIndex = 5;
            // 
            // LedGreenOff
            // 
            this.LedGreenOff.BackColor = System.Drawing.Color.DarkGreen;
            this.LedGreenOff.Location = new System.Drawing.Point(50, 60);
            this.LedGreenOff.Name = "LedGreenOff";
            this.LedGreenOff.Size = new System.Drawing.Size(18, 23);
            this.LedGreenOff.TabIndex = 4;
            // 
            // LedNetworkOn
            // 
            this.LedNetworkOn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.LedNetworkOn.Location = new System.Drawing.Point(10, 290);
            this.LedNetworkOn.Name = "LedNetworkOn";
            this.LedNetworkOn.Size = new System.Drawing.Size(18, 23);
            this.LedNetworkOn.TabIndex = 10;
            // 
            // LedNetworkOff
            // 
            this.LedNetworkOff.BackColor = System.Drawing.Color.MidnightBlue;
            this.LedNetworkOff.Location = new System.Drawing.Point(10, 290);
            this.LedNetworkOff.Name = "LedNetworkOff";
            this.LedNetworkOff.Size = new System.Drawing.Size(18, 23);
            this.LedNetworkOff.TabIndex = 9;
            // 
            // Buzzer
            // 
            this.Buzzer.BackColor = System.Drawing.Color.Gold;
            this.Buzzer.Location = new System.Drawing.Point(90, 290);
            this.Buzzer.Name = "Buzzer";
            this.Buzzer.Size = new System.Drawing.Size(18, 23);
            this.Buzzer.TabIndex = 11;
            // 
            // Iwm2FunkyGateIPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LedNetworkOn);
            this.Controls.Add(this.Buzzer);
            this.Controls.Add(this.LedNetworkOff);
            this.Controls.Add(this.LedGreenOn);
            this.Controls.Add(this.LedGreenOff);
            this.Controls.Add(this.LedRedOn);
            this.Controls.Add(this.LedRedOff);
            this.Controls.Add(this.pictureBox1);
            this.Name = "Iwm2FunkyGateIPControl";
            this.Size = new System.Drawing.Size(119, 321);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel Buzzer;
        private System.Windows.Forms.Panel LedNetworkOff;
        private System.Windows.Forms.Panel LedNetworkOn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Panel LedGreenOff;
        private Panel LedGreenOn;
        private Panel LedRedOn;
        private Panel LedRedOff;
    }
}
