namespace Keitaiekids
{
    partial class fChildRegist
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFelicaID = new System.Windows.Forms.Label();
            this.txtFelicaID = new System.Windows.Forms.TextBox();
            this.lblChildName = new System.Windows.Forms.Label();
            this.txtChildName = new System.Windows.Forms.TextBox();
            this.lblParentName = new System.Windows.Forms.Label();
            this.txtParentName = new System.Windows.Forms.TextBox();
            this.lblMail1 = new System.Windows.Forms.Label();
            this.txtMail1 = new System.Windows.Forms.TextBox();
            this.lblMail2 = new System.Windows.Forms.Label();
            this.txtMail2 = new System.Windows.Forms.TextBox();
            this.btnFelica = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFelicaID
            // 
            this.lblFelicaID.Location = new System.Drawing.Point(12, 18);
            this.lblFelicaID.Name = "lblFelicaID";
            this.lblFelicaID.Size = new System.Drawing.Size(100, 20);
            this.lblFelicaID.TabIndex = 0;
            this.lblFelicaID.Text = "FelicaID";
            // 
            // txtFelicaID
            // 
            this.txtFelicaID.Location = new System.Drawing.Point(118, 15);
            this.txtFelicaID.Name = "txtFelicaID";
            this.txtFelicaID.Size = new System.Drawing.Size(200, 19);
            this.txtFelicaID.TabIndex = 1;
            // 
            // lblChildName
            // 
            this.lblChildName.Location = new System.Drawing.Point(12, 48);
            this.lblChildName.Name = "lblChildName";
            this.lblChildName.Size = new System.Drawing.Size(100, 20);
            this.lblChildName.TabIndex = 2;
            this.lblChildName.Text = "児童名";
            // 
            // txtChildName
            // 
            this.txtChildName.Location = new System.Drawing.Point(118, 45);
            this.txtChildName.Name = "txtChildName";
            this.txtChildName.Size = new System.Drawing.Size(280, 19);
            this.txtChildName.TabIndex = 3;
            // 
            // lblParentName
            // 
            this.lblParentName.Location = new System.Drawing.Point(12, 78);
            this.lblParentName.Name = "lblParentName";
            this.lblParentName.Size = new System.Drawing.Size(100, 20);
            this.lblParentName.TabIndex = 4;
            this.lblParentName.Text = "保護者名";
            // 
            // txtParentName
            // 
            this.txtParentName.Location = new System.Drawing.Point(118, 75);
            this.txtParentName.Name = "txtParentName";
            this.txtParentName.Size = new System.Drawing.Size(280, 19);
            this.txtParentName.TabIndex = 5;
            // 
            // lblMail1
            // 
            this.lblMail1.Location = new System.Drawing.Point(12, 108);
            this.lblMail1.Name = "lblMail1";
            this.lblMail1.Size = new System.Drawing.Size(100, 20);
            this.lblMail1.TabIndex = 6;
            this.lblMail1.Text = "メールアドレス1";
            // 
            // txtMail1
            // 
            this.txtMail1.Location = new System.Drawing.Point(118, 105);
            this.txtMail1.Name = "txtMail1";
            this.txtMail1.Size = new System.Drawing.Size(280, 19);
            this.txtMail1.TabIndex = 7;
            // 
            // lblMail2
            // 
            this.lblMail2.Location = new System.Drawing.Point(12, 138);
            this.lblMail2.Name = "lblMail2";
            this.lblMail2.Size = new System.Drawing.Size(100, 20);
            this.lblMail2.TabIndex = 8;
            this.lblMail2.Text = "メールアドレス2";
            // 
            // txtMail2
            // 
            this.txtMail2.Location = new System.Drawing.Point(118, 135);
            this.txtMail2.Name = "txtMail2";
            this.txtMail2.Size = new System.Drawing.Size(280, 19);
            this.txtMail2.TabIndex = 9;
            // 
            // btnFelica
            // 
            this.btnFelica.Location = new System.Drawing.Point(324, 13);
            this.btnFelica.Name = "btnFelica";
            this.btnFelica.Size = new System.Drawing.Size(74, 23);
            this.btnFelica.TabIndex = 10;
            this.btnFelica.Text = "カード読取";
            this.btnFelica.UseVisualStyleBackColor = true;
            this.btnFelica.Click += new System.EventHandler(this.btnFelica_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(242, 170);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(323, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // fChildRegist
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 205);
            this.Controls.Add(this.lblFelicaID);
            this.Controls.Add(this.txtFelicaID);
            this.Controls.Add(this.lblChildName);
            this.Controls.Add(this.txtChildName);
            this.Controls.Add(this.lblParentName);
            this.Controls.Add(this.txtParentName);
            this.Controls.Add(this.lblMail1);
            this.Controls.Add(this.txtMail1);
            this.Controls.Add(this.lblMail2);
            this.Controls.Add(this.txtMail2);
            this.Controls.Add(this.btnFelica);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fChildRegist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.fChildRegist_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFelicaID;
        private System.Windows.Forms.TextBox txtFelicaID;
        private System.Windows.Forms.Label lblChildName;
        private System.Windows.Forms.TextBox txtChildName;
        private System.Windows.Forms.Label lblParentName;
        private System.Windows.Forms.TextBox txtParentName;
        private System.Windows.Forms.Label lblMail1;
        private System.Windows.Forms.TextBox txtMail1;
        private System.Windows.Forms.Label lblMail2;
        private System.Windows.Forms.TextBox txtMail2;
        private System.Windows.Forms.Button btnFelica;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
