namespace PublicLic
{
    partial class Info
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Info));
            this.picSide = new System.Windows.Forms.PictureBox();
            this.grpRegCode = new System.Windows.Forms.GroupBox();
            this.lblRegPrompt = new System.Windows.Forms.Label();
            this.txtRegCode = new System.Windows.Forms.TextBox();
            this.lblRegCode1 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.grpYourDet = new System.Windows.Forms.GroupBox();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.lblCountryName = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblCityName = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPhones = new System.Windows.Forms.Label();
            this.lblAddr = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblFeedCust = new System.Windows.Forms.Label();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblErr = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picSide)).BeginInit();
            this.grpRegCode.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.grpYourDet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // picSide
            // 
            this.picSide.Image = ((System.Drawing.Image)(resources.GetObject("picSide.Image")));
            this.picSide.Location = new System.Drawing.Point(2, 4);
            this.picSide.Name = "picSide";
            this.picSide.Size = new System.Drawing.Size(127, 254);
            this.picSide.TabIndex = 0;
            this.picSide.TabStop = false;
            // 
            // grpRegCode
            // 
            this.grpRegCode.Controls.Add(this.lblRegPrompt);
            this.grpRegCode.Controls.Add(this.txtRegCode);
            this.grpRegCode.Controls.Add(this.lblRegCode1);
            this.grpRegCode.Location = new System.Drawing.Point(284, 19);
            this.grpRegCode.Name = "grpRegCode";
            this.grpRegCode.Size = new System.Drawing.Size(123, 162);
            this.grpRegCode.TabIndex = 1;
            this.grpRegCode.TabStop = false;
            this.grpRegCode.Text = "Enter Registration/Order Code";
            // 
            // lblRegPrompt
            // 
            this.lblRegPrompt.AutoSize = true;
            this.lblRegPrompt.Location = new System.Drawing.Point(13, 140);
            this.lblRegPrompt.Name = "lblRegPrompt";
            this.lblRegPrompt.Size = new System.Drawing.Size(213, 13);
            this.lblRegPrompt.TabIndex = 2;
            this.lblRegPrompt.Text = "Type your Order / Registration Code Here: -";
            // 
            // txtRegCode
            // 
            this.txtRegCode.Location = new System.Drawing.Point(16, 156);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.Size = new System.Drawing.Size(380, 20);
            this.txtRegCode.TabIndex = 1;
            // 
            // lblRegCode1
            // 
            this.lblRegCode1.Location = new System.Drawing.Point(13, 21);
            this.lblRegCode1.Name = "lblRegCode1";
            this.lblRegCode1.Size = new System.Drawing.Size(405, 108);
            this.lblRegCode1.TabIndex = 0;
            this.lblRegCode1.Text = resources.GetString("lblRegCode1.Text");
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(226, 228);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(81, 33);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "&Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(484, 226);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(81, 33);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(139, 228);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(81, 33);
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = "&Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.lblInfo);
            this.grpInfo.Location = new System.Drawing.Point(413, 19);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(152, 158);
            this.grpInfo.TabIndex = 5;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Information";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(16, 26);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(405, 188);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            // 
            // grpYourDet
            // 
            this.grpYourDet.Controls.Add(this.txtCountry);
            this.grpYourDet.Controls.Add(this.lblCountryName);
            this.grpYourDet.Controls.Add(this.txtCity);
            this.grpYourDet.Controls.Add(this.lblCityName);
            this.grpYourDet.Controls.Add(this.txtPhone);
            this.grpYourDet.Controls.Add(this.txtAddress);
            this.grpYourDet.Controls.Add(this.txtEmail);
            this.grpYourDet.Controls.Add(this.txtName);
            this.grpYourDet.Controls.Add(this.lblPhones);
            this.grpYourDet.Controls.Add(this.lblAddr);
            this.grpYourDet.Controls.Add(this.lblEmail);
            this.grpYourDet.Controls.Add(this.lblName);
            this.grpYourDet.Controls.Add(this.lblFeedCust);
            this.grpYourDet.Location = new System.Drawing.Point(139, 19);
            this.grpYourDet.Name = "grpYourDet";
            this.grpYourDet.Size = new System.Drawing.Size(122, 147);
            this.grpYourDet.TabIndex = 6;
            this.grpYourDet.TabStop = false;
            this.grpYourDet.Text = "Your Details";
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(262, 169);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(112, 20);
            this.txtCountry.TabIndex = 13;
            // 
            // lblCountryName
            // 
            this.lblCountryName.AutoSize = true;
            this.lblCountryName.Location = new System.Drawing.Point(207, 172);
            this.lblCountryName.Name = "lblCountryName";
            this.lblCountryName.Size = new System.Drawing.Size(49, 13);
            this.lblCountryName.TabIndex = 12;
            this.lblCountryName.Text = "C&ountry :";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(79, 169);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(126, 20);
            this.txtCity.TabIndex = 11;
            // 
            // lblCityName
            // 
            this.lblCityName.AutoSize = true;
            this.lblCityName.Location = new System.Drawing.Point(47, 172);
            this.lblCityName.Name = "lblCityName";
            this.lblCityName.Size = new System.Drawing.Size(30, 13);
            this.lblCityName.TabIndex = 10;
            this.lblCityName.Text = "&City :";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(79, 143);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(230, 20);
            this.txtPhone.TabIndex = 8;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(79, 96);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(295, 41);
            this.txtAddress.TabIndex = 7;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(79, 70);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(295, 20);
            this.txtEmail.TabIndex = 6;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(79, 44);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(230, 20);
            this.txtName.TabIndex = 5;
            // 
            // lblPhones
            // 
            this.lblPhones.AutoSize = true;
            this.lblPhones.Location = new System.Drawing.Point(28, 145);
            this.lblPhones.Name = "lblPhones";
            this.lblPhones.Size = new System.Drawing.Size(49, 13);
            this.lblPhones.TabIndex = 4;
            this.lblPhones.Text = "&Phones :";
            // 
            // lblAddr
            // 
            this.lblAddr.AutoSize = true;
            this.lblAddr.Location = new System.Drawing.Point(26, 99);
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Size = new System.Drawing.Size(51, 13);
            this.lblAddr.TabIndex = 3;
            this.lblAddr.Text = "&Address :";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(39, 73);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(38, 13);
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "&Email :";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(36, 46);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "&Name :";
            // 
            // lblFeedCust
            // 
            this.lblFeedCust.Location = new System.Drawing.Point(16, 21);
            this.lblFeedCust.Name = "lblFeedCust";
            this.lblFeedCust.Size = new System.Drawing.Size(405, 20);
            this.lblFeedCust.TabIndex = 0;
            this.lblFeedCust.Text = "Please provide the following information to proceed: -";
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // lblErr
            // 
            this.lblErr.ForeColor = System.Drawing.Color.Maroon;
            this.lblErr.Location = new System.Drawing.Point(313, 228);
            this.lblErr.Name = "lblErr";
            this.lblErr.Size = new System.Drawing.Size(165, 33);
            this.lblErr.TabIndex = 10;
            // 
            // Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(568, 263);
            this.Controls.Add(this.lblErr);
            this.Controls.Add(this.grpYourDet);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.grpRegCode);
            this.Controls.Add(this.picSide);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Info";
            ((System.ComponentModel.ISupportInitialize)(this.picSide)).EndInit();
            this.grpRegCode.ResumeLayout(false);
            this.grpRegCode.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.grpYourDet.ResumeLayout(false);
            this.grpYourDet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picSide;
        private System.Windows.Forms.GroupBox grpRegCode;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblRegCode1;
        private System.Windows.Forms.Label lblRegPrompt;
        private System.Windows.Forms.TextBox txtRegCode;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.GroupBox grpYourDet;
        private System.Windows.Forms.Label lblFeedCust;
        private System.Windows.Forms.Label lblAddr;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPhones;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.Label lblCountryName;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblCityName;
        private System.Windows.Forms.Label lblErr;
    }
}
