/*
 * Loads the single configuration row and the child table that the owning fChild form holds. It
 * copies them into seven tabs, and writes them back to the config and child XML files only when OK
 * passes every check and the user confirms. Child add, edit and delete act on the owner's
 * in-memory dataset at once, but reach disk only through that same save. The mass-mail tab binds
 * dgvMailList to a filtered DataView of the child table and keeps chkCount and rwCount in step
 * with the unbound check column, which drives the "select all" box. Sending walks the checked
 * rows; massMail can log in to POP first, then calls cCommon.sendMail, logs the result, clears the
 * row's check and records the send kind, and statusRefresh turns that into each child's Status.
 * The log purge copies the log to a backup, filters it into a temporary file by date, copies that
 * over the log, and restores the backup if any step throws.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Media;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

using System.Reflection;

namespace Keitaiekids
{
    /// <summary>
    /// 設定画面
    /// </summary>
    public partial class fManager : Form
    {
        /// <summary>
        /// 共通処理定義クラスインスタンス
        /// </summary>
        cCommon cmn = new cCommon();

        /// <summary>
        /// 登録済フラグ
        /// </summary>
        private bool bOk;

        /// <summary>
        /// 一斉メールのチェック数
        /// </summary>
        private int chkCount;

        /// <summary>
        /// 一斉メールの行数
        /// </summary>
        private int rwCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public fManager()
        {
            // InitializeComponent has to run first, because it creates lblCopyright and sets the
            // base window title that the next lines append to.
            InitializeComponent();

            FileVersionInfo ver =
                   FileVersionInfo.GetVersionInfo(
                                       Assembly.GetExecutingAssembly().Location);
            string ver1 = ver.ProductMajorPart + "." + ver.ProductMinorPart;
            this.Text += " " + ver1;
            string ver2 = ver.LegalCopyright + " " + ver.CompanyName;
            lblCopyright.Text = ver2;
            // The title becomes the designer text, a space and the version, then cmn.TRIAL in
            // full-width parentheses, then the trial-limit label followed by cCommon.gsTrialDate.
            this.Text += "（" + cmn.TRIAL + "）";
            this.Text += " 試用期限" + cCommon.gsTrialDate;
        }

        #region 画面起動行為

        /// <summary>
        /// 画面ロード時処理
        /// </summary>
        private void fManager_Load(object sender, EventArgs e)
        {
            // Owner must be the fChild that opened this form, and its config table must have a row
            // at index 0; the cast and Rows[0] throw otherwise. The row is the shared object
            // itself, so writes to it are seen by the owner at once.
            DataRow drConfig = ((fChild)Owner).dConfig1.tCongig.Rows[0];
            // Only the rest and free templates get default text when empty; the in and out
            // templates have no default and must be filled by the user before OK succeeds.
            if (drConfig["RestSubject"].ToString() == "")
            {
                // The default is written into the shared row rather than only into the text box,
                // so any later WriteXml of dConfig1 stores it, including the one done by the
                // password reset.
                drConfig["RestSubject"] = "【確認】%S1%よりお知らせ";
            }
            if (drConfig["RestBody"].ToString() == "")
            {
                drConfig["RestBody"] = "%J2%様\r\n\r\n%J1%さんがまだ入室されておりません。\r\nお休みでしょうか。\r\n\r\n%S1%\r\n%S2%\r\n%S3%";
            }
            if (drConfig["FreeSubject"].ToString() == "")
            {
                drConfig["FreeSubject"] = "%S1%よりお知らせ";
            }
            if (drConfig["FreeBody"].ToString() == "")
            {
                drConfig["FreeBody"] = "%J2%様\r\n\r\n○月○日は○○○のため、お休みとさせていただきます。\r\n\r\n%S1%\r\n%S2%\r\n%S3%";
            }

            txtShisetsu.Text = drConfig["Shisetsu"].ToString();
            txtOwner.Text = drConfig["Owner"].ToString();
            txtTel.Text = drConfig["Tel"].ToString();
            txtMail.Text = drConfig["Mail"].ToString();
            // The Cc column is unboxed straight to bool, so a DBNull value in it would throw
            // InvalidCastException here; the same holds for SmtpAuth, Ssl and PopBeforeSmtp below.
            chkCc.Checked = (bool)drConfig["Cc"];
            // The confirm-before-send setting is taken from the static
            // cCommon.gbConfirmBeforeSend, not from the row, while btnOk_Click writes both.
            chkConfirmBeforeSend.Checked = cCommon.gbConfirmBeforeSend;

            txtSmtpServer.Text = drConfig["SmtpServer"].ToString();
            txtSmtpPort.Text = drConfig["SmtpPort"].ToString();
            chkSmtpAuth.Checked = (bool)drConfig["SmtpAuth"];
            chkSsl.Checked = (bool)drConfig["Ssl"];
            txtSmtpUserId.Text = drConfig["SmtpUserId"].ToString();
            // Stored passwords are encrypted with cmn.KEY_PW; an empty stored value skips
            // decryption and leaves the box empty, and btnOk_Click encrypts with the same key on
            // save.
            string sPw = drConfig["SmtpPassword"].ToString();
            if (sPw != "")
            {
                txtSmtpPassword.Text = cCommon.DecryptString(sPw, cmn.KEY_PW);
            }
            chkPopBeforeSmtp.Checked = (bool)drConfig["PopBeforeSmtp"];
            txtPopServer.Text = drConfig["PopServer"].ToString();
            txtPopPort.Text = drConfig["PopPort"].ToString();
            txtPopUserId.Text = drConfig["PopUserId"].ToString();
            // The same variable is reused for the POP password, which follows the same empty-check
            // and decryption rule as the SMTP one.
            sPw = drConfig["PopPassword"].ToString();
            if (sPw != "")
            {
                txtPopPassword.Text = cCommon.DecryptString(sPw, cmn.KEY_PW);
            }

            txtInSubject.Text = drConfig["InSubject"].ToString();
            txtInBody.Text = drConfig["InBody"].ToString();
            txtOutSubject.Text = drConfig["OutSubject"].ToString();
            txtOutBody.Text = drConfig["OutBody"].ToString();
            txtRestSubject.Text = drConfig["RestSubject"].ToString();
            txtRestBody.Text = drConfig["RestBody"].ToString();
            txtFreeSubject.Text = drConfig["FreeSubject"].ToString();
            txtFreeBody.Text = drConfig["FreeBody"].ToString();
            txtSound.Text = drConfig["SoundFilePath"].ToString();

            // Colours are stored as HTML strings in the form btnOk_Click writes, for example
            // "#FF8000", which FromHtml turns into R=255, G=128, B=0.
            lblInBackColor.BackColor = ColorTranslator.FromHtml(drConfig["InBackColor"].ToString());
            lblOutBackColor.BackColor = ColorTranslator.FromHtml(drConfig["OutBackColor"].ToString());

            //
            //画面項目表示制御
            //
            ctrlCheckBox();

            //
            // 児童情報
            //
            this.dgvChildList.DataSource = ((fChild)Owner).dChild1;
            // The grid is bound to the tChild table of the owner's child dataset, so removing grid
            // rows or editing through the child dialog changes that dataset directly.
            this.dgvChildList.DataMember = "tChild";
            // Sorts by child name; the header glyph is set by hand so the column header shows the
            // same ascending order.
            this.dgvChildList.Sort(this.dgvChildList.Columns["ChildName"], ListSortDirection.Ascending);
            this.dgvChildList.Columns["ChildName"].HeaderCell.SortGlyphDirection =
                System.Windows.Forms.SortOrder.Ascending;

            //
            //メール送る準備
            //
            TimeSpan ts = new TimeSpan(30, 0, 0, 0);
            // The log-purge date starts 30 days before the current moment, and MaxDate stops the
            // user from choosing a day after today.
            DateTime dt = DateTime.Now - ts;
            this.dateTimePicker1.Value = dt;
            this.dateTimePicker1.MaxDate = DateTime.Today;
            // Setting index 0 on the drop-down list raises cmbStatus_SelectedIndexChanged, which
            // binds dgvMailList to the whole child table; statusRefresh below needs that binding to
            // have rows to walk.
            this.cmbStatus.SelectedIndex = 0;
            // Recomputes each child's Status from its last send date and kind, so the status
            // filter and column are current when the tab is first shown.
            statusRefresh();
        }

        #endregion

        #region 画面クローズ行為

        /// <summary>
        /// クローズ時処理
        /// </summary>
        private void fManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // bOk is set only after a successful save in btnOk_Click, so that path closes without
            // asking.
            if (bOk == true)
            {
                return;
            }

            // Every other close, such as Cancel or the window's close box, asks first; No is the
            // default button, and answering No keeps the form open.
            if (MessageBox.Show("変更された情報は保存されません。よろしいですか？\n（全般・ﾒｰﾙｻｰﾊﾞｰ・ﾃﾝﾌﾟﾚｰﾄ①②・児童・一斉ﾒｰﾙ・その他）",
                "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                // Cancelling the close keeps every edit on screen; closing on the other path
                // writes nothing to disk from the text boxes.
                e.Cancel = true;
            }
        }

        #endregion

        #region 児童情報

        /// <summary>
        /// 児童情報CSV出力
        /// </summary>
        private void btnExChild_Click(object sender, EventArgs e)
        {
            // The default file name comes from cmn.CHILD_DATA_CSV and the folder starts at the
            // user's documents; OverwritePrompt makes the dialog ask before replacing a file.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = cmn.CHILD_DATA_CSV;
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            sfd.Filter = "CSVファイル(*.csv)|*.csv";

            sfd.Title = "名前を付けて保存";
            sfd.OverwritePrompt = true;
            sfd.CheckPathExists = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The cursor and the whole form are locked during the export, and each path below
                // restores both before showing any message.
                this.Cursor = Cursors.WaitCursor; this.Enabled = false;
                try
                {
                    //
                    //XMLファイルよりCSVイメージ作成
                    //
                    XElement xdoc = XElement.Load(
                            Path.Combine(cCommon.gsAppDataPath, cmn.CHILD_DATA));
                    // The root's namespace is reused to qualify child element names; without it
                    // Elements would match nothing when the saved dataset XML carries a namespace.
                    XNamespace ns = xdoc.Name.Namespace;

                    // Builds a header line and then one line per tChild element, reading from the
                    // child XML file on disk rather than from the grid, so edits not yet saved
                    // with OK are not exported. A missing element casts to null and prints as
                    // empty, so a child with no Mail2 gives a line ending in "…,parent@host,".
                    string sCsvImage = "FelicaID,ChildName,ParentName,Mail1,Mail2" + Environment.NewLine + 
                        xdoc.Elements(ns + "tChild").Select(el => string.Format(
                        @"{0},{1},{2},{3},{4}{5}",
                        (string)el.Element(ns + "FelicaID"),                        
                        (string)el.Element(ns + "ChildName"),
                        (string)el.Element(ns + "ParentName"),
                        (string)el.Element(ns + "Mail1"),
                        (string)el.Element(ns + "Mail2"),
                        Environment.NewLine
                    )).Aggregate(
                        new StringBuilder(),
                        (sb, s) => sb.Append(s),
                        sb => sb.ToString()
                    );
                    // Writes the whole CSV text to the console as well as to the file.
                    Console.WriteLine(sCsvImage);
                    // OpenFile creates or truncates the chosen file; the null check skips writing
                    // if no stream is returned.
                    Stream stream = sfd.OpenFile();
                    if (stream != null)
                    {
                        // Encoding.UTF8 makes the writer start the file with a UTF-8 byte order
                        // mark.
                        StreamWriter swStream = new StreamWriter(stream, Encoding.UTF8);
                        swStream.Write(sCsvImage);
                        // Closing the writer also closes the stream under it, so the extra stream
                        // Close that follows has nothing left to do.
                        swStream.Close();
                        stream.Close();
                    }

                    this.Cursor = Cursors.Default; this.Enabled = true;
                    MessageBox.Show("CSV出力が終了しました。", "お知らせ",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);

                }
                catch (IOException ex)
                {
                    // I/O problems, such as the file being open elsewhere, are shown as a warning
                    // and the form stays open.
                    Console.WriteLine(ex.Message);
                    this.Cursor = Cursors.Default; this.Enabled = true;
                    MessageBox.Show(ex.Message, "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    // Any other failure restores the UI first and is then wrapped and rethrown to
                    // the caller.
                    Console.WriteLine(ex.Message);
                    this.Cursor = Cursors.Default; this.Enabled = true;
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// 児童追加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Opens the child registration dialog modally with this form as owner, passing true;
            // the edit paths pass false. The dialog is disposed once it closes.
            fChildRegist fChildRegist = new fChildRegist(true);
            fChildRegist.ShowDialog(this);
            fChildRegist.Dispose();
        }

        /// <summary>
        /// 児童修正
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one selected row; no selection and multi-selection both get
            // the same warning.
            if (dgvChildList.SelectedRows.Count == 0 || dgvChildList.SelectedRows.Count > 1)
            {
                MessageBox.Show("児童が選択されていないか、複数選択されています。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Opens the same dialog with false once the single-row check has passed.
            fChildRegist fChildRegist = new fChildRegist(false);
            fChildRegist.ShowDialog(this);
            fChildRegist.Dispose();
        }

        /// <summary>
        /// 児童削除
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Deletion needs at least one selected row and allows several at once.
            if (dgvChildList.SelectedRows.Count == 0)
            {
                MessageBox.Show("児童が選択されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("選択された児童をすべて削除しますか？", "確認",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Deleting the rows bound to the grid removes them from the owner's child table in
                // memory; they disappear from disk only when OK saves the dataset.
                foreach (DataGridViewRow dr in dgvChildList.SelectedRows)
                {
                    ((DataRowView)dr.DataBoundItem).Delete();
                }
            }
        }
        #endregion

        #region 全般
        /// <summary>
        /// 更新
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //
            // 入力チェック
            //
            if (txtShisetsu.Text == "")
            {
                // Each check stops at the first failure, shows a warning, switches to the tab
                // holding the field and focuses it, so the user sees one problem at a time.
                MessageBox.Show("施設名称が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Tab indexes follow the order the designer adds the pages: 0 general, 1 mail
                // server, 2 template ①, 3 template ②, 4 children, 5 mass mail, 6 other.
                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }
            // Text that contains half-width kana is rejected; the same rule is applied to the owner
            // name and to every template subject and body.
            if (cCommon.HasHankakuKana(txtShisetsu.Text))
            {
                MessageBox.Show("施設名称に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }

            // The owner name is optional, and the kana rule only applies when something has been
            // typed.
            if (txtOwner.Text != "")
            {
                if (cCommon.HasHankakuKana(txtOwner.Text))
                {
                    MessageBox.Show("代表者名に半角カナ文字を含むことはできません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    tabControl1.SelectedIndex = 0;
                    txtOwner.Focus();
                    return;
                }
            }

            // The facility mail address is required; it is used as the sender and, when Cc is on,
            // as the copy address in massMail.
            if (txtMail.Text == "")
            {
                MessageBox.Show("メールアドレスが入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 0;
                txtMail.Focus();
                return;
            }
            // After the empty check, the address must also pass cCommon.IsValidMailAddrString.
            if (!cCommon.IsValidMailAddrString(txtMail.Text))
            {
                MessageBox.Show("メールアドレスとして正しいかどうか確認してください。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 0;
                txtMail.Focus();
                return;
            }

            // The mail server checks send the user to tab 1.
            if (txtSmtpServer.Text == "")
            {
                MessageBox.Show("SMTPサーバー名が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 1;
                txtSmtpServer.Focus();
                return;
            }
            if (txtSmtpPort.Text == "")
            {
                MessageBox.Show("SMTPポート番号が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 1;
                txtSmtpPort.Focus();
                return;
            }
            // The port must be digits only, so "25a" or " 25" fail here; massMail later calls
            // int.Parse on the same text.
            if (Regex.IsMatch(txtSmtpPort.Text, "^[0-9]+$") == false)
            {
                MessageBox.Show("SMTPポート番号に数字以外の文字が入力されています。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 1;
                txtSmtpPort.Focus();
                return;
            }

            // SMTP user and password are required only while SMTP authentication is on; when it is
            // off, whatever is typed is still saved.
            if (chkSmtpAuth.Checked)
            {
                if (txtSmtpUserId.Text == "")
                {
                    MessageBox.Show("SMTPユーザーIDが入力されていません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedIndex = 1;
                    txtSmtpUserId.Focus();
                    return;
                }
                if (txtSmtpPassword.Text == "")
                {
                    MessageBox.Show("SMTPパスワードが入力されていません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedIndex = 1;
                    txtSmtpPassword.Focus();
                    return;
                }
            }

            // POP server, digit-only port, user and password are all required only while POP
            // before SMTP is on.
            if (chkPopBeforeSmtp.Checked)
            {
                if (txtPopServer.Text == "")
                {
                    MessageBox.Show("POPサーバー名が入力されていません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedIndex = 1;
                    txtPopServer.Focus();
                    return;
                }
                if (txtPopPort.Text == "")
                {
                    MessageBox.Show("POPポート番号が入力されていません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedIndex = 1;
                    txtPopPort.Focus();
                    return;
                }
                if (Regex.IsMatch(txtPopPort.Text, "^[0-9]+$") == false)
                {
                    MessageBox.Show("POPポート番号に数字以外の文字が入力されています。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedIndex = 1;
                    txtPopPort.Focus();
                    return;
                }
                if (txtPopUserId.Text == "")
                {
                    MessageBox.Show("POPユーザーIDが入力されていません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedIndex = 1;
                    txtPopUserId.Focus();
                    return;
                }
                if (txtPopPassword.Text == "")
                {
                    MessageBox.Show("POPパスワードが入力されていません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedIndex = 1;
                    txtPopPassword.Focus();
                    return;
                }
            }

            // From here the four templates are checked in pairs: the subject and body must each be
            // non-empty and free of half-width kana.
            if (txtInSubject.Text == "")
            {
                MessageBox.Show("入室用件名が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 2;
                txtInSubject.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtInSubject.Text))
            {
                MessageBox.Show("入室用件名に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 2;
                txtInSubject.Focus();
                return;
            }
            if (txtInBody.Text == "")
            {
                MessageBox.Show("入室用本文が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 2;
                txtInBody.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtInBody.Text))
            {
                MessageBox.Show("入室用本文に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 2;
                txtInBody.Focus();
                return;
            }

            if (txtOutSubject.Text == "")
            {
                MessageBox.Show("退室用件名が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 2;
                txtOutSubject.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtOutSubject.Text))
            {
                MessageBox.Show("退室用件名に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 2;
                txtOutSubject.Focus();
                return;
            }
            if (txtOutBody.Text == "")
            {
                MessageBox.Show("退室用本文が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 2;
                txtOutBody.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtOutBody.Text))
            {
                MessageBox.Show("退室用本文に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 2;
                txtOutBody.Focus();
                return;
            }

            // The rest and free templates live on the template ② page, which is index 3 because
            // that page is added fourth in the designer.
            if (txtRestSubject.Text == "")
            {
                MessageBox.Show("確認用件名が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 3;
                txtRestSubject.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtRestSubject.Text))
            {
                MessageBox.Show("確認用件名に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 3;
                txtRestSubject.Focus();
                return;
            }
            if (txtRestBody.Text == "")
            {
                MessageBox.Show("確認用本文が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 3;
                txtRestBody.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtRestBody.Text))
            {
                MessageBox.Show("確認用本文に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 3;
                txtRestBody.Focus();
                return;
            }

            if (txtFreeSubject.Text == "")
            {
                MessageBox.Show("フリーメール用件名が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 3;
                txtFreeSubject.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtFreeSubject.Text))
            {
                MessageBox.Show("フリーメール用件名に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 3;
                txtFreeSubject.Focus();
                return;
            }
            if (txtFreeBody.Text == "")
            {
                MessageBox.Show("フリーメール用本文が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 3;
                txtFreeBody.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtFreeBody.Text))
            {
                MessageBox.Show("フリーメール用本文に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 3;
                txtFreeBody.Focus();
                return;
            }

            //
            // 登録確認
            //
            if (MessageBox.Show("登録しますか？", "確認",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Only after the Yes answer are the text boxes copied into the shared config row;
                // answering No leaves the row and the files untouched.
                DataRow drConfig = ((fChild)Owner).dConfig1.tCongig.Rows[0];

                drConfig["Shisetsu"] = txtShisetsu.Text;
                drConfig["Owner"] = txtOwner.Text;
                drConfig["Tel"] = txtTel.Text;
                drConfig["Mail"] = txtMail.Text;
                drConfig["Cc"] = chkCc.Checked;
                // The setting is stored both in the row and in the static flag, so other code
                // reading cCommon.gbConfirmBeforeSend sees the change without reloading the
                // config.
                drConfig["ConfirmBeforeSend"] = chkConfirmBeforeSend.Checked;
                cCommon.gbConfirmBeforeSend = chkConfirmBeforeSend.Checked;

                drConfig["SmtpServer"] = txtSmtpServer.Text;
                drConfig["SmtpPort"] = txtSmtpPort.Text;
                drConfig["SmtpAuth"] = chkSmtpAuth.Checked;
                drConfig["Ssl"] = chkSsl.Checked;
                drConfig["SmtpUserId"] = txtSmtpUserId.Text;
                // Passwords are stored encrypted with cmn.KEY_PW, matching the decryption in
                // fManager_Load.
                drConfig["SmtpPassword"] = cCommon.EncryptString(txtSmtpPassword.Text, cmn.KEY_PW);
                drConfig["PopBeforeSmtp"] = chkPopBeforeSmtp.Checked;
                drConfig["PopServer"] = txtPopServer.Text;
                drConfig["PopPort"] = txtPopPort.Text;
                drConfig["PopUserId"] = txtPopUserId.Text;
                drConfig["PopPassword"] = cCommon.EncryptString(txtPopPassword.Text, cmn.KEY_PW);

                drConfig["InSubject"] = txtInSubject.Text;
                drConfig["InBody"] = txtInBody.Text;
                drConfig["OutSubject"] = txtOutSubject.Text;
                drConfig["OutBody"] = txtOutBody.Text;
                drConfig["RestSubject"] = txtRestSubject.Text;
                drConfig["RestBody"] = txtRestBody.Text;
                drConfig["FreeSubject"] = txtFreeSubject.Text;
                drConfig["FreeBody"] = txtFreeBody.Text;
                drConfig["SoundFilePath"] = txtSound.Text;

                // Keeps only RGB as two-digit hex, so R=255, G=128, B=0 becomes "#FF8000" and any
                // alpha is dropped; the owner's first tab gets the colour straight away.
                drConfig["InBackColor"] = string.Format("#{0:X2}{1:X2}{2:X2}", 
                        lblInBackColor.BackColor.R, lblInBackColor.BackColor.G, lblInBackColor.BackColor.B);
                ((fChild)Owner).tabPage1.BackColor = lblInBackColor.BackColor;

                // The same format is used for the out colour, and the owner's second tab is
                // recoloured immediately.
                drConfig["OutBackColor"] = string.Format("#{0:X2}{1:X2}{2:X2}",
                        lblOutBackColor.BackColor.R, lblOutBackColor.BackColor.G, lblOutBackColor.BackColor.B);
                ((fChild)Owner).tabPage2.BackColor = lblOutBackColor.BackColor;

                ((fChild)Owner).dConfig1.WriteXml(Path.Combine(
                                    cCommon.gsAppDataPath, cmn.CONFIG_DATA));
                ((fChild)Owner).dChild1.WriteXml(Path.Combine(
                                    cCommon.gsAppDataPath, cmn.CHILD_DATA));

                // Both the config and child datasets are written before bOk is set, so the close
                // that follows passes FormClosing without a prompt.
                bOk = true;
                this.Close();
            }
        }


        /// <summary>
        /// 中止
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close goes through fManager_FormClosing, which asks before discarding changes.
            this.Close();
        }

        /// <summary>
        /// ヘルプ画面を開く
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            //マニュアル
            string sHelpPdf = Path.Combine(Application.StartupPath, cmn.HELP_FILE);

            //ファイル存在チェック
            if (!File.Exists(sHelpPdf))
            {
                // The help PDF is expected next to the executable under cmn.HELP_FILE; if it is
                // missing, the user is told to reinstall and nothing is started.
                MessageBox.Show(cmn.HELP_FILE + " がみつかりません。\n再インストールしてください。",
                        "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //マニュアルを起動する
            System.Diagnostics.Process.Start(sHelpPdf);
        }

        /// <summary>
        /// 児童情報修正
        /// </summary>
        private void dgvChildList_DoubleClick(object sender, EventArgs e)
        {
            // Double-click uses the same single-row rule as the edit button, but ignores other
            // cases without a message.
            if (dgvChildList.SelectedRows.Count == 0 || dgvChildList.SelectedRows.Count > 1)
            {
                return;
            }

            fChildRegist fChildRegist = new fChildRegist(false);
            fChildRegist.ShowDialog(this);
            fChildRegist.Dispose();
        }

        /// <summary>
        /// POP before SMTP認証に伴う入力フィールド表示制御
        /// </summary>
        private void chkPopBeforeSmtp_CheckedChanged(object sender, EventArgs e)
        {
            // Both auth checkboxes share ctrlCheckBox, so each toggle re-applies the enabled state
            // of both groups.
            ctrlCheckBox();
        }

        /// <summary>
        /// SMTP認証に伴う入力フィールド表示制御
        /// </summary>
        private void chkSmtpAuth_CheckedChanged(object sender, EventArgs e)
        {
            ctrlCheckBox();
        }

        /// <summary>
        /// 画面項目表示制御
        /// </summary>
        private void ctrlCheckBox()
        {
            //SMTP認証
            bool bControl = this.chkSmtpAuth.Checked;

            // Only the Enabled state changes; values typed into disabled boxes stay and are still
            // saved by btnOk_Click.
            this.lblSmtpUserId.Enabled = bControl;
            this.lblSmtpPassword.Enabled = bControl;
            this.txtSmtpUserId.Enabled = bControl;
            this.txtSmtpPassword.Enabled = bControl;

            //POP before SMTP
            bControl = this.chkPopBeforeSmtp.Checked;

            this.lblPopServer.Enabled = bControl;
            this.lblPopPort.Enabled = bControl;
            this.lblPopUserId.Enabled = bControl;
            this.lblPopPassword.Enabled = bControl;
            this.txtPopServer.Enabled = bControl;
            this.txtPopPort.Enabled = bControl;
            this.txtPopUserId.Enabled = bControl;
            this.txtPopPassword.Enabled = bControl;
        }
        /// <summary>
        /// パスワードの消去と再設定
        /// </summary>
        private void btnPassword_Click(object sender, EventArgs e)
        {
            // Works on the shared config row and writes it straight to disk, apart from the OK
            // save path.
            DataRow drConfig = ((fChild)Owner).dConfig1.tCongig.Rows[0];
            // The comparison is with the boxed column value, so only an actual empty string counts
            // as "not set".
            if (String.Empty.Equals(drConfig["KanriPassword"]))
            {
                MessageBox.Show("パスワードは設定されていません。", "確認",
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            if (MessageBox.Show("パスワードを消去します。\r\n再度パスワードの設定を行うことになります。\r\nよろしいですか？", "確認",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The static copy and the row are both cleared so the running program and the
                // saved file agree.
                cCommon.gsKanriPassword = string.Empty;
                // Writing dConfig1 here also stores anything already placed in the row, such as
                // the template defaults from fManager_Load, but not text-box edits, which only
                // reach the row through OK.
                drConfig["KanriPassword"] = string.Empty;

                ((fChild)Owner).dConfig1.WriteXml(Path.Combine(
                                       cCommon.gsAppDataPath, cmn.CONFIG_DATA));
                MessageBox.Show("パスワードを消去しました。\r\n次回、設定画面を開く際に新しいパスワードを設定してください。", "確認",
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

            }
        }
        #endregion

        #region その他
        /// <summary>
        /// ログ消去
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Entries dated before the chosen day are removed; the default answer is No.
            if (MessageBox.Show("指定された日付以前のデータを消去します。\r\nよろしいですか？", "確認",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor; this.Enabled = false;
                //
                //　ログのバックアップ
                //
                try
                {
                    // The current log is first copied over the backup file, so the catch block
                    // further down can restore it; a missing log stops here with a message and
                    // changes nothing.
                    File.Copy(Path.Combine(cCommon.gsAppDataPath, cCommon.LOG_FILE),
                                                   Path.Combine(cCommon.gsAppDataPath, cmn.LOGBP_FILE), true);

                }
                catch (FileNotFoundException ex)
                {
                    Console.WriteLine(ex.Message);
                    this.Cursor = Cursors.Default; this.Enabled = true;
                    MessageBox.Show("ファイルが見つかりませんでした。", "エラー",
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (UnauthorizedAccessException ex)
                {
                    Console.WriteLine(ex.Message);
                    this.Cursor = Cursors.Default; this.Enabled = true;
                    MessageBox.Show("必要なアクセス許可がありません。", "エラー",
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    this.Cursor = Cursors.Default; this.Enabled = true;
                    throw new Exception(ex.Message, ex);
                }
                //
                //　ログの更新
                //
                try
                {
                    // An empty temporary file is created first; the writer below then fills it
                    // from the start.
                    FileStream fs = File.Create(Path.Combine(cCommon.gsAppDataPath, cmn.LOGCP_FILE));
                    fs.Close();

                    string sOPath = Path.Combine(cCommon.gsAppDataPath, cCommon.LOG_FILE);
                    string sDPath = Path.Combine(cCommon.gsAppDataPath, cmn.LOGCP_FILE);

                    // Lines are read from the log and copied into the temporary file, so the log
                    // itself is not changed until the final copy succeeds.
                    using (StreamWriter sw = new StreamWriter(sDPath, false, Encoding.UTF8))
                    {
                        using (StreamReader sr = new StreamReader(sOPath, Encoding.UTF8))
                        {
                            while (sr.Peek() > -1)
                            {
                                // The threshold is formatted as yyyy/MM/dd and compared with the
                                // first ten characters of each line, so each log line is expected
                                // to start with its date in that form.
                                string sLimitDate = (this.dateTimePicker1.Value).ToString("yyyy/MM/dd");
                                // Lines are split by cCommon.ReadLineEX on Environment.NewLine, the
                                // end that putLog's Trace.WriteLine gives each line; a line shorter
                                // than ten characters makes Substring throw, which lands in the
                                // catch and restores the backup.
                                string sLine = cCommon.ReadLineEX(sr, Environment.NewLine);
                                int iCompare = sLimitDate.CompareTo(sLine.Substring(0, 10));

                                // CompareTo returns 0 or less when the line's date is on or after
                                // the threshold, so entries dated on the chosen day itself are
                                // kept.
                                if (iCompare <= 0)
                                {
                                    sw.WriteLine(sLine);
                                }

                            }
                            sr.Close();
                        }
                        sw.Close();
                    }
                    // The filtered copy replaces the log, and the temporary file is then deleted.
                    File.Copy(Path.Combine(cCommon.gsAppDataPath, cmn.LOGCP_FILE),
                        Path.Combine(cCommon.gsAppDataPath, cCommon.LOG_FILE), true);
                    File.Delete(Path.Combine(cCommon.gsAppDataPath, cmn.LOGCP_FILE));

                    this.Cursor = Cursors.Default; this.Enabled = true;
                    MessageBox.Show("ログ消去が終了しました。", "お知らせ",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // On any failure the backup is copied back over the log and the temporary file
                    // is removed; if that restore itself throws, the temporary file is deleted and
                    // the restore error is rethrown.
                    try
                    {
                        File.Copy(Path.Combine(cCommon.gsAppDataPath, cmn.LOGBP_FILE),
                                    Path.Combine(cCommon.gsAppDataPath, cCommon.LOG_FILE), true);
                        File.Delete(Path.Combine(cCommon.gsAppDataPath, cmn.LOGCP_FILE));

                    }
                    catch (Exception)
                    {
                        File.Delete(Path.Combine(cCommon.gsAppDataPath, cmn.LOGCP_FILE));
                        throw;
                    }
                    // Otherwise the UI is unlocked and the first error is wrapped and rethrown.
                    this.Cursor = Cursors.Default; this.Enabled = true;
                    throw new Exception(ex.Message, ex);
                }
            }

        }

        /// <summary>
        /// サウンド参照
        /// </summary>
        private void btnSanshou_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            string sExt = "*.wav";
            // The dialog opens in the folder of the current sound file, or in the user's documents
            // when none is set yet.
            if(txtSound.Text != "")
            {
                string sDir = Path.GetDirectoryName(txtSound.Text);
                ofd.InitialDirectory = sDir;
            }
            else
            {
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            ofd.Filter = "サウンドファイル(" + sExt + ")|" + sExt;
            ofd.Title = "サウンドファイルを選択してください";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is played once through cCommon.PlaySound before it is accepted;
                // if playing throws, the error is shown and the previous path stays.
                try
                {
                    cCommon.PlaySound(null, ofd.FileName);
                }
                catch (InvalidOperationException ex)
                {
                    MessageBox.Show(ex.Message, "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The path reaches the config row only when OK is pressed.
                txtSound.Text = ofd.FileName;
            }
        }
        #endregion

        #region 一斉メール

        /// <summary>
        /// タブ同期化
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 5 is the mass-mail page; on entering it, the row count and the number of
            // checked cells are recounted from the grid, since check values persist while other
            // tabs are shown.
            if (tabControl1.SelectedIndex == 5)
            {
                //メール送信タブ状態
                rwCount = this.dgvMailList.Rows.Count;

                this.chkCount = 0;
                for (int i = 0; i < this.dgvMailList.Rows.Count; i++)
                {
                    // A cell holds the column's TrueValue string "true" or, after a click under
                    // Mono or chkAll_Click, a bool; Convert.ToBoolean reads both.
                    if (Convert.ToBoolean(this.dgvMailList[0, i].Value))
                    {
                        chkCount += 1;
                    }
                }
                ctrlAllCheck();
            }
        }

        /// <summary>
        /// 入退室状況の選択変更
        /// </summary>
        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the all-children entry; any other entry filters on Status equal to the
            // item text, so choosing the in entry gives RowFilter "Status = '入室'".
            int iNumber = this.cmbStatus.SelectedIndex;
            string sChkString = this.cmbStatus.Items[iNumber].ToString();
            if(iNumber == 0)
            {
                DataView dvSort = new DataView();
                dvSort.Table = ((fChild)Owner).dChild1.Tables["tChild"];
                dvSort.Sort = "ChildName ASC";
                // A new DataView is bound on each change, which rebuilds the grid rows and clears
                // the unbound check column, so chkCount is reset to 0 below.
                this.dgvMailList.DataSource = dvSort;
            }
            else
            {
                DataView dvSort = new DataView();
                dvSort.Table = ((fChild)Owner).dChild1.Tables["tChild"];
                dvSort.RowFilter = "Status = '" + sChkString + "'";
                dvSort.Sort = "ChildName ASC";
                this.dgvMailList.DataSource = dvSort;
            }
            //チェックボックスモード初期化
            rwCount = this.dgvMailList.Rows.Count;

            this.chkCount = 0;
            ctrlAllCheck();
        }

        /// <summary>
        /// 全選択クリック
        /// </summary>
        private void chkAll_Click(object sender, EventArgs e)
        {
            // Sets every visible row's cell to true or false, which the check column draws as
            // ticked or not; chkCount is not changed here but in dgvMailList_CellValueChanged.
            // That event comes for an unchanged value too, so rows that already hold the value are
            // skipped.
            if(this.chkAll.Checked == true)
            {
                for (int i = 0; i < this.dgvMailList.Rows.Count; i++)
                {
                    if (!Convert.ToBoolean(this.dgvMailList[0, i].Value)) this.dgvMailList[0, i].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < this.dgvMailList.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(this.dgvMailList[0, i].Value)) this.dgvMailList[0, i].Value = false;
                }
            }
        }

        /// <summary>
        /// データグリッドビューチェックボックス対応
        /// </summary>
        private void dgvMailList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //現在アクティブなセルがチェックボックスか
            if (this.dgvMailList.CurrentCellAddress.X == 0 && this.dgvMailList.IsCurrentCellDirty)
            {
                //チェックボックスの変更を通知する
                this.dgvMailList.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// チェックボックス状態動作処理
        /// </summary>
        private void dgvMailList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the check column counts, and RowIndex -1 (the header) is ignored.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // A cell now holding true or "true" adds one, and any other value removes one, so
                // chkCount tracks each toggle.
                if (Convert.ToBoolean(this.dgvMailList[0, e.RowIndex].Value))
                {
                    chkCount += 1;
                }
                else
                {
                    chkCount -= 1;
                }
                // After each change, the select-all box is re-synced with the new count.
                ctrlAllCheck();
            }
        }

        /// <summary>
        /// 入退室状況の更新
        /// </summary>
        private void statusRefresh()
        {
            // For each grid row, finds the dataset row by the FelicaID in the hidden FelicaID2
            // column and recomputes its Status.
            for (int i = this.dgvMailList.Rows.Count - 1; i >= 0; i--)
            {
                string sChildKey = this.dgvMailList.Rows[i].Cells["FelicaID2"].Value.ToString();
                DataRow drC = ((fChild)Owner).dChild1.tChild.FindByFelicaID(sChildKey);

                // No send date, or a date before today, gives the other status regardless of
                // Kubun.
                if (drC["Date"].ToString() == "")
                {
                    drC["Status"] = "その他";
                }
                else if(DateTime.Parse((string)drC["Date"]) < DateTime.Today)
                {
                    drC["Status"] = "その他";
                }
                else
                {
                    // For today's date, Kubun "1", "2" and "3" map to in, out and confirm; so a
                    // row sent an out mail today shows the out status, and any other Kubun leaves
                    // Status as it was.
                    switch ((string)drC["Kubun"])
                    {
                        case "1":
                            drC["Status"] = "入室";
                            break;
                        case "2":
                            drC["Status"] = "退室";
                            break;
                        case "3":
                            drC["Status"] = "確認";
                            break;
                    }
                }
            }

            //チェックボックスモード初期化
            rwCount = this.dgvMailList.Rows.Count;

            // Only rwCount is reset here; chkCount keeps the count that the value-change handler
            // has tracked.
            ctrlAllCheck();
        }

        /// <summary>
        /// チェックボックス全数状態管理処理
        /// </summary>
        private void ctrlAllCheck()
        {
            // The select-all box is checked only when every row is checked and there is at least
            // one row: 3 of 3 checks it, 2 of 3 or 0 of 0 clears it. Setting Checked in code does
            // not raise Click, so chkAll_Click is not re-entered.
            if (chkCount != rwCount || chkCount == 0)
            {
                this.chkAll.Checked = false;
            }

            if (chkCount == rwCount && chkCount != 0)
            {
                this.chkAll.Checked = true;
            }
        }

        /// <summary>
        /// 入室メール送信
        /// </summary>
        private void btnIn_Click(object sender, EventArgs e)
        {
            // Sending checks the current text boxes, not the saved config, so unsaved edits are
            // what get mailed; only the facility fields and the in template are checked for this
            // kind.
            if (txtShisetsu.Text == "")
            {
                MessageBox.Show("施設名称が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtShisetsu.Text))
            {
                MessageBox.Show("施設名称に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }

            if (txtOwner.Text != "")
            {
                if (cCommon.HasHankakuKana(txtOwner.Text))
                {
                    MessageBox.Show("代表者名に半角カナ文字を含むことはできません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    tabControl1.SelectedIndex = 0;
                    txtOwner.Focus();
                    return;
                }
            }
            if (txtInSubject.Text == "")
            {
                MessageBox.Show("入室用件名が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 2;
                txtInSubject.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtInSubject.Text))
            {
                MessageBox.Show("入室用件名に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 2;
                txtInSubject.Focus();
                return;
            }
            if (txtInBody.Text == "")
            {
                MessageBox.Show("入室用本文が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 2;
                txtInBody.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtInBody.Text))
            {
                MessageBox.Show("入室用本文に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 2;
                txtInBody.Focus();
                return;
            }

            // Kind 1 is the in mail; massmailMg maps 1 to 4 to in, out, confirm and free.
            massmailMg(1);
        }

        /// <summary>
        /// 退室メール送信
        /// </summary>
        private void btnOut_Click(object sender, EventArgs e)
        {
            // Same facility checks as the in button, followed by the out template checks.
            if (txtShisetsu.Text == "")
            {
                MessageBox.Show("施設名称が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtShisetsu.Text))
            {
                MessageBox.Show("施設名称に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }

            if (txtOwner.Text != "")
            {
                if (cCommon.HasHankakuKana(txtOwner.Text))
                {
                    MessageBox.Show("代表者名に半角カナ文字を含むことはできません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    tabControl1.SelectedIndex = 0;
                    txtOwner.Focus();
                    return;
                }
            }

            if (txtOutSubject.Text == "")
            {
                MessageBox.Show("退室用件名が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 2;
                txtOutSubject.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtOutSubject.Text))
            {
                MessageBox.Show("退室用件名に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 2;
                txtOutSubject.Focus();
                return;
            }
            if (txtOutBody.Text == "")
            {
                MessageBox.Show("退室用本文が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 2;
                txtOutBody.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtOutBody.Text))
            {
                MessageBox.Show("退室用本文に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 2;
                txtOutBody.Focus();
                return;
            }

            // Kind 2 is the out mail.
            massmailMg(2);
        }

        /// <summary>
        /// 確認メール送信
        /// </summary>
        private void btnRest_Click(object sender, EventArgs e)
        {
            // Same facility checks, followed by the confirm template, which is on tab index 3.
            if (txtShisetsu.Text == "")
            {
                MessageBox.Show("施設名称が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtShisetsu.Text))
            {
                MessageBox.Show("施設名称に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }

            if (txtOwner.Text != "")
            {
                if (cCommon.HasHankakuKana(txtOwner.Text))
                {
                    MessageBox.Show("代表者名に半角カナ文字を含むことはできません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    tabControl1.SelectedIndex = 0;
                    txtOwner.Focus();
                    return;
                }
            }
            if (txtRestSubject.Text == "")
            {
                MessageBox.Show("確認用件名が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 3;
                txtRestSubject.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtRestSubject.Text))
            {
                MessageBox.Show("確認用件名に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 3;
                txtRestSubject.Focus();
                return;
            }
            if (txtRestBody.Text == "")
            {
                MessageBox.Show("確認用本文が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 3;
                txtRestBody.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtRestBody.Text))
            {
                MessageBox.Show("確認用本文に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 3;
                txtRestBody.Focus();
                return;
            }

            // Kind 3 is the confirm mail.
            massmailMg(3);
        }

        /// <summary>
        /// フリーメール送信
        /// </summary>
        private void btnFree_Click(object sender, EventArgs e)
        {
            // Same facility checks, followed by the free template on tab index 3.
            if (txtShisetsu.Text == "")
            {
                MessageBox.Show("施設名称が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtShisetsu.Text))
            {
                MessageBox.Show("施設名称に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 0;
                txtShisetsu.Focus();
                return;
            }

            if (txtOwner.Text != "")
            {
                if (cCommon.HasHankakuKana(txtOwner.Text))
                {
                    MessageBox.Show("代表者名に半角カナ文字を含むことはできません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    tabControl1.SelectedIndex = 0;
                    txtOwner.Focus();
                    return;
                }
            }
            if (txtFreeSubject.Text == "")
            {
                MessageBox.Show("フリーメール用件名が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 3;
                txtFreeSubject.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtFreeSubject.Text))
            {
                MessageBox.Show("フリーメール用件名に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 3;
                txtFreeSubject.Focus();
                return;
            }
            if (txtFreeBody.Text == "")
            {
                MessageBox.Show("フリーメール用本文が入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedIndex = 3;
                txtFreeBody.Focus();
                return;
            }
            if (cCommon.HasHankakuKana(txtFreeBody.Text))
            {
                MessageBox.Show("フリーメール用本文に半角カナ文字を含むことはできません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);

                tabControl1.SelectedIndex = 3;
                txtFreeBody.Focus();
                return;
            }

            // Kind 4 is the free mail, which massMail sends without updating the child's date or
            // kind.
            massmailMg(4);
        }



        /// <summary>
        /// メール送信処理
        /// </summary>
        private void massmailMg(int kbn)
        {
            // The label is used only in the prompts; an unknown kind leaves it empty.
            string sNaiyou = "";
            switch (kbn)
            {
                case 1:
                    sNaiyou = "入室";
                    break;
                case 2:
                    sNaiyou = "退室";
                    break;
                case 3:
                    sNaiyou = "確認";
                    break;
                case 4:
                    sNaiyou = "フリー";
                    break;
            }

            int iErrStt = 0;
            // chkCount is the tracked number of checked rows; zero stops before any prompt or
            // send.
            if (this.chkCount == 0)
            {
                MessageBox.Show("児童が選択されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The prompt shows the tracked count, and No is the default answer.
            if (MessageBox.Show(this.chkCount + "件選択されています。\n選択された保護者へ" + sNaiyou + "メールを送信しますか？", "確認",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor; this.Enabled = false;
                // Walks every grid row in display order and sends only for checked cells; a failed
                // row does not stop the loop.
                for (int ir = 0; ir < this.dgvMailList.Rows.Count; ir++)
                {
                    string sChildKey = this.dgvMailList.Rows[ir].Cells["FelicaID2"].Value.ToString();
                    // The dataset row is looked up by FelicaID for every row, checked or not.
                    DataRow drC = ((fChild)Owner).dChild1.tChild.FindByFelicaID(sChildKey);

                    if (Convert.ToBoolean(this.dgvMailList[0, ir].Value))
                    {
                        //キー
                        string sIdm = drC["FelicaID"].ToString();
                        string sChildName = drC["ChildName"].ToString();
                        if (!(massMail(drC, sIdm, sChildName, kbn, ir)))
                        {
                            iErrStt = iErrStt + 1;
                        }
                    }
                }
                this.Cursor = Cursors.Default; this.Enabled = true;
                // Successful rows are unchecked inside massMail, so after a partial failure the
                // rows still checked are exactly the ones that were not sent, as the message tells
                // the user.
                if (iErrStt > 0)
                {
                    MessageBox.Show("チェックが残っている項目のメールが送れませんでした。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(sNaiyou + "メールを送りました。", "お知らせ",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The status is recomputed after sending so that in, out and confirm mails sent
                // today show in the status column and filter.
                statusRefresh();

            }
        }

        /// <summary>
        /// メール送る
        /// </summary>
        private bool massMail(DataRow dtRow, string idm, string childName, int kbn, int rowNo)
        {
            string sErrMsg;

            try
            {
                //
                // メールサーバーへ接続
                //
                sErrMsg = "";
                // With POP before SMTP on, a POP login runs before each recipient's mail. Its
                // failure is logged with code 9 and the server message, and the row stays checked.
                if (this.chkPopBeforeSmtp.Checked &&
                   !(cCommon.PopBeforeSmtp(this.txtPopServer.Text, int.Parse(this.txtPopPort.Text),
                      this.txtPopUserId.Text, this.txtPopPassword.Text, out sErrMsg)))
                {
                    // ログファイルへの記録

                    cCommon.putLog(kbn, idm, childName, dtRow["ParentName"].ToString(), dtRow["Mail1"].ToString(), dtRow["Mail2"].ToString(), 9, sErrMsg);
                    return false;
                }

                // メール送信
                //  POPサーバーへの接続に成功した時のみ実行
                //
                string sCc = "";
                sErrMsg = "";

                // When Cc is on, the facility address receives a copy of each mail.
                if (this.chkCc.Checked)
                {
                    sCc = this.txtMail.Text;
                }

                string sSubject = "";
                string sBody = "";

                //試用版表示
                sSubject = "■■■" + cmn.TRIAL + "■■■";

                // Each template is passed to cCommon.repKigou with the child row and the facility
                // name, owner and phone; the tooltips on the template labels list the placeholders
                // it accepts.
                switch (kbn)
                {
                    case 1:
                        sSubject += cCommon.repKigou(this.txtInSubject.Text, dtRow, this.txtShisetsu.Text, this.txtOwner.Text, this.txtTel.Text);
                        sBody = cCommon.repKigou(this.txtInBody.Text, dtRow, this.txtShisetsu.Text, this.txtOwner.Text, this.txtTel.Text);
                        break;
                    case 2:
                        sSubject += cCommon.repKigou(this.txtOutSubject.Text, dtRow, this.txtShisetsu.Text, this.txtOwner.Text, this.txtTel.Text);
                        sBody = cCommon.repKigou(this.txtOutBody.Text, dtRow, this.txtShisetsu.Text, this.txtOwner.Text, this.txtTel.Text);
                        break;
                    case 3:
                        sSubject += cCommon.repKigou(this.txtRestSubject.Text, dtRow, this.txtShisetsu.Text, this.txtOwner.Text, this.txtTel.Text);
                        sBody = cCommon.repKigou(this.txtRestBody.Text, dtRow, this.txtShisetsu.Text, this.txtOwner.Text, this.txtTel.Text);
                        break;
                    case 4:
                        sSubject += cCommon.repKigou(this.txtFreeSubject.Text, dtRow, this.txtShisetsu.Text, this.txtOwner.Text, this.txtTel.Text);
                        sBody = cCommon.repKigou(this.txtFreeBody.Text, dtRow, this.txtShisetsu.Text, this.txtOwner.Text, this.txtTel.Text);
                        break;
                }
                
                // Uses the SMTP password as typed in the box. On success the row is logged with
                // code 0 and its check is set to false, which goes through
                // dgvMailList_CellValueChanged and lowers chkCount.
                if (cCommon.sendMail(
                                        this.txtMail.Text,
                                        this.txtShisetsu.Text,
                                        dtRow["Mail1"].ToString(),
                                        dtRow["Mail2"].ToString(),
                                        dtRow["ParentName"].ToString(),
                                        sCc,
                                        sSubject,
                                        sBody,
                                        this.txtSmtpServer.Text,
                                        int.Parse(this.txtSmtpPort.Text),
                                        this.chkSmtpAuth.Checked,
                                        this.txtSmtpUserId.Text,
                                        this.txtSmtpPassword.Text,
                                        this.chkSsl.Checked,
                                        out sErrMsg)
                    )
                {
                    //ログファイルへの記録
                    cCommon.putLog(kbn, idm, childName, dtRow["ParentName"].ToString(), dtRow["Mail1"].ToString(), dtRow["Mail2"].ToString(), 0, "");

                    //メール送信済のチェックを外す
                    this.dgvMailList[0, rowNo].Value = false;


                    // Only in, out and confirm mails store the send time and kind on the child
                    // row; statusRefresh turns these into the status, so a free mail leaves the
                    // status as it was.
                    if (kbn == 1 || kbn == 2 || kbn == 3)
                    {
                        //日時
                        dtRow["Date"] = DateTime.Now;

                        //区分
                        dtRow["Kubun"] = kbn;
                    }
                    return true;
                }
                else
                {
                    //ログファイルへの記録
                    cCommon.putLog(kbn, idm, childName, dtRow["ParentName"].ToString(), dtRow["Mail1"].ToString(), dtRow["Mail2"].ToString(), 9, sErrMsg);

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including int.Parse failing on a port, counts as a failed send;
                // nothing is written to the send log on this path.
                Console.WriteLine(ex.Message);

                // 処理一時中断
                return false;
            }
        }

        /// <summary>
        /// 背景色変更メソッド群
        /// </summary>
        private void btnBgcIn_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current swatch colour; a chosen colour changes only the
            // swatch label until OK stores it and recolours the owner's tab.
            ColorDialog cdlg = new ColorDialog();
            cdlg.Color = lblInBackColor.BackColor;
            cdlg.FullOpen = true;
            cdlg.AnyColor = true;
            cdlg.SolidColorOnly = false;

            if (cdlg.ShowDialog() == DialogResult.OK)
            {
                this.lblInBackColor.BackColor = cdlg.Color;
            }
            // The dialog is disposed on both the OK and the cancel paths.
            cdlg.Dispose();
        }
        /// <summary>
        /// Same flow for the out colour, working on its own swatch label.
        /// </summary>
        private void btnBgcOut_Click(object sender, EventArgs e)
        {
            ColorDialog cdlg = new ColorDialog();
            cdlg.Color = lblOutBackColor.BackColor;
            cdlg.FullOpen = true;
            cdlg.AnyColor = true;
            cdlg.SolidColorOnly = false;

            if (cdlg.ShowDialog() == DialogResult.OK)
            {
                this.lblOutBackColor.BackColor = cdlg.Color;
            }
            cdlg.Dispose();
        }

        #endregion

    }
}
