namespace LorvoTo
{
    partial class LoginForm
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
            this.LB_Login_Title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.roundedPanel1 = new RoundedPanel();
            this.PB_User = new System.Windows.Forms.PictureBox();
            this.TB_User_Name = new System.Windows.Forms.TextBox();
            this.roundedPanel2 = new RoundedPanel();
            this.PB_Password = new System.Windows.Forms.PictureBox();
            this.TB_User_PSWD = new System.Windows.Forms.TextBox();
            this.BT_PasswordShow = new NoFocusButton();
            this.BT_Login = new NoFocusButton();
            this.roundedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_User)).BeginInit();
            this.roundedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Password)).BeginInit();
            this.SuspendLayout();
            // 
            // LB_Login_Title
            // 
            this.LB_Login_Title.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.LB_Login_Title.ForeColor = System.Drawing.Color.Black;
            this.LB_Login_Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LB_Login_Title.Location = new System.Drawing.Point(16, 11);
            this.LB_Login_Title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LB_Login_Title.Name = "LB_Login_Title";
            this.LB_Login_Title.Size = new System.Drawing.Size(307, 30);
            this.LB_Login_Title.TabIndex = 372;
            this.LB_Login_Title.Text = "Login";
            this.LB_Login_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.roundedPanel1.Controls.Add(this.PB_User);
            this.roundedPanel1.Controls.Add(this.TB_User_Name);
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
            // PB_User
            // 
            this.PB_User.BackColor = System.Drawing.Color.Transparent;
            this.PB_User.Image = global::LorvoTo.Properties.Resources.UserLoginIcon;
            this.PB_User.Location = new System.Drawing.Point(12, 14);
            this.PB_User.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.PB_User.Name = "PB_User";
            this.PB_User.Size = new System.Drawing.Size(28, 28);
            this.PB_User.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_User.TabIndex = 362;
            this.PB_User.TabStop = false;
            // 
            // TB_User_Name
            // 
            this.TB_User_Name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_User_Name.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_User_Name.Location = new System.Drawing.Point(52, 16);
            this.TB_User_Name.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TB_User_Name.Name = "TB_User_Name";
            this.TB_User_Name.Size = new System.Drawing.Size(186, 24);
            this.TB_User_Name.TabIndex = 0;
            // 
            // roundedPanel2
            // 
            this.roundedPanel2.BackColor = System.Drawing.Color.White;
            this.roundedPanel2.BorderColor = System.Drawing.Color.Silver;
            this.roundedPanel2.BorderWidth = 1;
            this.roundedPanel2.Controls.Add(this.PB_Password);
            this.roundedPanel2.Controls.Add(this.TB_User_PSWD);
            this.roundedPanel2.Controls.Add(this.BT_PasswordShow);
            this.roundedPanel2.CornerRadius = 3;
            this.roundedPanel2.Location = new System.Drawing.Point(40, 138);
            this.roundedPanel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.roundedPanel2.Name = "roundedPanel2";
            this.roundedPanel2.shadowBottom = 0;
            this.roundedPanel2.ShadowColor = System.Drawing.Color.Black;
            this.roundedPanel2.shadowLeft = 0;
            this.roundedPanel2.shadowRight = 0;
            this.roundedPanel2.shadowTop = 0;
            this.roundedPanel2.Size = new System.Drawing.Size(251, 56);
            this.roundedPanel2.TabIndex = 1;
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
            // BT_Login
            // 
            this.BT_Login.BackColor = System.Drawing.Color.Transparent;
            this.BT_Login.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Login;
            this.BT_Login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Login.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_Login.FlatAppearance.BorderSize = 0;
            this.BT_Login.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_Login.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Login.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BT_Login.Location = new System.Drawing.Point(40, 226);
            this.BT_Login.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BT_Login.Name = "BT_Login";
            this.BT_Login.Size = new System.Drawing.Size(251, 44);
            this.BT_Login.TabIndex = 2;
            this.BT_Login.UseVisualStyleBackColor = false;
            this.BT_Login.Click += new System.EventHandler(this.BT_Login_Click);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(339, 300);
            this.Controls.Add(this.roundedPanel1);
            this.Controls.Add(this.roundedPanel2);
            this.Controls.Add(this.LB_Login_Title);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BT_Login);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "LoginForm";
            this.Text = "LoginForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LoginForm_FormClosed);
            this.roundedPanel1.ResumeLayout(false);
            this.roundedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_User)).EndInit();
            this.roundedPanel2.ResumeLayout(false);
            this.roundedPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Password)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LB_Login_Title;
        private System.Windows.Forms.Label label1;
        private RoundedPanel roundedPanel1;
        private System.Windows.Forms.PictureBox PB_User;
        private System.Windows.Forms.TextBox TB_User_Name;
        private RoundedPanel roundedPanel2;
        private System.Windows.Forms.PictureBox PB_Password;
        private System.Windows.Forms.TextBox TB_User_PSWD;
        private NoFocusButton BT_PasswordShow;
        private NoFocusButton BT_Login;
    }
}
