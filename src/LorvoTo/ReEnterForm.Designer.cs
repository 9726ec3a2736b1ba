namespace LorvoTo
{
    partial class ReEnterForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.LB_Reenter_Title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.roundedPanel1 = new RoundedPanel();
            this.PB_Password = new System.Windows.Forms.PictureBox();
            this.TB_User_PSWD = new System.Windows.Forms.TextBox();
            this.BT_PasswordShow = new NoFocusButton();
            this.BT_Continue = new NoFocusButton();
            this.roundedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Password)).BeginInit();
            this.SuspendLayout();
            // 
            // LB_Reenter_Title
            // 
            this.LB_Reenter_Title.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.LB_Reenter_Title.ForeColor = System.Drawing.Color.Black;
            this.LB_Reenter_Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LB_Reenter_Title.Location = new System.Drawing.Point(16, 11);
            this.LB_Reenter_Title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LB_Reenter_Title.Name = "LB_Reenter_Title";
            this.LB_Reenter_Title.Size = new System.Drawing.Size(307, 30);
            this.LB_Reenter_Title.TabIndex = 372;
            this.LB_Reenter_Title.Text = "Password";
            this.LB_Reenter_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(-96, 41);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(490, 15);
            this.label1.TabIndex = 375;
            this.label1.Text = "_____________________________________________________________________";
            // 
            // roundedPanel1
            // 
            this.roundedPanel1.BackColor = System.Drawing.Color.White;
            this.roundedPanel1.BorderColor = System.Drawing.Color.Silver;
            this.roundedPanel1.BorderWidth = 1;
            this.roundedPanel1.Controls.Add(this.PB_Password);
            this.roundedPanel1.Controls.Add(this.TB_User_PSWD);
            this.roundedPanel1.Controls.Add(this.BT_PasswordShow);
            this.roundedPanel1.CornerRadius = 3;
            this.roundedPanel1.Location = new System.Drawing.Point(40, 74);
            this.roundedPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.roundedPanel1.Name = "roundedPanel1";
            this.roundedPanel1.shadowBottom = 0;
            this.roundedPanel1.ShadowColor = System.Drawing.Color.Black;
            this.roundedPanel1.shadowLeft = 0;
            this.roundedPanel1.shadowRight = 0;
            this.roundedPanel1.shadowTop = 0;
            this.roundedPanel1.Size = new System.Drawing.Size(251, 56);
            this.roundedPanel1.TabIndex = 0;
            // 
            // PB_Password
            // 
            this.PB_Password.BackColor = System.Drawing.Color.Transparent;
            this.PB_Password.Image = global::LorvoTo.Properties.Resources.password;
            this.PB_Password.Location = new System.Drawing.Point(12, 14);
            this.PB_Password.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.PB_Password.Name = "PB_Password";
            this.PB_Password.Size = new System.Drawing.Size(28, 28);
            this.PB_Password.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_Password.TabIndex = 362;
            this.PB_Password.TabStop = false;
            // 
            // TB_User_PSWD
            // 
            this.TB_User_PSWD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_User_PSWD.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_User_PSWD.Location = new System.Drawing.Point(52, 16);
            this.TB_User_PSWD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TB_User_PSWD.Name = "TB_User_PSWD";
            this.TB_User_PSWD.Size = new System.Drawing.Size(150, 24);
            this.TB_User_PSWD.TabIndex = 0;
            this.TB_User_PSWD.UseSystemPasswordChar = true;
            // 
            // BT_PasswordShow
            // 
            this.BT_PasswordShow.BackColor = System.Drawing.Color.Transparent;
            this.BT_PasswordShow.BackgroundImage = global::LorvoTo.Properties.Resources.eye;
            this.BT_PasswordShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_PasswordShow.FlatAppearance.BorderSize = 0;
            this.BT_PasswordShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_PasswordShow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BT_PasswordShow.Location = new System.Drawing.Point(209, 15);
            this.BT_PasswordShow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BT_PasswordShow.Name = "BT_PasswordShow";
            this.BT_PasswordShow.Size = new System.Drawing.Size(37, 29);
            this.BT_PasswordShow.TabIndex = 361;
            this.BT_PasswordShow.TabStop = false;
            this.BT_PasswordShow.UseVisualStyleBackColor = false;
            this.BT_PasswordShow.Click += new System.EventHandler(this.BT_PasswordShow_Click);
            // 
            // BT_Continue
            // 
            this.BT_Continue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(123)))), ((int)(((byte)(6)))));
            this.BT_Continue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Continue.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_Continue.FlatAppearance.BorderSize = 0;
            this.BT_Continue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.BT_Continue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            this.BT_Continue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Continue.Font = new System.Drawing.Font("Microsoft JhengHei UI", 11F);
            this.BT_Continue.ForeColor = System.Drawing.Color.White;
            this.BT_Continue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BT_Continue.Location = new System.Drawing.Point(40, 158);
            this.BT_Continue.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BT_Continue.Name = "BT_Continue";
            this.BT_Continue.Size = new System.Drawing.Size(251, 44);
            this.BT_Continue.TabIndex = 1;
            this.BT_Continue.Text = "Continue";
            this.BT_Continue.UseVisualStyleBackColor = false;
            this.BT_Continue.Click += new System.EventHandler(this.BT_Continue_Click);
            // 
            // ReEnterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(339, 230);
            this.Controls.Add(this.roundedPanel1);
            this.Controls.Add(this.LB_Reenter_Title);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BT_Continue);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ReEnterForm";
            this.Text = "ReEnterForm";
            this.roundedPanel1.ResumeLayout(false);
            this.roundedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Password)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LB_Reenter_Title;
        private System.Windows.Forms.Label label1;
        private RoundedPanel roundedPanel1;
        private System.Windows.Forms.PictureBox PB_Password;
        private System.Windows.Forms.TextBox TB_User_PSWD;
        private NoFocusButton BT_PasswordShow;
        private NoFocusButton BT_Continue;
    }
}
