namespace LorvoTo
{
    partial class EditForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditForm));
            this.label1 = new System.Windows.Forms.Label();
            this.LB_Edituser_Title = new System.Windows.Forms.Label();
            this.BT_User_Apply = new LorvoTo.NoFocusButton();
            this.GB_Level = new LorvoTo.CustomGroupBox();
            this.CB_User_Level = new LorvoTo.FlatCombo();
            this.GB_UserName = new LorvoTo.CustomGroupBox();
            this.TB_User_Name = new System.Windows.Forms.TextBox();
            this.GB_Password = new LorvoTo.CustomGroupBox();
            this.BT_PasswordShow = new LorvoTo.NoFocusButton();
            this.TB_User_PSWD = new System.Windows.Forms.TextBox();
            this.GB_Level.SuspendLayout();
            this.GB_UserName.SuspendLayout();
            this.GB_Password.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(-31, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(359, 12);
            this.label1.TabIndex = 372;
            this.label1.Text = "___________________________________________________________";
            // 
            // LB_Edituser_Title
            // 
            this.LB_Edituser_Title.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.LB_Edituser_Title.ForeColor = System.Drawing.Color.Black;
            this.LB_Edituser_Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LB_Edituser_Title.Location = new System.Drawing.Point(22, 9);
            this.LB_Edituser_Title.Name = "LB_Edituser_Title";
            this.LB_Edituser_Title.Size = new System.Drawing.Size(222, 24);
            this.LB_Edituser_Title.TabIndex = 373;
            this.LB_Edituser_Title.Text = "Edit User";
            this.LB_Edituser_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BT_User_Apply
            // 
            this.BT_User_Apply.BackColor = System.Drawing.Color.Transparent;
            this.BT_User_Apply.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Apply;
            this.BT_User_Apply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_User_Apply.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 242, 247);
            this.BT_User_Apply.FlatAppearance.BorderSize = 0;
            this.BT_User_Apply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_User_Apply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_User_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User_Apply.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.BT_User_Apply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BT_User_Apply.Location = new System.Drawing.Point(77, 261);
            this.BT_User_Apply.Name = "BT_User_Apply";
            this.BT_User_Apply.Size = new System.Drawing.Size(112, 28);
            this.BT_User_Apply.TabIndex = 365;
            this.BT_User_Apply.UseVisualStyleBackColor = false;
            this.BT_User_Apply.Click += new System.EventHandler(this.BT_User_Apply_Click);
            // 
            // GB_Level
            // 
            this.GB_Level.BackgroundColor = System.Drawing.Color.White;
            this.GB_Level.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Level.BorderRadius = 5;
            this.GB_Level.Controls.Add(this.CB_User_Level);
            this.GB_Level.Font = new System.Drawing.Font("Microsoft PhagsPa", 9F);
            this.GB_Level.ForeColor = System.Drawing.Color.Gray;
            this.GB_Level.Location = new System.Drawing.Point(22, 184);
            this.GB_Level.Name = "GB_Level";
            this.GB_Level.Size = new System.Drawing.Size(222, 56);
            this.GB_Level.TabIndex = 368;
            this.GB_Level.TabStop = false;
            this.GB_Level.Text = "Access rights";
            // 
            // CB_User_Level
            // 
            this.CB_User_Level.BackColor = System.Drawing.Color.White;
            this.CB_User_Level.BorderColor = System.Drawing.Color.White;
            this.CB_User_Level.DisabledBackColor = System.Drawing.Color.LightGray;
            this.CB_User_Level.DisabledBorderColor = System.Drawing.Color.DarkGray;
            this.CB_User_Level.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CB_User_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_User_Level.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CB_User_Level.FormattingEnabled = true;
            this.CB_User_Level.Items.AddRange(new object[] {
            "Administrator",
            "Service",
            "User"});
            this.CB_User_Level.Location = new System.Drawing.Point(18, 22);
            this.CB_User_Level.Name = "CB_User_Level";
            this.CB_User_Level.SelectedItemBackColor = System.Drawing.Color.FromArgb(240, 242, 247);
            this.CB_User_Level.SelectedItemTextColor = System.Drawing.Color.Black;
            this.CB_User_Level.Size = new System.Drawing.Size(198, 24);
            this.CB_User_Level.TabIndex = 381;
            // 
            // GB_UserName
            // 
            this.GB_UserName.BackgroundColor = System.Drawing.Color.White;
            this.GB_UserName.BorderColor = System.Drawing.Color.LightGray;
            this.GB_UserName.BorderRadius = 5;
            this.GB_UserName.Controls.Add(this.TB_User_Name);
            this.GB_UserName.Font = new System.Drawing.Font("Microsoft PhagsPa", 9F);
            this.GB_UserName.ForeColor = System.Drawing.Color.Gray;
            this.GB_UserName.Location = new System.Drawing.Point(22, 60);
            this.GB_UserName.Name = "GB_UserName";
            this.GB_UserName.Size = new System.Drawing.Size(222, 56);
            this.GB_UserName.TabIndex = 366;
            this.GB_UserName.TabStop = false;
            this.GB_UserName.Text = "User Name";
            // 
            // TB_User_Name
            // 
            this.TB_User_Name.BackColor = System.Drawing.Color.White;
            this.TB_User_Name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_User_Name.Location = new System.Drawing.Point(18, 23);
            this.TB_User_Name.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TB_User_Name.Name = "TB_User_Name";
            this.TB_User_Name.Size = new System.Drawing.Size(197, 16);
            this.TB_User_Name.TabIndex = 21;
            // 
            // GB_Password
            // 
            this.GB_Password.BackgroundColor = System.Drawing.Color.White;
            this.GB_Password.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Password.BorderRadius = 5;
            this.GB_Password.Controls.Add(this.BT_PasswordShow);
            this.GB_Password.Controls.Add(this.TB_User_PSWD);
            this.GB_Password.Font = new System.Drawing.Font("Microsoft PhagsPa", 9F);
            this.GB_Password.ForeColor = System.Drawing.Color.Gray;
            this.GB_Password.Location = new System.Drawing.Point(22, 122);
            this.GB_Password.Name = "GB_Password";
            this.GB_Password.Size = new System.Drawing.Size(222, 56);
            this.GB_Password.TabIndex = 367;
            this.GB_Password.TabStop = false;
            this.GB_Password.Text = "Password";
            // 
            // BT_PasswordShow
            // 
            this.BT_PasswordShow.BackColor = System.Drawing.Color.Transparent;
            this.BT_PasswordShow.BackgroundImage = global::LorvoTo.Properties.Resources.eye;
            this.BT_PasswordShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_PasswordShow.FlatAppearance.BorderSize = 0;
            this.BT_PasswordShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_PasswordShow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BT_PasswordShow.Location = new System.Drawing.Point(187, 21);
            this.BT_PasswordShow.Name = "BT_PasswordShow";
            this.BT_PasswordShow.Size = new System.Drawing.Size(28, 23);
            this.BT_PasswordShow.TabIndex = 374;
            this.BT_PasswordShow.TabStop = false;
            this.BT_PasswordShow.UseVisualStyleBackColor = false;
            this.BT_PasswordShow.Click += new System.EventHandler(this.BT_PasswordShow_Click);
            // 
            // TB_User_PSWD
            // 
            this.TB_User_PSWD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_User_PSWD.Location = new System.Drawing.Point(18, 23);
            this.TB_User_PSWD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TB_User_PSWD.Name = "TB_User_PSWD";
            this.TB_User_PSWD.Size = new System.Drawing.Size(163, 16);
            this.TB_User_PSWD.TabIndex = 22;
            // 
            // EditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(269, 309);
            this.Controls.Add(this.BT_User_Apply);
            this.Controls.Add(this.GB_Level);
            this.Controls.Add(this.LB_Edituser_Title);
            this.Controls.Add(this.GB_UserName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GB_Password);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "EditForm";
            this.Text = "Edit User";
            this.GB_Level.ResumeLayout(false);
            this.GB_UserName.ResumeLayout(false);
            this.GB_UserName.PerformLayout();
            this.GB_Password.ResumeLayout(false);
            this.GB_Password.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomGroupBox GB_Level;
        private CustomGroupBox GB_UserName;
        private System.Windows.Forms.TextBox TB_User_Name;
        private NoFocusButton BT_User_Apply;
        private CustomGroupBox GB_Password;
        private System.Windows.Forms.TextBox TB_User_PSWD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_Edituser_Title;
        private FlatCombo CB_User_Level;
        private NoFocusButton BT_PasswordShow;
    }
}
