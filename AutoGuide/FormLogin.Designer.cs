namespace AutoGuide
{
    partial class FormLogin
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.panel1 = new System.Windows.Forms.Panel();
            this.textUserPwd = new System.Windows.Forms.TextBox();
            this.textUserId = new System.Windows.Forms.TextBox();
            this.lbl_comment = new System.Windows.Forms.Label();
            this.picLoginClose = new System.Windows.Forms.PictureBox();
            this.picLoginMin = new System.Windows.Forms.PictureBox();
            this.btnFindPwd = new System.Windows.Forms.Button();
            this.btnFindId = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.chkIdSave = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginMin)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::AutoGuide.Properties.Resources.loginWin_bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(this.textUserPwd);
            this.panel1.Controls.Add(this.textUserId);
            this.panel1.Controls.Add(this.lbl_comment);
            this.panel1.Controls.Add(this.picLoginClose);
            this.panel1.Controls.Add(this.picLoginMin);
            this.panel1.Controls.Add(this.btnFindPwd);
            this.panel1.Controls.Add(this.btnFindId);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.chkIdSave);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(382, 207);
            this.panel1.TabIndex = 1;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // textUserPwd
            // 
            this.textUserPwd.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textUserPwd.Location = new System.Drawing.Point(96, 92);
            this.textUserPwd.Name = "textUserPwd";
            this.textUserPwd.PasswordChar = '*';
            this.textUserPwd.Size = new System.Drawing.Size(145, 25);
            this.textUserPwd.TabIndex = 13;
            this.textUserPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textUserPwd_KeyPress);
            // 
            // textUserId
            // 
            this.textUserId.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textUserId.Location = new System.Drawing.Point(96, 61);
            this.textUserId.Name = "textUserId";
            this.textUserId.Size = new System.Drawing.Size(145, 25);
            this.textUserId.TabIndex = 12;
            this.textUserId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textUserId_KeyPress);
            // 
            // lbl_comment
            // 
            this.lbl_comment.AutoSize = true;
            this.lbl_comment.BackColor = System.Drawing.Color.Transparent;
            this.lbl_comment.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_comment.Location = new System.Drawing.Point(32, 167);
            this.lbl_comment.Name = "lbl_comment";
            this.lbl_comment.Size = new System.Drawing.Size(262, 15);
            this.lbl_comment.TabIndex = 11;
            this.lbl_comment.Text = "* 아이디 하나당 PC 한 대만 사용이 가능합니다.";
            // 
            // picLoginClose
            // 
            this.picLoginClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLoginClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLoginClose.Image = global::AutoGuide.Properties.Resources.x;
            this.picLoginClose.Location = new System.Drawing.Point(344, 12);
            this.picLoginClose.Name = "picLoginClose";
            this.picLoginClose.Size = new System.Drawing.Size(25, 23);
            this.picLoginClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLoginClose.TabIndex = 9;
            this.picLoginClose.TabStop = false;
            this.picLoginClose.Click += new System.EventHandler(this.picLoginClose_Click);
            // 
            // picLoginMin
            // 
            this.picLoginMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLoginMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLoginMin.Image = global::AutoGuide.Properties.Resources._;
            this.picLoginMin.Location = new System.Drawing.Point(319, 12);
            this.picLoginMin.Name = "picLoginMin";
            this.picLoginMin.Size = new System.Drawing.Size(23, 23);
            this.picLoginMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLoginMin.TabIndex = 8;
            this.picLoginMin.TabStop = false;
            this.picLoginMin.Click += new System.EventHandler(this.picLoginMin_Click);
            // 
            // btnFindPwd
            // 
            this.btnFindPwd.BackColor = System.Drawing.Color.White;
            this.btnFindPwd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFindPwd.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFindPwd.Location = new System.Drawing.Point(146, 127);
            this.btnFindPwd.Margin = new System.Windows.Forms.Padding(0);
            this.btnFindPwd.Name = "btnFindPwd";
            this.btnFindPwd.Size = new System.Drawing.Size(95, 24);
            this.btnFindPwd.TabIndex = 7;
            this.btnFindPwd.Text = "비밀번호찾기";
            this.btnFindPwd.UseVisualStyleBackColor = false;
            this.btnFindPwd.Click += new System.EventHandler(this.btnFindPwd_Click);
            // 
            // btnFindId
            // 
            this.btnFindId.BackColor = System.Drawing.Color.White;
            this.btnFindId.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFindId.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFindId.Location = new System.Drawing.Point(33, 127);
            this.btnFindId.Margin = new System.Windows.Forms.Padding(0);
            this.btnFindId.Name = "btnFindId";
            this.btnFindId.Size = new System.Drawing.Size(95, 24);
            this.btnFindId.TabIndex = 6;
            this.btnFindId.Text = "아이디찾기";
            this.btnFindId.UseVisualStyleBackColor = false;
            this.btnFindId.Click += new System.EventHandler(this.btnFindId_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogin.BackgroundImage")));
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogin.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnLogin.Location = new System.Drawing.Point(249, 59);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(100, 55);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // chkIdSave
            // 
            this.chkIdSave.AutoSize = true;
            this.chkIdSave.BackColor = System.Drawing.Color.White;
            this.chkIdSave.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkIdSave.Location = new System.Drawing.Point(269, 132);
            this.chkIdSave.Name = "chkIdSave";
            this.chkIdSave.Size = new System.Drawing.Size(86, 19);
            this.chkIdSave.TabIndex = 4;
            this.chkIdSave.Text = "아이디저장";
            this.chkIdSave.UseVisualStyleBackColor = false;
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 207);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormLogin";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginMin)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lbl_comment;
        private System.Windows.Forms.PictureBox picLoginClose;
        private System.Windows.Forms.PictureBox picLoginMin;
        private System.Windows.Forms.Button btnFindPwd;
        private System.Windows.Forms.Button btnFindId;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.CheckBox chkIdSave;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textUserId;
        public System.Windows.Forms.TextBox textUserPwd;
    }
}
