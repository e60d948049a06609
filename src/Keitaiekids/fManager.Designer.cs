namespace Keitaiekids
{
    partial class fManager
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fManager));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnPassword = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkConfirmBeforeSend = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkCc = new System.Windows.Forms.CheckBox();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOwner = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtShisetsu = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtPopUserId = new System.Windows.Forms.TextBox();
            this.txtPopPassword = new System.Windows.Forms.TextBox();
            this.lblPopUserId = new System.Windows.Forms.Label();
            this.lblPopPassword = new System.Windows.Forms.Label();
            this.txtPopPort = new System.Windows.Forms.TextBox();
            this.txtPopServer = new System.Windows.Forms.TextBox();
            this.lblPopPort = new System.Windows.Forms.Label();
            this.lblPopServer = new System.Windows.Forms.Label();
            this.chkPopBeforeSmtp = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkSsl = new System.Windows.Forms.CheckBox();
            this.chkSmtpAuth = new System.Windows.Forms.CheckBox();
            this.txtSmtpUserId = new System.Windows.Forms.TextBox();
            this.txtSmtpPort = new System.Windows.Forms.TextBox();
            this.txtSmtpPassword = new System.Windows.Forms.TextBox();
            this.txtSmtpServer = new System.Windows.Forms.TextBox();
            this.lblSmtpUserId = new System.Windows.Forms.Label();
            this.lblSmtpPassword = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtOutBody = new System.Windows.Forms.TextBox();
            this.txtOutSubject = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtInBody = new System.Windows.Forms.TextBox();
            this.txtInSubject = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtFreeBody = new System.Windows.Forms.TextBox();
            this.txtFreeSubject = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txtRestBody = new System.Windows.Forms.TextBox();
            this.txtRestSubject = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnExChild = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgvChildList = new System.Windows.Forms.DataGridView();
            this.ChildName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FelicaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ParentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mail1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mail2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kubun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.btnOut = new System.Windows.Forms.Button();
            this.btnIn = new System.Windows.Forms.Button();
            this.btnRest = new System.Windows.Forms.Button();
            this.btnFree = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.dgvMailList = new System.Windows.Forms.DataGridView();
            this.clmCheckbox2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FelicaID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChildName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParentName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mail12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mail22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kubun2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblOutBackColor = new System.Windows.Forms.Label();
            this.lblInBackColor = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btnBgcOut = new System.Windows.Forms.Button();
            this.btnBgcIn = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnSanshou = new System.Windows.Forms.Button();
            this.txtSound = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChildList)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailList)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.Location = new System.Drawing.Point(19, 23);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(474, 367);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage1.Controls.Add(this.btnPassword);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(466, 340);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "全般";
            // 
            // btnPassword
            // 
            this.btnPassword.BackColor = System.Drawing.SystemColors.Control;
            this.btnPassword.Location = new System.Drawing.Point(23, 285);
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(250, 35);
            this.btnPassword.TabIndex = 13;
            this.btnPassword.Text = "パスワードを消去する（再設定）";
            this.btnPassword.UseVisualStyleBackColor = true;
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkConfirmBeforeSend);
            this.groupBox6.Location = new System.Drawing.Point(20, 205);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(427, 64);
            this.groupBox6.TabIndex = 12;
            this.groupBox6.TabStop = false;
            // 
            // chkConfirmBeforeSend
            // 
            this.chkConfirmBeforeSend.AutoSize = true;
            this.chkConfirmBeforeSend.Location = new System.Drawing.Point(20, 21);
            this.chkConfirmBeforeSend.Name = "chkConfirmBeforeSend";
            this.chkConfirmBeforeSend.Size = new System.Drawing.Size(171, 19);
            this.chkConfirmBeforeSend.TabIndex = 18;
            this.chkConfirmBeforeSend.Text = "メール送信前に確認する";
            this.toolTip1.SetToolTip(this.chkConfirmBeforeSend, "同じ時間帯に入室する生徒と退室する生徒が\r\n混在する場合、誤操作を防止するために確認\r\n画面を表示します。\r\n");
            this.chkConfirmBeforeSend.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkCc);
            this.groupBox5.Controls.Add(this.txtMail);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.txtTel);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.txtOwner);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.txtShisetsu);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(20, 18);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(427, 172);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "施設";
            // 
            // chkCc
            // 
            this.chkCc.AutoSize = true;
            this.chkCc.Location = new System.Drawing.Point(109, 139);
            this.chkCc.Name = "chkCc";
            this.chkCc.Size = new System.Drawing.Size(111, 19);
            this.chkCc.TabIndex = 17;
            this.chkCc.Text = "CCで受け取る";
            this.chkCc.UseVisualStyleBackColor = true;
            // 
            // txtMail
            // 
            this.txtMail.BackColor = System.Drawing.SystemColors.Window;
            this.txtMail.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMail.Location = new System.Drawing.Point(109, 111);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(248, 22);
            this.txtMail.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(17, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 15);
            this.label4.TabIndex = 15;
            this.label4.Text = "メールアドレス";
            // 
            // txtTel
            // 
            this.txtTel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTel.Location = new System.Drawing.Point(109, 83);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(144, 22);
            this.txtTel.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(17, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "電話番号";
            // 
            // txtOwner
            // 
            this.txtOwner.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOwner.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOwner.Location = new System.Drawing.Point(109, 55);
            this.txtOwner.Name = "txtOwner";
            this.txtOwner.Size = new System.Drawing.Size(144, 22);
            this.txtOwner.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(17, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "代表者名";
            // 
            // txtShisetsu
            // 
            this.txtShisetsu.BackColor = System.Drawing.SystemColors.Window;
            this.txtShisetsu.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtShisetsu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtShisetsu.Location = new System.Drawing.Point(109, 27);
            this.txtShisetsu.Name = "txtShisetsu";
            this.txtShisetsu.Size = new System.Drawing.Size(248, 22);
            this.txtShisetsu.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(17, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "施設名称";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(466, 340);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "メールサーバー";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtPopUserId);
            this.groupBox4.Controls.Add(this.txtPopPassword);
            this.groupBox4.Controls.Add(this.lblPopUserId);
            this.groupBox4.Controls.Add(this.lblPopPassword);
            this.groupBox4.Controls.Add(this.txtPopPort);
            this.groupBox4.Controls.Add(this.txtPopServer);
            this.groupBox4.Controls.Add(this.lblPopPort);
            this.groupBox4.Controls.Add(this.lblPopServer);
            this.groupBox4.Controls.Add(this.chkPopBeforeSmtp);
            this.groupBox4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox4.Location = new System.Drawing.Point(17, 178);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(427, 144);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "POP";
            // 
            // txtPopUserId
            // 
            this.txtPopUserId.BackColor = System.Drawing.SystemColors.Window;
            this.txtPopUserId.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPopUserId.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPopUserId.Location = new System.Drawing.Point(98, 78);
            this.txtPopUserId.Name = "txtPopUserId";
            this.txtPopUserId.Size = new System.Drawing.Size(239, 22);
            this.txtPopUserId.TabIndex = 6;
            // 
            // txtPopPassword
            // 
            this.txtPopPassword.BackColor = System.Drawing.SystemColors.Window;
            this.txtPopPassword.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPopPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPopPassword.Location = new System.Drawing.Point(98, 106);
            this.txtPopPassword.Name = "txtPopPassword";
            this.txtPopPassword.PasswordChar = '*';
            this.txtPopPassword.Size = new System.Drawing.Size(161, 22);
            this.txtPopPassword.TabIndex = 8;
            // 
            // lblPopUserId
            // 
            this.lblPopUserId.AutoSize = true;
            this.lblPopUserId.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPopUserId.Location = new System.Drawing.Point(17, 81);
            this.lblPopUserId.Name = "lblPopUserId";
            this.lblPopUserId.Size = new System.Drawing.Size(69, 15);
            this.lblPopUserId.TabIndex = 5;
            this.lblPopUserId.Text = "ユーザーID";
            // 
            // lblPopPassword
            // 
            this.lblPopPassword.AutoSize = true;
            this.lblPopPassword.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPopPassword.Location = new System.Drawing.Point(17, 109);
            this.lblPopPassword.Name = "lblPopPassword";
            this.lblPopPassword.Size = new System.Drawing.Size(64, 15);
            this.lblPopPassword.TabIndex = 7;
            this.lblPopPassword.Text = "パスワード";
            // 
            // txtPopPort
            // 
            this.txtPopPort.BackColor = System.Drawing.SystemColors.Window;
            this.txtPopPort.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPopPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPopPort.Location = new System.Drawing.Point(354, 50);
            this.txtPopPort.Name = "txtPopPort";
            this.txtPopPort.Size = new System.Drawing.Size(43, 22);
            this.txtPopPort.TabIndex = 4;
            this.txtPopPort.Text = "110";
            // 
            // txtPopServer
            // 
            this.txtPopServer.BackColor = System.Drawing.SystemColors.Window;
            this.txtPopServer.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPopServer.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPopServer.Location = new System.Drawing.Point(98, 50);
            this.txtPopServer.Name = "txtPopServer";
            this.txtPopServer.Size = new System.Drawing.Size(161, 22);
            this.txtPopServer.TabIndex = 2;
            // 
            // lblPopPort
            // 
            this.lblPopPort.AutoSize = true;
            this.lblPopPort.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPopPort.Location = new System.Drawing.Point(273, 53);
            this.lblPopPort.Name = "lblPopPort";
            this.lblPopPort.Size = new System.Drawing.Size(72, 15);
            this.lblPopPort.TabIndex = 3;
            this.lblPopPort.Text = "ポート番号";
            // 
            // lblPopServer
            // 
            this.lblPopServer.AutoSize = true;
            this.lblPopServer.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPopServer.Location = new System.Drawing.Point(17, 53);
            this.lblPopServer.Name = "lblPopServer";
            this.lblPopServer.Size = new System.Drawing.Size(71, 15);
            this.lblPopServer.TabIndex = 1;
            this.lblPopServer.Text = "サーバー名";
            // 
            // chkPopBeforeSmtp
            // 
            this.chkPopBeforeSmtp.AutoSize = true;
            this.chkPopBeforeSmtp.Location = new System.Drawing.Point(20, 21);
            this.chkPopBeforeSmtp.Name = "chkPopBeforeSmtp";
            this.chkPopBeforeSmtp.Size = new System.Drawing.Size(174, 19);
            this.chkPopBeforeSmtp.TabIndex = 0;
            this.chkPopBeforeSmtp.Text = "POP before SMTP認証";
            this.chkPopBeforeSmtp.UseVisualStyleBackColor = true;
            this.chkPopBeforeSmtp.CheckedChanged += new System.EventHandler(this.chkPopBeforeSmtp_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkSsl);
            this.groupBox3.Controls.Add(this.chkSmtpAuth);
            this.groupBox3.Controls.Add(this.txtSmtpUserId);
            this.groupBox3.Controls.Add(this.txtSmtpPort);
            this.groupBox3.Controls.Add(this.txtSmtpPassword);
            this.groupBox3.Controls.Add(this.txtSmtpServer);
            this.groupBox3.Controls.Add(this.lblSmtpUserId);
            this.groupBox3.Controls.Add(this.lblSmtpPassword);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3.Location = new System.Drawing.Point(17, 18);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(427, 145);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "SMTP";
            // 
            // chkSsl
            // 
            this.chkSsl.AutoSize = true;
            this.chkSsl.Location = new System.Drawing.Point(131, 55);
            this.chkSsl.Name = "chkSsl";
            this.chkSsl.Size = new System.Drawing.Size(52, 19);
            this.chkSsl.TabIndex = 5;
            this.chkSsl.Text = "SSL";
            this.chkSsl.UseVisualStyleBackColor = true;
            // 
            // chkSmtpAuth
            // 
            this.chkSmtpAuth.AutoSize = true;
            this.chkSmtpAuth.Location = new System.Drawing.Point(20, 55);
            this.chkSmtpAuth.Name = "chkSmtpAuth";
            this.chkSmtpAuth.Size = new System.Drawing.Size(94, 19);
            this.chkSmtpAuth.TabIndex = 4;
            this.chkSmtpAuth.Text = "SMTP認証";
            this.chkSmtpAuth.UseVisualStyleBackColor = true;
            this.chkSmtpAuth.CheckedChanged += new System.EventHandler(this.chkSmtpAuth_CheckedChanged);
            // 
            // txtSmtpUserId
            // 
            this.txtSmtpUserId.BackColor = System.Drawing.SystemColors.Window;
            this.txtSmtpUserId.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSmtpUserId.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpUserId.Location = new System.Drawing.Point(98, 81);
            this.txtSmtpUserId.Name = "txtSmtpUserId";
            this.txtSmtpUserId.Size = new System.Drawing.Size(239, 22);
            this.txtSmtpUserId.TabIndex = 7;
            // 
            // txtSmtpPort
            // 
            this.txtSmtpPort.BackColor = System.Drawing.SystemColors.Window;
            this.txtSmtpPort.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSmtpPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpPort.Location = new System.Drawing.Point(354, 27);
            this.txtSmtpPort.Name = "txtSmtpPort";
            this.txtSmtpPort.Size = new System.Drawing.Size(43, 22);
            this.txtSmtpPort.TabIndex = 3;
            this.txtSmtpPort.Text = "25";
            // 
            // txtSmtpPassword
            // 
            this.txtSmtpPassword.BackColor = System.Drawing.SystemColors.Window;
            this.txtSmtpPassword.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSmtpPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpPassword.Location = new System.Drawing.Point(98, 109);
            this.txtSmtpPassword.Name = "txtSmtpPassword";
            this.txtSmtpPassword.PasswordChar = '*';
            this.txtSmtpPassword.Size = new System.Drawing.Size(161, 22);
            this.txtSmtpPassword.TabIndex = 9;
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.BackColor = System.Drawing.SystemColors.Window;
            this.txtSmtpServer.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSmtpServer.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpServer.Location = new System.Drawing.Point(98, 27);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(161, 22);
            this.txtSmtpServer.TabIndex = 1;
            // 
            // lblSmtpUserId
            // 
            this.lblSmtpUserId.AutoSize = true;
            this.lblSmtpUserId.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSmtpUserId.Location = new System.Drawing.Point(17, 84);
            this.lblSmtpUserId.Name = "lblSmtpUserId";
            this.lblSmtpUserId.Size = new System.Drawing.Size(69, 15);
            this.lblSmtpUserId.TabIndex = 6;
            this.lblSmtpUserId.Text = "ユーザーID";
            // 
            // lblSmtpPassword
            // 
            this.lblSmtpPassword.AutoSize = true;
            this.lblSmtpPassword.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSmtpPassword.Location = new System.Drawing.Point(17, 112);
            this.lblSmtpPassword.Name = "lblSmtpPassword";
            this.lblSmtpPassword.Size = new System.Drawing.Size(64, 15);
            this.lblSmtpPassword.TabIndex = 8;
            this.lblSmtpPassword.Text = "パスワード";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(273, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 15);
            this.label6.TabIndex = 2;
            this.label6.Text = "ポート番号";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(17, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "サーバー名";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(466, 340);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "テンプレート①";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtOutBody);
            this.groupBox2.Controls.Add(this.txtOutSubject);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(20, 177);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(427, 145);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "退室用";
            // 
            // txtOutBody
            // 
            this.txtOutBody.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutBody.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOutBody.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOutBody.Location = new System.Drawing.Point(60, 59);
            this.txtOutBody.Multiline = true;
            this.txtOutBody.Name = "txtOutBody";
            this.txtOutBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutBody.Size = new System.Drawing.Size(349, 68);
            this.txtOutBody.TabIndex = 3;
            // 
            // txtOutSubject
            // 
            this.txtOutSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutSubject.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOutSubject.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOutSubject.Location = new System.Drawing.Point(60, 27);
            this.txtOutSubject.Name = "txtOutSubject";
            this.txtOutSubject.Size = new System.Drawing.Size(349, 22);
            this.txtOutSubject.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(17, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 15);
            this.label14.TabIndex = 2;
            this.label14.Text = "本文";
            this.toolTip1.SetToolTip(this.label14, "%S1%  施設名称\r\n%S2%  代表者名\r\n%S3%  電話番号\r\n%J1%  児童名\r\n%J2%  保護者名\r\n%T1%  日付(YYYY/MM/DD)\r\n%T2%  時刻(HH:MM:SS)\r\n");
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(17, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 15);
            this.label15.TabIndex = 0;
            this.label15.Text = "件名";
            this.toolTip1.SetToolTip(this.label15, "%S1%  施設名称\r\n%S2%  代表者名\r\n%S3%  電話番号\r\n%J1%  児童名\r\n%J2%  保護者名\r\n%T1%  日付(YYYY/MM/DD)\r\n%T2%  時刻(HH:MM:SS)\r\n");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtInBody);
            this.groupBox1.Controls.Add(this.txtInSubject);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(20, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(427, 145);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "入室用";
            // 
            // txtInBody
            // 
            this.txtInBody.BackColor = System.Drawing.SystemColors.Window;
            this.txtInBody.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtInBody.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInBody.Location = new System.Drawing.Point(60, 59);
            this.txtInBody.Multiline = true;
            this.txtInBody.Name = "txtInBody";
            this.txtInBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInBody.Size = new System.Drawing.Size(349, 68);
            this.txtInBody.TabIndex = 3;
            // 
            // txtInSubject
            // 
            this.txtInSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtInSubject.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtInSubject.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInSubject.Location = new System.Drawing.Point(60, 27);
            this.txtInSubject.Name = "txtInSubject";
            this.txtInSubject.Size = new System.Drawing.Size(349, 22);
            this.txtInSubject.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(17, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 15);
            this.label13.TabIndex = 2;
            this.label13.Text = "本文";
            this.toolTip1.SetToolTip(this.label13, "%S1%  施設名称\r\n%S2%  代表者名\r\n%S3%  電話番号\r\n%J1%  児童名\r\n%J2%  保護者名\r\n%T1%  日付(YYYY/MM/DD)\r\n%T2%  時刻(HH:MM:SS)\r\n");
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(17, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(37, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "件名";
            this.toolTip1.SetToolTip(this.label16, "%S1%  施設名称\r\n%S2%  代表者名\r\n%S3%  電話番号\r\n%J1%  児童名\r\n%J2%  保護者名\r\n%T1%  日付(YYYY/MM/DD)\r\n%T2%  時刻(HH:MM:SS)\r\n");
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage5.Controls.Add(this.groupBox7);
            this.tabPage5.Controls.Add(this.groupBox8);
            this.tabPage5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(466, 340);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "テンプレート②";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtFreeBody);
            this.groupBox7.Controls.Add(this.txtFreeSubject);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox7.Location = new System.Drawing.Point(20, 177);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(427, 145);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "フリーメール用";
            // 
            // txtFreeBody
            // 
            this.txtFreeBody.BackColor = System.Drawing.SystemColors.Window;
            this.txtFreeBody.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFreeBody.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtFreeBody.Location = new System.Drawing.Point(60, 59);
            this.txtFreeBody.Multiline = true;
            this.txtFreeBody.Name = "txtFreeBody";
            this.txtFreeBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFreeBody.Size = new System.Drawing.Size(349, 68);
            this.txtFreeBody.TabIndex = 3;
            // 
            // txtFreeSubject
            // 
            this.txtFreeSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtFreeSubject.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFreeSubject.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtFreeSubject.Location = new System.Drawing.Point(60, 27);
            this.txtFreeSubject.Name = "txtFreeSubject";
            this.txtFreeSubject.Size = new System.Drawing.Size(349, 22);
            this.txtFreeSubject.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(17, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 15);
            this.label7.TabIndex = 2;
            this.label7.Text = "本文";
            this.toolTip1.SetToolTip(this.label7, "%S1%  施設名称\r\n%S2%  代表者名\r\n%S3%  電話番号\r\n%J1%  児童名\r\n%J2%  保護者名\r\n%T1%  日付(YYYY/MM/DD)\r\n%T2%  時刻(HH:MM:SS)\r\n");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(17, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "件名";
            this.toolTip1.SetToolTip(this.label8, "%S1%  施設名称\r\n%S2%  代表者名\r\n%S3%  電話番号\r\n%J1%  児童名\r\n%J2%  保護者名\r\n%T1%  日付(YYYY/MM/DD)\r\n%T2%  時刻(HH:MM:SS)\r\n");
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.txtRestBody);
            this.groupBox8.Controls.Add(this.txtRestSubject);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Controls.Add(this.label10);
            this.groupBox8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox8.Location = new System.Drawing.Point(20, 17);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(427, 145);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "確認用";
            // 
            // txtRestBody
            // 
            this.txtRestBody.BackColor = System.Drawing.SystemColors.Window;
            this.txtRestBody.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRestBody.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtRestBody.Location = new System.Drawing.Point(60, 59);
            this.txtRestBody.Multiline = true;
            this.txtRestBody.Name = "txtRestBody";
            this.txtRestBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRestBody.Size = new System.Drawing.Size(349, 68);
            this.txtRestBody.TabIndex = 3;
            // 
            // txtRestSubject
            // 
            this.txtRestSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtRestSubject.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRestSubject.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtRestSubject.Location = new System.Drawing.Point(60, 27);
            this.txtRestSubject.Name = "txtRestSubject";
            this.txtRestSubject.Size = new System.Drawing.Size(349, 22);
            this.txtRestSubject.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(17, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 15);
            this.label9.TabIndex = 2;
            this.label9.Text = "本文";
            this.toolTip1.SetToolTip(this.label9, "%S1%  施設名称\r\n%S2%  代表者名\r\n%S3%  電話番号\r\n%J1%  児童名\r\n%J2%  保護者名\r\n%T1%  日付(YYYY/MM/DD)\r\n%T2%  時刻(HH:MM:SS)\r\n");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(17, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 15);
            this.label10.TabIndex = 0;
            this.label10.Text = "件名";
            this.toolTip1.SetToolTip(this.label10, "%S1%  施設名称\r\n%S2%  代表者名\r\n%S3%  電話番号\r\n%J1%  児童名\r\n%J2%  保護者名\r\n%T1%  日付(YYYY/MM/DD)\r\n%T2%  時刻(HH:MM:SS)\r\n");
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage4.Controls.Add(this.btnExChild);
            this.tabPage4.Controls.Add(this.btnDel);
            this.tabPage4.Controls.Add(this.btnEdit);
            this.tabPage4.Controls.Add(this.btnAdd);
            this.tabPage4.Controls.Add(this.dgvChildList);
            this.tabPage4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(466, 340);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "児童";
            // 
            // btnExChild
            // 
            this.btnExChild.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExChild.Location = new System.Drawing.Point(19, 294);
            this.btnExChild.Name = "btnExChild";
            this.btnExChild.Size = new System.Drawing.Size(79, 35);
            this.btnExChild.TabIndex = 1;
            this.btnExChild.Text = "CSV出力";
            this.toolTip1.SetToolTip(this.btnExChild, "追加・修正・削除しても下の[OK]ボタンをクリック\r\nするまでデータに反映されません。");
            this.btnExChild.UseVisualStyleBackColor = true;
            this.btnExChild.Click += new System.EventHandler(this.btnExChild_Click);
            // 
            // btnDel
            // 
            this.btnDel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDel.Location = new System.Drawing.Point(365, 294);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(79, 35);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "削除";
            this.toolTip1.SetToolTip(this.btnDel, "削除しても下の[OK]ボタンをクリック\r\nするまでデータに反映されません。\r\n");
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEdit.Location = new System.Drawing.Point(280, 294);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(79, 35);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "修正";
            this.toolTip1.SetToolTip(this.btnEdit, "修正しても下の[OK]ボタンをクリック\r\nするまでデータに反映されません。\r\n");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAdd.Location = new System.Drawing.Point(195, 294);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(79, 35);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "追加";
            this.toolTip1.SetToolTip(this.btnAdd, "追加しても下の[OK]ボタンをクリック\r\nするまでデータに反映されません。\r\n");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvChildList
            // 
            this.dgvChildList.AllowUserToAddRows = false;
            this.dgvChildList.AllowUserToDeleteRows = false;
            this.dgvChildList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChildList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChildName,
            this.FelicaID,
            this.clmCheckbox,
            this.ParentName,
            this.Mail1,
            this.Mail2,
            this.Date,
            this.Kubun,
            this.Status});
            this.dgvChildList.Location = new System.Drawing.Point(19, 17);
            this.dgvChildList.Name = "dgvChildList";
            this.dgvChildList.ReadOnly = true;
            this.dgvChildList.RowHeadersVisible = false;
            this.dgvChildList.RowTemplate.Height = 21;
            this.dgvChildList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChildList.Size = new System.Drawing.Size(426, 271);
            this.dgvChildList.StandardTab = true;
            this.dgvChildList.TabIndex = 0;
            this.dgvChildList.DoubleClick += new System.EventHandler(this.dgvChildList_DoubleClick);
            // 
            // ChildName
            // 
            this.ChildName.DataPropertyName = "ChildName";
            this.ChildName.HeaderText = "児童名";
            this.ChildName.Name = "ChildName";
            this.ChildName.ReadOnly = true;
            this.ChildName.Width = 120;
            // 
            // FelicaID
            // 
            this.FelicaID.DataPropertyName = "FelicaID";
            this.FelicaID.HeaderText = "FelicaID";
            this.FelicaID.MinimumWidth = 2;
            this.FelicaID.Name = "FelicaID";
            this.FelicaID.ReadOnly = true;
            this.FelicaID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FelicaID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FelicaID.Visible = false;
            this.FelicaID.Width = 2;
            // 
            // clmCheckbox
            // 
            this.clmCheckbox.FalseValue = "false";
            this.clmCheckbox.HeaderText = "選択";
            this.clmCheckbox.Name = "clmCheckbox";
            this.clmCheckbox.ReadOnly = true;
            this.clmCheckbox.TrueValue = "true";
            this.clmCheckbox.Visible = false;
            // 
            // ParentName
            // 
            this.ParentName.DataPropertyName = "ParentName";
            this.ParentName.HeaderText = "保護者名";
            this.ParentName.Name = "ParentName";
            this.ParentName.ReadOnly = true;
            this.ParentName.Width = 120;
            // 
            // Mail1
            // 
            this.Mail1.DataPropertyName = "Mail1";
            this.Mail1.HeaderText = "メールアドレス";
            this.Mail1.Name = "Mail1";
            this.Mail1.ReadOnly = true;
            this.Mail1.Width = 166;
            // 
            // Mail2
            // 
            this.Mail2.DataPropertyName = "Mail2";
            this.Mail2.HeaderText = "Mail2";
            this.Mail2.Name = "Mail2";
            this.Mail2.ReadOnly = true;
            this.Mail2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mail2.Visible = false;
            this.Mail2.Width = 5;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "Date";
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Date.Visible = false;
            // 
            // Kubun
            // 
            this.Kubun.DataPropertyName = "Kubun";
            this.Kubun.HeaderText = "Kubun";
            this.Kubun.Name = "Kubun";
            this.Kubun.ReadOnly = true;
            this.Kubun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Kubun.Visible = false;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Status.Visible = false;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage6.Controls.Add(this.label18);
            this.tabPage6.Controls.Add(this.btnOut);
            this.tabPage6.Controls.Add(this.btnIn);
            this.tabPage6.Controls.Add(this.btnRest);
            this.tabPage6.Controls.Add(this.btnFree);
            this.tabPage6.Controls.Add(this.chkAll);
            this.tabPage6.Controls.Add(this.cmbStatus);
            this.tabPage6.Controls.Add(this.dgvMailList);
            this.tabPage6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(466, 340);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "一斉メール";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(227, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 15);
            this.label18.TabIndex = 20;
            this.label18.Text = "入退室状況";
            // 
            // btnOut
            // 
            this.btnOut.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOut.Location = new System.Drawing.Point(129, 288);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(97, 35);
            this.btnOut.TabIndex = 5;
            this.btnOut.Text = "退室";
            this.toolTip1.SetToolTip(this.btnOut, "テンプレート①で設定された\r\n退室メールを送信します。");
            this.btnOut.UseVisualStyleBackColor = true;
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // btnIn
            // 
            this.btnIn.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnIn.Location = new System.Drawing.Point(20, 288);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(97, 35);
            this.btnIn.TabIndex = 4;
            this.btnIn.Text = "入室";
            this.toolTip1.SetToolTip(this.btnIn, "テンプレート①で設定された\r\n入室メールを送信します。");
            this.btnIn.UseVisualStyleBackColor = true;
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // btnRest
            // 
            this.btnRest.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRest.Location = new System.Drawing.Point(238, 288);
            this.btnRest.Name = "btnRest";
            this.btnRest.Size = new System.Drawing.Size(97, 35);
            this.btnRest.TabIndex = 6;
            this.btnRest.Text = "確認";
            this.toolTip1.SetToolTip(this.btnRest, "テンプレート②で設定された\r\n確認メールを送信します。");
            this.btnRest.UseVisualStyleBackColor = true;
            this.btnRest.Click += new System.EventHandler(this.btnRest_Click);
            // 
            // btnFree
            // 
            this.btnFree.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFree.Location = new System.Drawing.Point(347, 288);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(97, 35);
            this.btnFree.TabIndex = 7;
            this.btnFree.Text = "フリーメール";
            this.toolTip1.SetToolTip(this.btnFree, "テンプレート②で設定された\r\nフリーメールを送信します。");
            this.btnFree.UseVisualStyleBackColor = true;
            this.btnFree.Click += new System.EventHandler(this.btnFree_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(20, 23);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(71, 19);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "全選択";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "全件",
            "入室",
            "退室",
            "確認",
            "その他"});
            this.cmbStatus.Location = new System.Drawing.Point(315, 21);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(97, 23);
            this.cmbStatus.TabIndex = 2;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // dgvMailList
            // 
            this.dgvMailList.AllowUserToAddRows = false;
            this.dgvMailList.AllowUserToDeleteRows = false;
            this.dgvMailList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMailList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCheckbox2,
            this.FelicaID2,
            this.ChildName2,
            this.ParentName2,
            this.Status2,
            this.Mail12,
            this.Mail22,
            this.Date2,
            this.Kubun2});
            this.dgvMailList.Location = new System.Drawing.Point(20, 53);
            this.dgvMailList.Name = "dgvMailList";
            this.dgvMailList.RowHeadersVisible = false;
            this.dgvMailList.RowTemplate.Height = 21;
            this.dgvMailList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMailList.Size = new System.Drawing.Size(426, 229);
            this.dgvMailList.StandardTab = true;
            this.dgvMailList.TabIndex = 3;
            this.dgvMailList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMailList_CellValueChanged);
            this.dgvMailList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvMailList_CurrentCellDirtyStateChanged);
            // 
            // clmCheckbox2
            // 
            this.clmCheckbox2.FalseValue = "false";
            this.clmCheckbox2.HeaderText = "選択";
            this.clmCheckbox2.Name = "clmCheckbox2";
            this.clmCheckbox2.TrueValue = "true";
            this.clmCheckbox2.Width = 50;
            // 
            // FelicaID2
            // 
            this.FelicaID2.DataPropertyName = "FelicaID";
            this.FelicaID2.HeaderText = "FelicaID";
            this.FelicaID2.MinimumWidth = 2;
            this.FelicaID2.Name = "FelicaID2";
            this.FelicaID2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FelicaID2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FelicaID2.Visible = false;
            this.FelicaID2.Width = 2;
            // 
            // ChildName2
            // 
            this.ChildName2.DataPropertyName = "ChildName";
            this.ChildName2.HeaderText = "児童名";
            this.ChildName2.Name = "ChildName2";
            this.ChildName2.ReadOnly = true;
            this.ChildName2.Width = 120;
            // 
            // ParentName2
            // 
            this.ParentName2.DataPropertyName = "ParentName";
            this.ParentName2.HeaderText = "保護者名";
            this.ParentName2.Name = "ParentName2";
            this.ParentName2.ReadOnly = true;
            this.ParentName2.Width = 120;
            // 
            // Status2
            // 
            this.Status2.DataPropertyName = "Status";
            this.Status2.HeaderText = "入退室状況";
            this.Status2.Name = "Status2";
            this.Status2.ReadOnly = true;
            this.Status2.Width = 120;
            // 
            // Mail12
            // 
            this.Mail12.DataPropertyName = "Mail1";
            this.Mail12.HeaderText = "メールアドレス";
            this.Mail12.Name = "Mail12";
            this.Mail12.ReadOnly = true;
            this.Mail12.Visible = false;
            this.Mail12.Width = 166;
            // 
            // Mail22
            // 
            this.Mail22.DataPropertyName = "Mail2";
            this.Mail22.HeaderText = "Mail2";
            this.Mail22.Name = "Mail22";
            this.Mail22.ReadOnly = true;
            this.Mail22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mail22.Visible = false;
            this.Mail22.Width = 5;
            // 
            // Date2
            // 
            this.Date2.DataPropertyName = "Date";
            this.Date2.HeaderText = "Date";
            this.Date2.Name = "Date2";
            this.Date2.ReadOnly = true;
            this.Date2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Date2.Visible = false;
            this.Date2.Width = 50;
            // 
            // Kubun2
            // 
            this.Kubun2.DataPropertyName = "Kubun";
            this.Kubun2.HeaderText = "Kubun";
            this.Kubun2.Name = "Kubun2";
            this.Kubun2.ReadOnly = true;
            this.Kubun2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Kubun2.Visible = false;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage7.Controls.Add(this.groupBox9);
            this.tabPage7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(466, 340);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "その他";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Controls.Add(this.label17);
            this.groupBox9.Controls.Add(this.label12);
            this.groupBox9.Controls.Add(this.btnRefresh);
            this.groupBox9.Controls.Add(this.btnSanshou);
            this.groupBox9.Controls.Add(this.txtSound);
            this.groupBox9.Controls.Add(this.dateTimePicker1);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Location = new System.Drawing.Point(20, 18);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(427, 242);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lblOutBackColor);
            this.groupBox10.Controls.Add(this.lblInBackColor);
            this.groupBox10.Controls.Add(this.label20);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.btnBgcOut);
            this.groupBox10.Controls.Add(this.btnBgcIn);
            this.groupBox10.Location = new System.Drawing.Point(21, 95);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(387, 72);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "背景色変更";
            // 
            // lblOutBackColor
            // 
            this.lblOutBackColor.BackColor = System.Drawing.Color.White;
            this.lblOutBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutBackColor.Location = new System.Drawing.Point(256, 25);
            this.lblOutBackColor.Name = "lblOutBackColor";
            this.lblOutBackColor.Size = new System.Drawing.Size(36, 26);
            this.lblOutBackColor.TabIndex = 6;
            // 
            // lblInBackColor
            // 
            this.lblInBackColor.BackColor = System.Drawing.Color.White;
            this.lblInBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInBackColor.Location = new System.Drawing.Point(61, 25);
            this.lblInBackColor.Name = "lblInBackColor";
            this.lblInBackColor.Size = new System.Drawing.Size(36, 26);
            this.lblInBackColor.TabIndex = 8;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(205, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(37, 15);
            this.label20.TabIndex = 5;
            this.label20.Text = "退室";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 15);
            this.label19.TabIndex = 4;
            this.label19.Text = "入室";
            // 
            // btnBgcOut
            // 
            this.btnBgcOut.BackColor = System.Drawing.SystemColors.Control;
            this.btnBgcOut.Location = new System.Drawing.Point(300, 24);
            this.btnBgcOut.Name = "btnBgcOut";
            this.btnBgcOut.Size = new System.Drawing.Size(71, 29);
            this.btnBgcOut.TabIndex = 9;
            this.btnBgcOut.Text = "参照";
            this.toolTip1.SetToolTip(this.btnBgcOut, "変更しても下の[OK]ボタンをクリック\r\nするまでデータに反映されません。\r\n");
            this.btnBgcOut.UseVisualStyleBackColor = true;
            this.btnBgcOut.Click += new System.EventHandler(this.btnBgcOut_Click);
            // 
            // btnBgcIn
            // 
            this.btnBgcIn.BackColor = System.Drawing.SystemColors.Control;
            this.btnBgcIn.Location = new System.Drawing.Point(106, 24);
            this.btnBgcIn.Name = "btnBgcIn";
            this.btnBgcIn.Size = new System.Drawing.Size(71, 29);
            this.btnBgcIn.TabIndex = 7;
            this.btnBgcIn.Text = "参照";
            this.toolTip1.SetToolTip(this.btnBgcIn, "変更しても下の[OK]ボタンをクリック\r\nするまでデータに反映されません。\r\n");
            this.btnBgcIn.UseVisualStyleBackColor = true;
            this.btnBgcIn.Click += new System.EventHandler(this.btnBgcIn_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(282, 193);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 15);
            this.label17.TabIndex = 6;
            this.label17.Text = "以前の";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(18, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(198, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Felica読み取り時のサウンド変更";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.Location = new System.Drawing.Point(337, 186);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(71, 29);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "ログ消去";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSanshou
            // 
            this.btnSanshou.BackColor = System.Drawing.SystemColors.Control;
            this.btnSanshou.Location = new System.Drawing.Point(337, 45);
            this.btnSanshou.Name = "btnSanshou";
            this.btnSanshou.Size = new System.Drawing.Size(71, 29);
            this.btnSanshou.TabIndex = 2;
            this.btnSanshou.Text = "参照";
            this.toolTip1.SetToolTip(this.btnSanshou, "変更しても下の[OK]ボタンをクリック\r\nするまでデータに反映されません。\r\n");
            this.btnSanshou.UseVisualStyleBackColor = true;
            this.btnSanshou.Click += new System.EventHandler(this.btnSanshou_Click);
            // 
            // txtSound
            // 
            this.txtSound.BackColor = System.Drawing.SystemColors.Control;
            this.txtSound.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSound.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSound.Location = new System.Drawing.Point(59, 49);
            this.txtSound.Name = "txtSound";
            this.txtSound.ReadOnly = true;
            this.txtSound.Size = new System.Drawing.Size(272, 22);
            this.txtSound.TabIndex = 1;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(126, 189);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(154, 22);
            this.dateTimePicker1.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(18, 193);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(102, 15);
            this.label11.TabIndex = 4;
            this.label11.Text = "送信ログの消去";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(391, 396);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(263, 396);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 35);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnHelp.Location = new System.Drawing.Point(21, 396);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(100, 35);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.Text = "ヘルプ";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new System.Drawing.Point(321, 4);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(170, 16);
            this.lblCopyright.TabIndex = 4;
            this.lblCopyright.Text = "Copyright";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "ヒント";
            // 
            // fManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 443);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ピンポン♪キッズ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fManager_FormClosing);
            this.Load += new System.EventHandler(this.fManager_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChildList)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailList)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblSmtpUserId;
        private System.Windows.Forms.Label lblSmtpPassword;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label lblPopUserId;
        private System.Windows.Forms.Label lblPopPassword;
        private System.Windows.Forms.Label lblPopPort;
        private System.Windows.Forms.Label lblPopServer;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtInSubject;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtInBody;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtOutBody;
        private System.Windows.Forms.TextBox txtOutSubject;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        public System.Windows.Forms.DataGridView dgvChildList;
        private System.Windows.Forms.Button btnHelp;
        public System.Windows.Forms.TextBox txtSmtpUserId;
        public System.Windows.Forms.TextBox txtSmtpPort;
        public System.Windows.Forms.TextBox txtSmtpPassword;
        public System.Windows.Forms.TextBox txtSmtpServer;
        public System.Windows.Forms.CheckBox chkSmtpAuth;
        public System.Windows.Forms.CheckBox chkPopBeforeSmtp;
        public System.Windows.Forms.TextBox txtPopUserId;
        public System.Windows.Forms.TextBox txtPopPassword;
        public System.Windows.Forms.TextBox txtPopPort;
        public System.Windows.Forms.TextBox txtPopServer;
        private System.Windows.Forms.Label lblCopyright;
        public System.Windows.Forms.CheckBox chkSsl;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkCc;
        public System.Windows.Forms.TextBox txtMail;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOwner;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtShisetsu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txtFreeBody;
        private System.Windows.Forms.TextBox txtFreeSubject;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtRestBody;
        private System.Windows.Forms.TextBox txtRestSubject;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.ComboBox cmbStatus;
        public System.Windows.Forms.DataGridView dgvMailList;
        private System.Windows.Forms.Button btnOut;
        private System.Windows.Forms.Button btnIn;
        private System.Windows.Forms.Button btnRest;
        private System.Windows.Forms.Button btnFree;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtSound;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSanshou;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnPassword;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chkConfirmBeforeSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChildName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FelicaID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmCheckbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mail1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mail2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kubun;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmCheckbox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn FelicaID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChildName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mail12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mail22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kubun2;
        private System.Windows.Forms.Button btnExChild;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label lblOutBackColor;
        private System.Windows.Forms.Label lblInBackColor;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnBgcOut;
        private System.Windows.Forms.Button btnBgcIn;
    }
}
