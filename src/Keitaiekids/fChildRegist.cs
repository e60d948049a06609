/*
 * Adds or edits one child of the owner's children table. Its Owner is fManager, whose Owner is the
 * fChild holding dChild1. The card ID is read from the reader by btnFelica; OK checks every field
 * and writes the row into the in-memory table, which reaches disk when fManager saves.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Keitaiekids
{
    /// <summary>
    /// 児童登録画面
    /// </summary>
    public partial class fChildRegist : Form
    {
        /// <summary>
        /// 新規登録フラグ
        /// </summary>
        private bool bNew;

        /// <summary>
        /// 修正対象の児童（新規登録時はnull）
        /// </summary>
        private DataRow drChild;

        /// <summary>
        /// isNew picks add or edit mode. In edit mode the row is found during Load through Owner,
        /// so the dialog must be shown with its owner set.
        /// </summary>
        public fChildRegist(bool isNew)
        {
            InitializeComponent();
            bNew = isNew;
            this.Text = isNew ? "児童追加" : "児童修正";
        }

        /// <summary>
        /// 画面ロード時処理
        /// </summary>
        private void fChildRegist_Load(object sender, EventArgs e)
        {
            // In add mode drChild stays null and every box starts empty.
            if (bNew)
            {
                return;
            }
            // The child to edit is the single row selected in fManager's list.
            DataGridView dgv = (DataGridView)Owner.Controls.Find("dgvChildList", true)[0];
            // Needs at least one selected row in fManager's grid and fChild as the manager's own
            // Owner; the grid row's FelicaID is looked up in the kiosk's table.
            drChild = ((fChild)Owner.Owner).dChild1.tChild.FindByFelicaID(
                                dgv.SelectedRows[0].Cells["FelicaID"].Value.ToString());
            txtFelicaID.Text = drChild["FelicaID"].ToString();
            txtChildName.Text = drChild["ChildName"].ToString();
            txtParentName.Text = drChild["ParentName"].ToString();
            txtMail1.Text = drChild["Mail1"].ToString();
            txtMail2.Text = drChild["Mail2"].ToString();
        }

        /// <summary>
        /// カード読取
        /// </summary>
        private void btnFelica_Click(object sender, EventArgs e)
        {
            string sIdm;
            try
            {
                // A false result means no card was read; reader failures come as EvbenexException,
                // and FelimsException is caught here too as its subclass.
                if (cCommon.getFelicaId(out sIdm))
                {
                    txtFelicaID.Text = sIdm;
                }
                else
                {
                    MessageBox.Show("カードを読み取れませんでした。\nFelicaリーダーにカードをかざしてから、もう一度押してください。", "エラー",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (EvbenexException ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 登録
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Short-circuit order means only the first failing field gets a message and focus.
            // FelicaID and Mail1 are only checked for being empty; the two names are also checked
            // for half-width kana.
            if (!checkText(txtFelicaID, "FelicaID", false) ||
                !checkText(txtChildName, "児童名", true) ||
                !checkText(txtParentName, "保護者名", true) ||
                !checkText(txtMail1, "メールアドレス1", false))
            {
                return;
            }
            // Mail2 is optional: an empty box skips the check, a filled one must pass it.
            if (!cCommon.IsValidMailAddrString(txtMail1.Text) ||
                (txtMail2.Text != "" && !cCommon.IsValidMailAddrString(txtMail2.Text)))
            {
                MessageBox.Show("メールアドレスとして正しいかどうか確認してください。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            dChild.tChildDataTable tChild = ((fChild)Owner.Owner).dChild1.tChild;
            DataRow drSame = tChild.FindByFelicaID(txtFelicaID.Text);
            // Comparing with drChild lets an edit keep its own ID. Example: editing the row of
            // card A and leaving A passes, while changing it to registered card B is refused. In
            // add mode drChild is null, so any match refuses.
            if (drSame != null && drSame != drChild)
            {
                MessageBox.Show("このおサイフケータイまたはカードは既に登録されています。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // An edit changes the existing row in place, including its primary key, which the
            // check above has already cleared.
            DataRow dr = bNew ? tChild.NewRow() : drChild;
            dr["FelicaID"] = txtFelicaID.Text;
            dr["ChildName"] = txtChildName.Text;
            dr["ParentName"] = txtParentName.Text;
            dr["Mail1"] = txtMail1.Text;
            dr["Mail2"] = txtMail2.Text;
            if (bNew)
            {
                // The new row is added only after all fields are set. A duplicate key would make
                // Rows.Add throw, but the earlier lookup returns first in that case.
                tChild.Rows.Add(dr);
            }
            // Setting DialogResult closes the modal dialog; each error path returns without
            // setting it, so the form stays open for another try.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 入力チェック（未入力、名前は半角カナも不可）
        /// </summary>
        private bool checkText(TextBox txt, string sName, bool bName)
        {
            // Empty text is reported before half-width kana. For example, an empty name reports
            // only that it is missing.
            string sErr = "";
            if (txt.Text == "")
            {
                sErr = sName + "が入力されていません。";
            }
            else if (bName && cCommon.HasHankakuKana(txt.Text))
            {
                sErr = sName + "に半角カナ文字を含むことはできません。";
            }
            if (sErr != "")
            {
                MessageBox.Show(sErr, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt.Focus();
                return false;
            }
            return true;
        }
    }
}
