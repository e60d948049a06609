/*
 * Manager password entry, opened by fChild before fManager. When no password is set yet it asks
 * for a new one twice and stores it encrypted in config.xml; otherwise the entry must match
 * cCommon.gsKanriPassword. Only a passing entry closes with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Keitaiekids
{
    /// <summary>
    /// 管理モード認証画面
    /// </summary>
    public partial class fAuth : Form
    {
        cCommon cmn = new cCommon();

        /// <summary>
        /// パスワード新規設定フラグ
        /// </summary>
        private bool bNew;

        public fAuth()
        {
            InitializeComponent();
            bNew = (cCommon.gsKanriPassword == "");
            lblPassword2.Visible = bNew;
            txtPassword2.Visible = bNew;
            if (bNew)
            {
                lblMessage.Text = "新しいパスワードを設定してください。";
            }
        }

        /// <summary>
        /// 認証
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text == "")
            {
                MessageBox.Show("パスワードが入力されていません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return;
            }
            if (!bNew)
            {
                if (txtPassword.Text != cCommon.gsKanriPassword)
                {
                    MessageBox.Show("パスワードが違います。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.SelectAll();
                    txtPassword.Focus();
                    return;
                }
            }
            else
            {
                if (txtPassword.Text != txtPassword2.Text)
                {
                    MessageBox.Show("確認用パスワードが一致しません。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword2.Focus();
                    return;
                }
                // Stored as fChild_Load reads it back: encrypted with cmn.KEY_PW.
                dConfig dConfig1 = ((fChild)Owner).dConfig1;
                dConfig1.tCongig[0]["KanriPassword"] = cCommon.EncryptString(txtPassword.Text, cmn.KEY_PW);
                dConfig1.WriteXml(Path.Combine(cCommon.gsAppDataPath, cmn.CONFIG_DATA));
                cCommon.gsKanriPassword = txtPassword.Text;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
