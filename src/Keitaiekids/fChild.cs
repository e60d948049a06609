/*
 * Runs the kiosk's main window: at startup it checks for a card reader, required files, the .NET 4
 * install and the trial period, then loads settings and child records. It then polls the reader on
 * a timer. Each new card ID is looked up in the child table, optionally confirmed, and passed to
 * sendMail. sendMail mails the parents an arrival or departure notice based on the selected tab,
 * logs the outcome and saves the child record. The shared state is the cCommon statics filled in
 * fChild_Load, the two DataSets, and the bDoing flag. bDoing locks the form from a send until the
 * balloon timer next ticks.
 */
namespace Keitaiekids
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Media;
    using System.Security.Principal;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Reflection;
    using FelicaLib;

    public class fChild : Form
    {
        private cCommon cmn = new cCommon();
        private IContainer components;
        /// <summary>
        /// Card ID and tab index of the last card that was handled; polling compares against them
        /// to ignore repeated taps.
        /// </summary>
        private string svFelicaId = "";
        /// <summary>
        /// Starts at -1 so it matches no tab, and the first tap is never treated as a repeat.
        /// </summary>
        private int svInOut = -1;
        private TabControl tabControl1;
        public TabPage tabPage1;
        public TabPage tabPage2;
        private ImageList imageList1;
        private ToolTip toolTip1;
        private Label label1;
        private Label label2;
        private Label lblKanri;
        private Timer timBalloon;
        public dChild dChild1;
        public dConfig dConfig1;
        private Timer timPolling;
        private PictureBox picInLogo;
        private PictureBox picOutLogo;
        /// <summary>
        /// True while a send is in progress or its balloon is showing; it blocks the F1/F2 tab
        /// switching.
        /// </summary>
        private bool bDoing = false;
        private bool bTrial = false;
        /// <summary>
        /// Set to false when the user says no reader is owned, so reader exceptions during polling
        /// no longer end the program.
        /// </summary>
        public bool bConnect = true;

        public fChild()
        {
            this.InitializeComponent();
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            string infoVer = info.ProductMajorPart + "." + info.ProductMinorPart;
            Text += " " + infoVer;
            Text += "（" + cmn.TRIAL + "）";
            try
            {
                // The Felica instance is only a probe for a connected reader and is disposed right
                // after; polling reads cards through cCommon.getFelicaId instead.
                felica = new Felica();
            }
            catch (EvbenexException e)
            {
                // Answering No lets the app run without a reader; answering Yes means a reader is
                // expected but missing, so the process exits.
                if (MessageBox.Show("Felicaカードリーダー（Pasori）がなくてもお試しは可能です。\n詳細は管理モードからヘルプボタンをクリックの上、マニュアル1.3.4項をご参照ください。\n\nFelicaカードリーダー（Pasori）をお持ちですか？", "Felicaリーダーを認識できません", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    bConnect = false;
                }
                else
                {
                    Console.WriteLine(e.InnerException);
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                    MessageBox.Show("Felicaリーダーが接続されていません。\n処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(1);
                }
            }
            catch (Exception e)
            {
                // Disposes the probe before rethrowing so the reader handle is released even on an
                // unexpected failure.
                if (felica != null) felica.Dispose();
                throw new Exception(e.Message, e);
            }
            if (felica != null) felica.Dispose();
        }

        private Felica felica;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each startup check that fails shows a message and ends the process with
        /// Environment.Exit, so later code can assume the config file, child file and reader DLL
        /// all exist.
        /// </summary>
        private void fChild_Load(object sender, EventArgs e)
        {
            cCommon.gsAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), cmn.EVBENEX_KEKIDS);

            if (!File.Exists(Path.Combine(cCommon.gsAppDataPath, cmn.CONFIG_DATA)))
            {
                MessageBox.Show(cmn.CONFIG_DATA + " がみつかりません。\n再インストールしてください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
                return;
            }
            if (!File.Exists(Path.Combine(cCommon.gsAppDataPath, cmn.CHILD_DATA)))
            {
                MessageBox.Show(cmn.CHILD_DATA + " がみつかりません。\n再インストールしてください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
                return;
            }
            if (!File.Exists(Path.Combine(Application.StartupPath, cmn.FELICA_DLL)))
            {
                MessageBox.Show(cmn.FELICA_DLL + " がみつかりません。\n再インストールしてください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
                return;
            }

            // Looks for the .NET 4 Full key first and falls back to the Client profile key; if
            // neither exists, or it has no Version value, the app exits.
            RegistryKey fwr = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
            if (fwr == null)
            {
                fwr = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Client");
                if (fwr == null)
                {
                    MessageBox.Show(".NET Frameworkのレジストリキーがみつかりません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(1);
                    return;
                }
            }

            cCommon.gsFwv = (string)fwr.GetValue("Version");
            if (cCommon.gsFwv == null)
            {
                MessageBox.Show(".NET Frameworkのレジストリキーがみつかりません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                fwr.Close();
                Environment.Exit(1);
                return;
            }
            fwr.Close();

            //試用期間のチェック

            try
            {
                // Trial mode is forced on here, so the trial check below always runs.
                bTrial = true;

                RegistryKey fkr;
                // On first run the key is missing, so it is created with an encrypted expiry date
                // 30 days ahead; later runs read that stored value back.
                fkr = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Evbenex\pkids", false);
                if (fkr == null)
                {
                    fkr = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Evbenex\pkids");
                    TimeSpan ts = new TimeSpan(30, 0, 0, 0);    //30日
                    DateTime d1 = DateTime.Now + ts;
                    // ToShortDateString drops the time of day, so only the day is stored.
                    fkr.SetValue("TrialDate", cCommon.EncryptString(d1.ToShortDateString(), cmn.KEY_PW));
                }
                string val = (string)fkr.GetValue("TrialDate");
                fkr.Close();
                cCommon.gsTrialDate = cCommon.DecryptString(val, cmn.KEY_PW);
                this.Text += " 試用期限" + cCommon.gsTrialDate;
                TimeSpan t1 = new TimeSpan(1, 0, 0, 0); //1日
                // The stored date parses to midnight, and one day is added to it, so the app stays
                // usable through the whole expiry day. For example, on a first run on day D, the
                // app exits once the clock passes the end of day D+30.
                if (DateTime.Now > DateTime.Parse(cCommon.gsTrialDate) + t1)
                {
                    MessageBox.Show("試用版の試用期間は終了しました。\n引き続きご利用になる場合は製品版をお買い求めください。", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Environment.Exit(1);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

            try
            {
                if (!bTrial)
                {
                    RegistryKey fkr = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Evbenex\pkids", false);
                    if (fkr != null)
                    {
                        Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Evbenex\pkids");
                    }
                    fwr.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

            // Settings come from the first row of tCongig; every read below assumes that row
            // exists.
            this.dConfig1.ReadXml(Path.Combine(cCommon.gsAppDataPath, cmn.CONFIG_DATA));
            // BalloonDuration serves both as the balloon display time and as the interval of the
            // timer that unlocks the form.
            cCommon.giBalloonDuration = (int)dConfig1.tCongig[0]["BalloonDuration"];
            timBalloon.Interval = cCommon.giBalloonDuration;
            string pw = dConfig1.tCongig[0]["KanriPassword"].ToString();
            // An empty stored password means none is set, so it is not decrypted.
            if (pw != "")
            {
                cCommon.gsKanriPassword = cCommon.DecryptString(pw, cmn.KEY_PW);//パスワード解読
            }
            else
            {
                cCommon.gsKanriPassword = "";
            }
            cCommon.gbSound = (bool)dConfig1.tCongig[0]["Sound"];				//サウンド通知あり
            // A missing ConfirmBeforeSend defaults to true, so the confirmation dialog is shown.
            if (dConfig1.tCongig[0].IsNull("ConfirmBeforeSend"))
            {
                cCommon.gbConfirmBeforeSend = true;						//送信時にOK確認あり
            }
            else
            {
                cCommon.gbConfirmBeforeSend = (bool)dConfig1.tCongig[0]["ConfirmBeforeSend"];
            }
            // Each missing timeout gets a default, which is written back to the config file at
            // once, so later runs read a stored value.
            if (dConfig1.tCongig[0].IsNull("SmtpTimeout"))
            {
                cCommon.giSmtpTimeout = 30000;
                this.dConfig1.tCongig[0]["SmtpTimeout"] = 30000;
                this.dConfig1.WriteXml(Path.Combine(cCommon.gsAppDataPath, cmn.CONFIG_DATA));
            }
            else
            {
                cCommon.giSmtpTimeout = (int)dConfig1.tCongig[0]["SmtpTimeout"];
            }
            if (dConfig1.tCongig[0].IsNull("PopReceiveTimeout"))
            {
                cCommon.giPopReceiveTimeout = 10000;
                this.dConfig1.tCongig[0]["PopReceiveTimeout"] = 10000;
                this.dConfig1.WriteXml(Path.Combine(cCommon.gsAppDataPath, cmn.CONFIG_DATA));
            }
            else
            {
                cCommon.giPopReceiveTimeout = (int)dConfig1.tCongig[0]["PopReceiveTimeout"];
            }
            if (dConfig1.tCongig[0].IsNull("PopSendTimeout"))
            {
                cCommon.giPopSendTimeout = 10000;
                this.dConfig1.tCongig[0]["PopSendTimeout"] = 10000;
                this.dConfig1.WriteXml(Path.Combine(cCommon.gsAppDataPath, cmn.CONFIG_DATA));
            }
            else
            {
                cCommon.giPopSendTimeout = (int)dConfig1.tCongig[0]["PopSendTimeout"];
            }
            // Missing colors default to white. These defaults only change the in-memory row,
            // because the writes above come before them, so they reach the file only if the
            // dataset is saved later.
            if (dConfig1.tCongig[0].IsNull("InBackColor"))
            {
                tabPage1.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                this.dConfig1.tCongig[0]["InBackColor"] = "#FFFFFF";
            }
            else
            {
                tabPage1.BackColor = System.Drawing.ColorTranslator.FromHtml(this.dConfig1.tCongig[0]["InBackColor"].ToString());
            }
            if (dConfig1.tCongig[0].IsNull("OutBackColor"))
            {
                tabPage2.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                this.dConfig1.tCongig[0]["OutBackColor"] = "#FFFFFF";
            }
            else
            {
                tabPage2.BackColor = System.Drawing.ColorTranslator.FromHtml(this.dConfig1.tCongig[0]["OutBackColor"].ToString());
            }

            // BeginLoadData/EndLoadData suspend constraint checks and index upkeep while the XML
            // rows are loaded.
            this.dChild1.tChild.BeginLoadData();
            this.dChild1.ReadXml(Path.Combine(cCommon.gsAppDataPath, cmn.CHILD_DATA));
            this.dChild1.tChild.EndLoadData();

            // Polling starts only after settings and children are loaded, because the tick handler
            // reads both.
            timPolling.Interval = cmn.POLLING_INTERVAL;
            timPolling.Enabled = true;
        }

        private void fChild_KeyUp(object sender, KeyEventArgs e)
        {
            // Tab switching is ignored during a send, because sendMail picks arrival or departure
            // from the selected tab.
            if (bDoing) return;
            switch (e.KeyData)
            {
                case Keys.F1:
                    this.tabControl1.SelectedIndex = 0; 
                    break;
                case Keys.F2:
                    this.tabControl1.SelectedIndex = 1;
                    break;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides any balloon still showing so a message from one tab does not stay over the
            // other.
            this.toolTip1.Hide(this);
        }

        private void lblKanri_Click(object sender, EventArgs e)
        {
            // Polling is stopped while the login and manager dialogs are open, so no card is
            // processed behind them, and it is restarted whichever way the dialogs close.
            timPolling.Enabled = false;

            //画面起動 認証
            DialogResult ret;
            fAuth f2 = new fAuth();
            ret = f2.ShowDialog(this);
            f2.Dispose();
            if (ret == DialogResult.OK)
            {
                // The child table is reloaded from file before the manager opens. The in-memory
                // table is written to that file after every successful send, so both start from
                // the same rows.
                this.dChild1.tChild.Clear();
                this.dChild1.tChild.BeginLoadData();
                this.dChild1.ReadXml(Path.Combine(cCommon.gsAppDataPath, cmn.CHILD_DATA));
                this.dChild1.tChild.EndLoadData();

                //画面起動 管理
                fManager fMng = new fManager();
                fMng.ShowDialog(this);
                fMng.Dispose();
            }
            timPolling.Enabled = true;
        }

        private void timBalloon_Tick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            this.Enabled = true;
            bDoing = false;
        }

        private void timPolling_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped on entry so a slow tick (dialogs, mail) cannot re-enter.
                // Each normal exit path turns it back on.
                timPolling.Enabled = false;
                string childName = "";
                DataRow dtRow = null;
                string idm = "";
                // A failed read, such as no card on the reader, just resumes polling silently. An
                // unregistered ID shows a warning and also resumes.
                if (cCommon.getFelicaId(out idm))
                {
                    dtRow = dChild1.tChild.FindByFelicaID(idm);
                    if (dtRow != null)
                    {
                        childName = dtRow["ChildName"].ToString();
                    }
                    else
                    {
                        Console.WriteLine("FelicaID未登録：" + idm);
                        MessageBox.Show("このおサイフケータイまたはカードは登録されていません。\nOKボタンまたは[Enter]を押して、別のおサイフケータイまたはカードをかざしてください。", "未登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        timPolling.Enabled = true;
                        return;
                    }
                }
                else
                {
                    Console.WriteLine("Felica読取りエラー");
                    timPolling.Enabled = true;
                    return;
                }

                // A card is ignored if it was the last one handled on the same tab. The same card
                // on the other tab, or a different card, goes through. For example, tapping card A
                // on the arrival tab twice sends once, but then switching to the departure tab and
                // tapping A sends again.
                if (svFelicaId == idm && svInOut == tabControl1.SelectedIndex)
                {
                    Console.WriteLine("同一FelicaID：" + idm);
                    timPolling.Enabled = true;
                    return;
                }
                svFelicaId = idm;	//同一かざしは無視（入室かざし退室かざしはOK）
                svInOut = tabControl1.SelectedIndex;

                Console.WriteLine("■FelicaID：" + idm);

                // A configured sound file is used when that column is non-empty. Otherwise the
                // bundled sound under the startup path is used. Either way nothing plays if the
                // file does not exist.
                if (cCommon.gbSound)
                {	//処理中通知音　再生
                    DataRow drConfig = dConfig1.tCongig[0];
                    if (drConfig["SoundFilePath"].ToString() != "")
                    {
                        string file = drConfig["SoundFilePath"].ToString();
                        if (File.Exists(file))
                        {
                            cCommon.PlaySound(null, file);
                        }
                    }
                    else
                    {
                        string file = Path.Combine(Application.StartupPath, cmn.SOUND_FILE);
                        if (File.Exists(file))
                        {
                            cCommon.PlaySound(null, file);
                        }
                    }
                }

                if (cCommon.gbConfirmBeforeSend)
                {	//OK確認あり

                    DialogResult ret;
                    // fConfirm gets the tab index so it can show arrival or departure.
                    fConfirm f = new fConfirm(tabControl1.SelectedIndex);
                    ret = f.ShowDialog(this);
                    f.Dispose();
                    if (ret == DialogResult.Cancel)
                    {
                        // On cancel the remembered ID is cleared so the same card can be tapped
                        // again right away.
                        svFelicaId = "";
                        timPolling.Enabled = true;
                        return;
                    }
                }
                this.sendMail(dtRow, idm, childName);
                timPolling.Enabled = true;
            }
            catch (EvbenexException ex)
            {
                // A reader exception ends the app only when a reader is expected. In no-reader
                // mode it is swallowed.
                if (bConnect)
                {
                    Console.WriteLine(ex.InnerException);
                    Console.WriteLine(ex.Message);
                    Console.WriteLine(ex.StackTrace);
                    MessageBox.Show("Felicaリーダーが接続されていません。\n処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // Polling goes on if the app continues after the error.
                timPolling.Enabled = true;
                throw new Exception(ex.Message, ex);
            }
        }

        private void sendMail(DataRow dtRow, string idm, string childName)
        {
            // Locks the form and shows the wait cursor until timBalloon ticks after success, or
            // until one of the failure branches below unlocks it.
            bDoing = true;
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;

            int kbn = 0;
            string inout = "";
            int tab = tabControl1.SelectedIndex;
            // Tab 0 maps to kbn 1 (arrival) and tab 1 to kbn 2 (departure). This value picks the
            // mail templates and balloon, and it is logged and stored on the child row.
            switch (tab)
            {
                case 0://入室
                    {
                        kbn = 1;
                        inout = "入室";
                        break;
                    }
                case 1://退室
                    {
                        kbn = 2;
                        inout = "退室";
                        break;
                    }
            }
            string sErrMsg = "";
            // When PopBeforeSmtp is enabled, a POP login must succeed before SMTP is tried. A
            // failed login unlocks the form, forgets the card so that a tap retries, warns the user
            // and logs status 9 with the error text without sending.
            if ((bool)dConfig1.tCongig[0]["PopBeforeSmtp"])
            {
                if (!cCommon.PopBeforeSmtp( //PopBeforeSmtp認証
                                            dConfig1.tCongig[0]["PopServer"].ToString()
                                            , int.Parse(dConfig1.tCongig[0]["PopPort"].ToString())
                                            , dConfig1.tCongig[0]["PopUserId"].ToString()
                                            , cCommon.DecryptString(dConfig1.tCongig[0]["PopPassword"].ToString(), cmn.KEY_PW), out sErrMsg))
                {
                    this.Cursor = Cursors.Default;
                    this.Enabled = true;
                    bDoing = false;
                    svFelicaId = "";
                    MessageBox.Show(inout + "メールが送れませんでした。\n先生に連絡してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    cCommon.putLog(kbn, idm, childName,
                                    dtRow["ParentName"].ToString(),
                                    dtRow["Mail1"].ToString(),
                                    dtRow["Mail2"].ToString(),
                                    9, sErrMsg);
                    return;
                }
            }

            // With the Cc setting on, the facility's own address goes in Bcc, so staff receive a
            // copy the parents don't see.
            string Bcc = "";
            if ((bool)dConfig1.tCongig[0]["Cc"])
            {
                Bcc = dConfig1.tCongig[0]["Mail"].ToString();//先生にもメール送信あり
            }
            string Subject = "", Body = "", balloon = "";
            // The subject always starts with the cmn.TRIAL marker. Subject and body templates are
            // filled by cCommon.repKigou from the child row and the Shisetsu, Owner and Tel
            // settings.
            Subject = "■■■" + cmn.TRIAL + "■■■";
            switch (kbn)
            {
                case 1://入室
                    {
                        Subject += cCommon.repKigou(dConfig1.tCongig[0]["InSubject"].ToString(), dtRow, dConfig1.tCongig[0]["Shisetsu"].ToString(), dConfig1.tCongig[0]["Owner"].ToString(), dConfig1.tCongig[0]["Tel"].ToString());
                        Body = cCommon.repKigou(dConfig1.tCongig[0]["InBody"].ToString(), dtRow, dConfig1.tCongig[0]["Shisetsu"].ToString(), dConfig1.tCongig[0]["Owner"].ToString(), dConfig1.tCongig[0]["Tel"].ToString());
                        balloon = childName + "さん\n保護者の方に" + inout + "メールを送りました^^";
                        break;
                    }
                case 2://退室
                    {
                        Subject += cCommon.repKigou(dConfig1.tCongig[0]["OutSubject"].ToString(), dtRow, dConfig1.tCongig[0]["Shisetsu"].ToString(), dConfig1.tCongig[0]["Owner"].ToString(), dConfig1.tCongig[0]["Tel"].ToString());
                        Body = cCommon.repKigou(dConfig1.tCongig[0]["OutBody"].ToString(), dtRow, dConfig1.tCongig[0]["Shisetsu"].ToString(), dConfig1.tCongig[0]["Owner"].ToString(), dConfig1.tCongig[0]["Tel"].ToString());
                        balloon = childName + "さん\n保護者の方に" + inout + "メールを送りました^^";
                        break;
                    }
            }

            // The facility address and name form the sender, and the child row's two mail
            // addresses and parent name form the recipients. The SMTP password is decrypted just
            // for this call.
            if (cCommon.sendMail(dConfig1.tCongig[0]["Mail"].ToString(), dConfig1.tCongig[0]["Shisetsu"].ToString()
                                , dtRow["Mail1"].ToString(), dtRow["Mail2"].ToString(), dtRow["ParentName"].ToString(), Bcc, Subject, Body
                                , dConfig1.tCongig[0]["SmtpServer"].ToString(), int.Parse(dConfig1.tCongig[0]["SmtpPort"].ToString())
                                , (bool)dConfig1.tCongig[0]["SmtpAuth"], dConfig1.tCongig[0]["SmtpUserId"].ToString()
                                , cCommon.DecryptString(dConfig1.tCongig[0]["SmtpPassword"].ToString(), cmn.KEY_PW)
                                , (bool)dConfig1.tCongig[0]["Ssl"], out sErrMsg))
            {
                // A successful send is logged with status 0 and an empty message.
                cCommon.putLog(kbn, idm, childName,
                                dtRow["ParentName"].ToString(),
                                dtRow["Mail1"].ToString(),
                                dtRow["Mail2"].ToString(),
                                0, "");

                // The time and the kbn of the last notice are stamped on the child row, and the
                // whole child table is written back to its XML file.
                dtRow["Date"] = DateTime.Now;
                dtRow["Kubun"] = kbn;

                this.dChild1.WriteXml(Path.Combine(cCommon.gsAppDataPath, cmn.CHILD_DATA));
            }
            else
            {
                // A failed send unlocks the form immediately, forgets the card so that a tap
                // retries, and logs status 9 with the error text. It returns before the balloon,
                // so timBalloon is not restarted.
                this.Cursor = Cursors.Default;
                this.Enabled = true;
                bDoing = false;
                svFelicaId = "";
                MessageBox.Show(inout + "メールが送れませんでした。\n先生に連絡してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                cCommon.putLog(kbn, idm, childName,
                                dtRow["ParentName"].ToString(),
                                dtRow["Mail1"].ToString(),
                                dtRow["Mail2"].ToString(),
                                9, sErrMsg);
                return;			//失敗
            }

            switch (kbn)
            {
                case 1://入室
                    {
                        // The balloon is anchored to the picture of the active tab. The x offsets
                        // 75 and 395 place it differently for arrival and departure, and it lasts
                        // BalloonDuration milliseconds.
                        toolTip1.SetToolTip(this.picInLogo, " ");
                        toolTip1.Show(balloon, this.picInLogo, 75, 120, cCommon.giBalloonDuration);
                        break;
                    }
                case 2://退室
                    {
                        toolTip1.SetToolTip(this.picOutLogo, " ");
                        toolTip1.Show(balloon, this.picOutLogo, 395, 120, cCommon.giBalloonDuration);
                        break;
                    }
            }
            // The timer runs from startup, so it is restarted: its tick, BalloonDuration from now,
            // restores the cursor, re-enables the form and clears bDoing.
            timBalloon.Stop();
            timBalloon.Start();
        }

        /// <summary>
        /// Builds the two-tab layout. KeyPreview lets the form see F1/F2 before child controls do.
        /// timBalloon is enabled here, while timPolling only gets its interval and starts in
        /// fChild_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fChild));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.picInLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.picOutLogo = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblKanri = new System.Windows.Forms.Label();
            this.timBalloon = new System.Windows.Forms.Timer(this.components);
            this.dChild1 = new Keitaiekids.dChild();
            this.timPolling = new System.Windows.Forms.Timer(this.components);
            this.dConfig1 = new Keitaiekids.dConfig();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInLogo)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOutLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dChild1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dConfig1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.ItemSize = new System.Drawing.Size(241, 60);
            this.tabControl1.Location = new System.Drawing.Point(12, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(485, 333);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.TabStop = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.picInLogo);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 64);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(477, 265);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "入室 (F1)";
            // 
            // picInLogo
            // 
            this.picInLogo.BackColor = System.Drawing.Color.Transparent;
            this.picInLogo.Image = ((System.Drawing.Image)(resources.GetObject("picInLogo.Image")));
            this.picInLogo.Location = new System.Drawing.Point(8, 74);
            this.picInLogo.Name = "picInLogo";
            this.picInLogo.Size = new System.Drawing.Size(460, 157);
            this.picInLogo.TabIndex = 3;
            this.picInLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(122, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 40);
            this.label1.TabIndex = 2;
            this.label1.Text = "Felicaリーダーに、おサイフケータイや\r\nFelica対応カードをかざしてください";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.picOutLogo);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(4, 64);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(477, 265);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "退室 (F2)";
            // 
            // picOutLogo
            // 
            this.picOutLogo.BackColor = System.Drawing.Color.Transparent;
            this.picOutLogo.Image = ((System.Drawing.Image)(resources.GetObject("picOutLogo.Image")));
            this.picOutLogo.Location = new System.Drawing.Point(8, 74);
            this.picOutLogo.Name = "picOutLogo";
            this.picOutLogo.Size = new System.Drawing.Size(460, 157);
            this.picOutLogo.TabIndex = 5;
            this.picOutLogo.TabStop = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(122, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(234, 40);
            this.label2.TabIndex = 4;
            this.label2.Text = "Felicaリーダーに、おサイフケータイや\r\nFelica対応カードをかざしてください";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "入室.png");
            this.imageList1.Images.SetKeyName(1, "退室.png");
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "お知らせ";
            // 
            // lblKanri
            // 
            this.lblKanri.AutoSize = true;
            this.lblKanri.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblKanri.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKanri.ForeColor = System.Drawing.Color.Blue;
            this.lblKanri.Location = new System.Drawing.Point(433, 9);
            this.lblKanri.Name = "lblKanri";
            this.lblKanri.Size = new System.Drawing.Size(57, 12);
            this.lblKanri.TabIndex = 3;
            this.lblKanri.Text = "管理モード";
            this.lblKanri.Click += new System.EventHandler(this.lblKanri_Click);
            // 
            // timBalloon
            // 
            this.timBalloon.Enabled = true;
            this.timBalloon.Tick += new System.EventHandler(this.timBalloon_Tick);
            // 
            // dChild1
            // 
            this.dChild1.DataSetName = "dChild";
            this.dChild1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // timPolling
            // 
            this.timPolling.Tick += new System.EventHandler(this.timPolling_Tick);
            // 
            // dConfig1
            // 
            this.dConfig1.DataSetName = "dConfig";
            this.dConfig1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 368);
            this.Controls.Add(this.lblKanri);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "fChild";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ピンポン♪キッズ";
            this.Load += new System.EventHandler(this.fChild_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fChild_KeyUp);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInLogo)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOutLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dChild1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dConfig1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
