namespace Iwm2Simulator
{
    partial class Iwm2HandyDrummerIPControl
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
            this.LedNetworkOn = new System.Windows.Forms.Panel();
            this.LedNetworkOff = new System.Windows.Forms.Panel();
            this.OutputOn0 = new System.Windows.Forms.Panel();
            this.OutputOff0 = new System.Windows.Forms.Panel();
            this.OutputOn1 = new System.Windows.Forms.Panel();
            this.OutputOff1 = new System.Windows.Forms.Panel();
            this.OutputOn2 = new System.Windows.Forms.Panel();
            this.OutputOff2 = new System.Windows.Forms.Panel();
            this.OutputOn3 = new System.Windows.Forms.Panel();
            this.OutputOff3 = new System.Windows.Forms.Panel();
            this.Input0 = new System.Windows.Forms.CheckBox();
            this.Input1 = new System.Windows.Forms.CheckBox();
            this.Input2 = new System.Windows.Forms.CheckBox();
            this.Input3 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // LedNetworkOn
            // 
            this.LedNetworkOn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.LedNetworkOn.Location = new System.Drawing.Point(10, 46);
            this.LedNetworkOn.Name = "LedNetworkOn";
            this.LedNetworkOn.Size = new System.Drawing.Size(18, 23);
            this.LedNetworkOn.TabIndex = 0;
            // 
            // LedNetworkOff
            // 
            this.LedNetworkOff.BackColor = System.Drawing.Color.MidnightBlue;
            this.LedNetworkOff.Location = new System.Drawing.Point(10, 46);
            this.LedNetworkOff.Name = "LedNetworkOff";
            this.LedNetworkOff.Size = new System.Drawing.Size(18, 23);
            this.LedNetworkOff.TabIndex = 1;
            // 
            // OutputOn0
            // 
            this.OutputOn0.BackColor = System.Drawing.Color.Orange;
            this.OutputOn0.Location = new System.Drawing.Point(50, 10);
            this.OutputOn0.Name = "OutputOn0";
            this.OutputOn0.Size = new System.Drawing.Size(18, 23);
            this.OutputOn0.TabIndex = 2;
            // 
            // OutputOff0
            // 
            this.OutputOff0.BackColor = System.Drawing.Color.SaddleBrown;
            this.OutputOff0.Location = new System.Drawing.Point(50, 10);
            this.OutputOff0.Name = "OutputOff0";
            this.OutputOff0.Size = new System.Drawing.Size(18, 23);
            this.OutputOff0.TabIndex = 3;
            // 
            // OutputOn1
            // 
            this.OutputOn1.BackColor = System.Drawing.Color.Orange;
            this.OutputOn1.Location = new System.Drawing.Point(112, 10);
            this.OutputOn1.Name = "OutputOn1";
            this.OutputOn1.Size = new System.Drawing.Size(18, 23);
            this.OutputOn1.TabIndex = 4;
            // 
            // OutputOff1
            // 
            this.OutputOff1.BackColor = System.Drawing.Color.SaddleBrown;
            this.OutputOff1.Location = new System.Drawing.Point(112, 10);
            this.OutputOff1.Name = "OutputOff1";
            this.OutputOff1.Size = new System.Drawing.Size(18, 23);
            this.OutputOff1.TabIndex = 5;
            // 
            // OutputOn2
            // 
            this.OutputOn2.BackColor = System.Drawing.Color.Orange;
            this.OutputOn2.Location = new System.Drawing.Point(174, 10);
            this.OutputOn2.Name = "OutputOn2";
            this.OutputOn2.Size = new System.Drawing.Size(18, 23);
            this.OutputOn2.TabIndex = 6;
            // 
            // OutputOff2
            // 
            this.OutputOff2.BackColor = System.Drawing.Color.SaddleBrown;
            this.OutputOff2.Location = new System.Drawing.Point(174, 10);
            this.OutputOff2.Name = "OutputOff2";
            this.OutputOff2.Size = new System.Drawing.Size(18, 23);
            this.OutputOff2.TabIndex = 7;
            // 
            // OutputOn3
            // 
            this.OutputOn3.BackColor = System.Drawing.Color.Orange;
            this.OutputOn3.Location = new System.Drawing.Point(236, 10);
            this.OutputOn3.Name = "OutputOn3";
            this.OutputOn3.Size = new System.Drawing.Size(18, 23);
            this.OutputOn3.TabIndex = 8;
            // 
            // OutputOff3
            // 
            this.OutputOff3.BackColor = System.Drawing.Color.SaddleBrown;
            this.OutputOff3.Location = new System.Drawing.Point(236, 10);
            this.OutputOff3.Name = "OutputOff3";
            this.OutputOff3.Size = new System.Drawing.Size(18, 23);
            this.OutputOff3.TabIndex = 9;
            // 
            // Input0
            // 
            this.Input0.Location = new System.Drawing.Point(50, 46);
            this.Input0.Name = "Input0";
            this.Input0.Size = new System.Drawing.Size(60, 24);
            this.Input0.TabIndex = 10;
            this.Input0.Text = "In 0";
            this.Input0.UseVisualStyleBackColor = true;
            this.Input0.CheckedChanged += new System.EventHandler(this.InputCheckedChanged);
            // 
            // Input1
            // 
            this.Input1.Location = new System.Drawing.Point(112, 46);
            this.Input1.Name = "Input1";
            this.Input1.Size = new System.Drawing.Size(60, 24);
            this.Input1.TabIndex = 11;
            this.Input1.Text = "In 1";
            this.Input1.UseVisualStyleBackColor = true;
            this.Input1.CheckedChanged += new System.EventHandler(this.InputCheckedChanged);
            // 
            // Input2
            // 
            this.Input2.Location = new System.Drawing.Point(174, 46);
            this.Input2.Name = "Input2";
            this.Input2.Size = new System.Drawing.Size(60, 24);
            this.Input2.TabIndex = 12;
            this.Input2.Text = "In 2";
            this.Input2.UseVisualStyleBackColor = true;
            this.Input2.CheckedChanged += new System.EventHandler(this.InputCheckedChanged);
            // 
            // Input3
            // 
            this.Input3.Location = new System.Drawing.Point(236, 46);
            this.Input3.Name = "Input3";
            this.Input3.Size = new System.Drawing.Size(60, 24);
            this.Input3.TabIndex = 13;
            this.Input3.Text = "In 3";
            this.Input3.UseVisualStyleBackColor = true;
            this.Input3.CheckedChanged += new System.EventHandler(this.InputCheckedChanged);
            // 
            // Iwm2HandyDrummerIPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LedNetworkOn);
            this.Controls.Add(this.LedNetworkOff);
            this.Controls.Add(this.OutputOn0);
            this.Controls.Add(this.OutputOff0);
            this.Controls.Add(this.OutputOn1);
            this.Controls.Add(this.OutputOff1);
            this.Controls.Add(this.OutputOn2);
            this.Controls.Add(this.OutputOff2);
            this.Controls.Add(this.OutputOn3);
            this.Controls.Add(this.OutputOff3);
            this.Controls.Add(this.Input0);
            this.Controls.Add(this.Input1);
            this.Controls.Add(this.Input2);
            this.Controls.Add(this.Input3);
            this.Name = "Iwm2HandyDrummerIPControl";
            this.Size = new System.Drawing.Size(317, 79);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox Input3;
        private System.Windows.Forms.CheckBox Input2;
        private System.Windows.Forms.CheckBox Input1;
        private System.Windows.Forms.CheckBox Input0;
        private System.Windows.Forms.Panel OutputOff3;
        private System.Windows.Forms.Panel OutputOn3;
        private System.Windows.Forms.Panel OutputOff2;
        private System.Windows.Forms.Panel OutputOn2;
        private System.Windows.Forms.Panel OutputOff1;
        private System.Windows.Forms.Panel OutputOn1;
        private System.Windows.Forms.Panel OutputOff0;
        private System.Windows.Forms.Panel OutputOn0;
        private System.Windows.Forms.Panel LedNetworkOff;
        private System.Windows.Forms.Panel LedNetworkOn;
    }
}
