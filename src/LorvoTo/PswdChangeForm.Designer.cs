namespace LorvoTo
{
    partial class PswdChangeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PswdChangeForm));
            this.LB_ChangePSWD_Title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.roundedPanel1 = new RoundedPanel();
            this.TB_confirmPassword = new System.Windows.Forms.TextBox();
            this.BT_confirmPswdShow = new NoFocusButton();
            this.roundedPanel3 = new RoundedPanel();
            this.TB_newPassword = new System.Windows.Forms.TextBox();
            this.BT_newPswdShow = new NoFocusButton();
            this.BT_Continue = new NoFocusButton();
            this.roundedPanel1.SuspendLayout();
            this.roundedPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // LB_ChangePSWD_Title
            // 
            this.LB_ChangePSWD_Title.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.LB_ChangePSWD_Title.ForeColor = System.Drawing.Color.Black;
            this.LB_ChangePSWD_Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LB_ChangePSWD_Title.Location = new System.Drawing.Point(16, 11);
            this.LB_ChangePSWD_Title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LB_ChangePSWD_Title.Name = "LB_ChangePSWD_Title";
            this.LB_ChangePSWD_Title.Size = new System.Drawing.Size(307, 30);
            this.LB_ChangePSWD_Title.TabIndex = 372;
            this.LB_ChangePSWD_Title.Text = "Change password";
            this.LB_ChangePSWD_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.roundedPanel1.Controls.Add(this.TB_confirmPassword);
            this.roundedPanel1.Controls.Add(this.BT_confirmPswdShow);
            this.roundedPanel1.CornerRadius = 3;
            this.roundedPanel1.Location = new System.Drawing.Point(40, 138);
            this.roundedPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.roundedPanel1.Name = "roundedPanel1";
            this.roundedPanel1.shadowBottom = 0;
            this.roundedPanel1.ShadowColor = System.Drawing.Color.Black;
            this.roundedPanel1.shadowLeft = 0;
            this.roundedPanel1.shadowRight = 0;
            this.roundedPanel1.shadowTop = 0;
            this.roundedPanel1.Size = new System.Drawing.Size(251, 56);
            this.roundedPanel1.TabIndex = 375;
            // 
            // TB_confirmPassword
            // 
            this.TB_confirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_confirmPassword.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_confirmPassword.ForeColor = System.Drawing.Color.DarkGray;
            this.TB_confirmPassword.Location = new System.Drawing.Point(16, 16);
            this.TB_confirmPassword.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TB_confirmPassword.Name = "TB_confirmPassword";
            this.TB_confirmPassword.Size = new System.Drawing.Size(180, 24);
            this.TB_confirmPassword.TabIndex = 1;
            this.TB_confirmPassword.Text = "Confirm password";
            this.TB_confirmPassword.Enter += new System.EventHandler(this.TB_confirmPassword_Enter);
            this.TB_confirmPassword.Leave += new System.EventHandler(this.TB_confirmPassword_Leave);
            // 
            // BT_confirmPswdShow
            // 
            this.BT_confirmPswdShow.BackColor = System.Drawing.Color.Transparent;
            this.BT_confirmPswdShow.BackgroundImage = global::LorvoTo.Properties.Resources.eye;
            this.BT_confirmPswdShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_confirmPswdShow.FlatAppearance.BorderSize = 0;
            this.BT_confirmPswdShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_confirmPswdShow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BT_confirmPswdShow.Location = new System.Drawing.Point(209, 15);
            this.BT_confirmPswdShow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BT_confirmPswdShow.Name = "BT_confirmPswdShow";
            this.BT_confirmPswdShow.Size = new System.Drawing.Size(37, 29);
            this.BT_confirmPswdShow.TabIndex = 361;
            this.BT_confirmPswdShow.TabStop = false;
            this.BT_confirmPswdShow.UseVisualStyleBackColor = false;
            this.BT_confirmPswdShow.Click += new System.EventHandler(this.BT_confirmPswdShow_Click);
            // 
            // roundedPanel3
            // 
            this.roundedPanel3.BackColor = System.Drawing.Color.White;
            this.roundedPanel3.BorderColor = System.Drawing.Color.Silver;
            this.roundedPanel3.BorderWidth = 1;
            this.roundedPanel3.Controls.Add(this.TB_newPassword);
            this.roundedPanel3.Controls.Add(this.BT_newPswdShow);
            this.roundedPanel3.CornerRadius = 3;
            this.roundedPanel3.Location = new System.Drawing.Point(40, 74);
            this.roundedPanel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.roundedPanel3.Name = "roundedPanel3";
            this.roundedPanel3.shadowBottom = 0;
            this.roundedPanel3.ShadowColor = System.Drawing.Color.Black;
            this.roundedPanel3.shadowLeft = 0;
            this.roundedPanel3.shadowRight = 0;
            this.roundedPanel3.shadowTop = 0;
            this.roundedPanel3.Size = new System.Drawing.Size(251, 56);
            this.roundedPanel3.TabIndex = 374;
            // 
            // TB_newPassword
            // 
            this.TB_newPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_newPassword.Font = new System.Drawing.Font("Microsoft PhagsPa", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_newPassword.ForeColor = System.Drawing.Color.DarkGray;
            this.TB_newPassword.Location = new System.Drawing.Point(16, 16);
            this.TB_newPassword.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TB_newPassword.Name = "TB_newPassword";
            this.TB_newPassword.Size = new System.Drawing.Size(180, 24);
            this.TB_newPassword.TabIndex = 1;
            this.TB_newPassword.Text = "New password";
            this.TB_newPassword.Enter += new System.EventHandler(this.TB_newPassword_Enter);
            this.TB_newPassword.Leave += new System.EventHandler(this.TB_newPassword_Leave);
            // 
            // BT_newPswdShow
            // 
            this.BT_newPswdShow.BackColor = System.Drawing.Color.Transparent;
            this.BT_newPswdShow.BackgroundImage = global::LorvoTo.Properties.Resources.eye;
            this.BT_newPswdShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_newPswdShow.FlatAppearance.BorderSize = 0;
            this.BT_newPswdShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_newPswdShow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BT_newPswdShow.Location = new System.Drawing.Point(209, 15);
            this.BT_newPswdShow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BT_newPswdShow.Name = "BT_newPswdShow";
            this.BT_newPswdShow.Size = new System.Drawing.Size(37, 29);
            this.BT_newPswdShow.TabIndex = 361;
            this.BT_newPswdShow.TabStop = false;
            this.BT_newPswdShow.UseVisualStyleBackColor = false;
            this.BT_newPswdShow.Click += new System.EventHandler(this.BT_newPswdShow_Click);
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
            this.BT_Continue.Location = new System.Drawing.Point(40, 249);
            this.BT_Continue.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BT_Continue.Name = "BT_Continue";
            this.BT_Continue.Size = new System.Drawing.Size(251, 44);
            this.BT_Continue.TabIndex = 373;
            this.BT_Continue.TabStop = false;
            this.BT_Continue.Text = "Save";
            this.BT_Continue.UseVisualStyleBackColor = false;
            this.BT_Continue.Click += new System.EventHandler(this.BT_Continue_Click);
            // 
            // PswdChangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(339, 320);
            this.Controls.Add(this.roundedPanel1);
            this.Controls.Add(this.LB_ChangePSWD_Title);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.roundedPanel3);
            this.Controls.Add(this.BT_Continue);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "PswdChangeForm";
            this.Text = "PswdChangeForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PswdChangeForm_FormClosing);
            this.roundedPanel1.ResumeLayout(false);
            this.roundedPanel1.PerformLayout();
            this.roundedPanel3.ResumeLayout(false);
            this.roundedPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LB_ChangePSWD_Title;
        private System.Windows.Forms.Label label1;
        private RoundedPanel roundedPanel3;
        private System.Windows.Forms.TextBox TB_newPassword;
        private NoFocusButton BT_newPswdShow;
        private NoFocusButton BT_Continue;
        private RoundedPanel roundedPanel1;
        private System.Windows.Forms.TextBox TB_confirmPassword;
        private NoFocusButton BT_confirmPswdShow;
    }
}
