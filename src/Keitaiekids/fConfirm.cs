/*
 * Asks before the arrival (tab 0) or departure (tab 1) mail is sent; closes with OK or Cancel.
 */
using System;
using System.Windows.Forms;

namespace Keitaiekids
{
    /// <summary>
    /// 送信確認画面
    /// </summary>
    public partial class fConfirm : Form
    {
        public fConfirm(int tabIndex)
        {
            InitializeComponent();
            lblMessage.Text = (tabIndex == 0 ? "入室" : "退室") + "メールを送信しますか？";
        }
    }
}
