// Tests through the program's own forms and helpers, run by test.sh under Xvfb with the stand-ins.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace Keitaiekids.Tests
{
    /// <summary>
    /// NUnit keeps one fixture instance for all tests, so the answerer timer and the static kiosk
    /// carry over between tests while SetUp empties the queue and the captions.
    /// </summary>
    [TestFixture]
    public class KioskTests
    {
        /// <summary>
        /// Each sent mail lands as one file here, so tests count mails by counting files before and
        /// after an action.
        /// </summary>
        string mailDir = Environment.GetEnvironmentVariable("MAILSTUB_DIR");
        /// <summary>
        /// Tests present a card by writing its ID to this file and take the card away by deleting
        /// it.
        /// </summary>
        string cardFile = Environment.GetEnvironmentVariable("FELICA_CARD_FILE");

        static object Call(object o, string name, params object[] args)
        {
            // Runs a private instance handler by name, as a click or tick would. An exception
            // inside it reaches the test wrapped in TargetInvocationException.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        // Answers the modal windows (dialogs and message boxes) that come up next, one step each in
        // order, and keeps their captions. A step runs through BeginInvoke, so a window that it opens
        // in turn is answered by the next step. A window that no step expects, or whose step fails,
        // is closed, so that the test goes on and fails instead of waiting.
        Queue<Action<Form>> steps = new Queue<Action<Form>>();
        /// <summary>
        /// Titles in the order windows were answered. A window answered a second time adds a second
        /// entry, and tests rely on these indexes.
        /// </summary>
        List<string> captions = new List<string>();
        /// <summary>
        /// Only the window answered last is remembered. A dialog that comes back on top after a box
        /// it opened has closed is therefore answered again by the next step.
        /// </summary>
        Form answered;
        Timer answerer;

        [SetUp]
        public void ClearSteps()
        {
            steps.Clear(); captions.Clear(); answered = null;
            // The timer is created once and reused by later tests, with the state above emptied.
            if (answerer != null) return;
            // A Windows Forms timer ticks on the UI thread, and a modal dialog runs its own
            // message loop, so ticks keep coming while ShowDialog or MessageBox.Show blocks the
            // test.
            answerer = new Timer { Interval = 100 };
            answerer.Tick += delegate
            {
                Form top = null;
                // The last modal visible form in Application.OpenForms counts as the top one. A
                // non-modal window, such as a manager from OpenManager, is never answered.
                foreach (Form f in Application.OpenForms) if (f.Modal && f.Visible) top = f;
                if (top == null || top == answered) return;
                answered = top;
                captions.Add(top.Text);
                // With no step queued, step is null; calling it throws inside the try below, and
                // that closes the window.
                Action<Form> step = steps.Count > 0 ? steps.Dequeue() : null;
                // BeginInvoke lets this tick return before the step runs, so a dialog the step
                // opens is found by a later tick.
                top.BeginInvoke((Action)delegate { try { step(top); } catch (Exception) { top.Close(); } });
            };
            answerer.Start();
        }

        void Answer(params Action<Form>[] actions)
        {
            // Steps are only appended, so several calls queue answers in order for windows that
            // have yet to appear.
            foreach (Action<Form> a in actions) steps.Enqueue(a);
        }

        static Control Find(Control c, string name)
        {
            foreach (Control x in c.Controls)
            {
                // Buttons also match by caption, which is how Press("OK"), Press("Yes") and
                // Press("Save") reach buttons in message boxes and the save dialog. The search is
                // depth first and returns the first match.
                if (x.Name == name || (x is Button && x.Text == name)) return x;
                Control y = Find(x, name);
                if (y != null) return y;
            }
            return null;
        }

        // A step that fills text boxes (name, text, ...) and then presses the button named last.
        static Action<Form> Press(params string[] fillThenButton)
        {
            return f =>
            {
                // Pairs are taken from the start. For Press("txtPassword", "pw", "btnOk"), i = 0
                // fills txtPassword with pw, i = 2 stops the loop because 3 < 3 fails, and btnOk
                // is clicked.
                for (int i = 0; i + 1 < fillThenButton.Length; i += 2) Find(f, fillThenButton[i]).Text = fillThenButton[i + 1];
                ((Button)Find(f, fillThenButton[fillThenButton.Length - 1])).PerformClick();
            };
        }

        int MailCount()
        {
            return Directory.GetFiles(mailDir).Length;
        }

        void Tap(fChild k, string idm)
        {
            File.WriteAllText(cardFile, idm);
            // The polling handler runs once while the file exists; deleting the file afterwards
            // leaves no card for any later tick.
            Call(k, "timPolling_Tick", k, EventArgs.Empty);
            File.Delete(cardFile);
        }

        /// <summary>
        /// Adds only to the in-memory table, leaving Date, Kubun and Status DBNull. FelicaID is the
        /// primary key, so an ID already present makes Rows.Add throw.
        /// </summary>
        static DataRow AddChild(fChild k, string idm, string name)
        {
            DataRow r = k.dChild1.tChild.NewRow();
            r["FelicaID"] = idm; r["ChildName"] = name; r["ParentName"] = "山田";
            r["Mail1"] = "parent@example.com"; r["Mail2"] = "";
            k.dChild1.tChild.Rows.Add(r);
            return r;
        }

        static fManager OpenManager(fChild k)
        {
            fManager m = new fManager();
            // fChildRegist reaches the children table through Owner.Owner, so the manager's owner
            // must be the kiosk.
            m.Owner = k;
            // Show rather than ShowDialog lets the test go on; the answerer looks only at modal
            // windows and leaves the manager alone.
            m.Show();
            return m;
        }

        static void SelectChild(fManager m, string idm)
        {
            DataGridView dgv = (DataGridView)Find(m, "dgvChildList");
            // Exactly the row with this ID ends up selected, since fChildRegist in edit mode reads
            // SelectedRows[0].
            foreach (DataGridViewRow row in dgv.Rows)
                row.Selected = row.Cells["FelicaID"].Value.ToString() == idm;
        }

        fChild StartKiosk()
        {
            string conf = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string data = Path.Combine(conf, "Evbenex/kekids");
            Directory.CreateDirectory(data);
            // On Unix a backslash is part of a file name. A symbolic link with this literal name
            // makes a path spelled with a backslash reach the same data directory.
            if (!Directory.Exists(Path.Combine(conf, @"Evbenex\kekids")))
                Mono.Unix.UnixFileSystemInfo.GetFileSystemEntry(data).CreateSymbolicLink(Path.Combine(conf, @"Evbenex\kekids"));
            string bin = Path.GetDirectoryName(typeof(fChild).Assembly.Location);
            // Copies from the build output overwrite the data, so each test starts with the same
            // children and settings.
            foreach (string f in new[] { "config.xml", "children.xml" })
                File.Copy(Path.Combine(bin, f), Path.Combine(data, f), true);
            return StartKioskKeepingData();
        }

        static fChild kiosk;

        // The tests tap cards themselves, so the kiosk's own polling timer is stopped, and the
        // kiosk of an earlier start is closed.
        static fChild StartKioskKeepingData()
        {
            // The new kiosk reads config.xml and children.xml again; tests restart it to check
            // what was saved.
            if (kiosk != null) kiosk.Dispose();
            fChild k = kiosk = new fChild();
            // fChild_Load is called directly, and the kiosk window itself is never shown.
            Call(k, "fChild_Load", k, EventArgs.Empty);
            ((Timer)typeof(fChild).GetField("timPolling", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(k)).Enabled = false;
            // These are set after loading so that values read from config.xml do not replace them.
            // Tests that need the confirm dialog turn it back on.
            cCommon.gbSound = false;
            cCommon.gbConfirmBeforeSend = false;
            return k;
        }

        [Test]
        public void KioskStartShowsTrialTitleAndReadsSettings()
        {
            fChild k = StartKiosk();
            StringAssert.Contains("試用版", k.Text);
            StringAssert.Contains("試用期限", k.Text);
            // 3000 comes from the config.xml that StartKiosk copied.
            Assert.AreEqual(3000, cCommon.giBalloonDuration);
        }

        [Test]
        public void ExpiredTrialTellsSoAndEnds()
        {
            StartKiosk();
            string bin = Path.GetDirectoryName(typeof(fChild).Assembly.Location);
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Evbenex\pkids"))
            {
                // The trial date is set two days before today and stored encrypted with KEY_PW,
                // the same way the kiosk reads it back.
                key.SetValue("TrialDate", cCommon.EncryptString(DateTime.Today.AddDays(-2).ToShortDateString(), new cCommon().KEY_PW));
                key.Flush();
            }
            try
            {
                // A second kiosk starts on a display of its own, where its expiry notice is waited
                // for and its OK button pressed; the shell ends with the kiosk's exit code.
                Process kiosk = Process.Start(new ProcessStartInfo("timeout", "90 xvfb-run -a sh -c 'mono Keitaiekids.exe & " +
                    "until xdotool search --name . getwindowname %@ | grep -q お知らせ; do sleep 1; done; " +
                    "xdotool search --name ^OK$ mousemove --window %1 5 5 click 1; wait $!'") { WorkingDirectory = bin, UseShellExecute = false });
                // timeout limits the whole run to 90 seconds. xvfb-run -a picks a free display,
                // and wait $! makes the second kiosk's exit status the shell's.
                kiosk.WaitForExit();
                Assert.AreEqual(1, kiosk.ExitCode);
            }
            finally
            {
                // Removed even when the test fails, so later kiosks do not start with this date.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Evbenex\pkids");
            }
        }

        [Test]
        public void ArrivalTapMailsParentAndStampsChild()
        {
            fChild k = StartKiosk();
            DataRow r = AddChild(k, "0807060504030201", "たろう");
            int before = MailCount();
            Tap(k, "0102030405060708");
            string[] mails = Directory.GetFiles(mailDir);
            Assert.AreEqual(before + 1, mails.Length);
            // File names are sorted and the last one is taken as the newest mail.
            Array.Sort(mails);
            string mail = File.ReadAllText(mails[mails.Length - 1]);
            StringAssert.Contains("parent@example.com", mail);
            StringAssert.Contains("iso-2022-jp", mail.ToLower());
            // The subject is a base64 MIME encoded word in ISO-2022-JP; it is decoded to find the
            // child's name.
            string subject = System.Text.RegularExpressions.Regex.Match(mail, @"Subject: =\?iso-2022-jp\?B\?(.*)\?=").Groups[1].Value;
            StringAssert.Contains("たろうさん入室", System.Text.Encoding.GetEncoding("iso-2022-jp").GetString(Convert.FromBase64String(subject)));
            // The tap stamps the added row itself with the arrival kind.
            Assert.AreEqual("1", r["Kubun"]);
            StringAssert.Contains("たろう", File.ReadAllText(Path.Combine(cCommon.gsAppDataPath, "children.xml")));
            StringAssert.Contains("parent@example.com", File.ReadAllText(Path.Combine(cCommon.gsAppDataPath, cCommon.LOG_FILE)));
        }

        [Test]
        public void UnregisteredCardWarnsAndSendsNothing()
        {
            fChild k = StartKiosk();
            int before = MailCount();
            Answer(Press("OK"));
            Tap(k, "1111111111111111");
            // Only one modal window opens, the warning box, and its OK is pressed.
            CollectionAssert.AreEqual(new[] { "未登録" }, captions);
            Assert.AreEqual(before, MailCount());
        }

        [Test]
        public void SameCardOnSameTabIsIgnoredAndDepartureSendsAgain()
        {
            fChild k = StartKiosk();
            DataRow r = AddChild(k, "1212121212121212", "じろう");
            int before = MailCount();
            Tap(k, "1212121212121212");
            // A second tap of the same card on the same tab sends nothing more.
            Tap(k, "1212121212121212");
            Assert.AreEqual(before + 1, MailCount());
            ((TabControl)Find(k, "tabControl1")).SelectedIndex = 1;
            // After switching to the departure tab, the same card sends a second mail and sets
            // Kubun to 2.
            Tap(k, "1212121212121212");
            Assert.AreEqual(before + 2, MailCount());
            Assert.AreEqual("2", r["Kubun"]);
        }

        [Test]
        public void ConfirmCancelSendsNothingAndOkSends()
        {
            fChild k = StartKiosk();
            AddChild(k, "1313131313131313", "さぶろう");
            cCommon.gbConfirmBeforeSend = true;
            int before = MailCount();
            // With confirmation on, each tap opens fConfirm once; Cancel sends nothing.
            Answer(Press("btnCancel"));
            Tap(k, "1313131313131313");
            Assert.AreEqual(before, MailCount());
            Answer(Press("btnOk"));
            Tap(k, "1313131313131313");
            Assert.AreEqual(before + 1, MailCount());
            // Exactly two captions means no window other than the two fConfirm dialogs appeared.
            Assert.AreEqual(2, captions.Count);
        }

        [Test]
        public void ManagerOpensAfterSettingPasswordThenOnlyWithIt()
        {
            fChild k = StartKiosk();
            Action<Form> closeManager = f => f.Close();
            // First entry, with no password set: fAuth asks for it twice, then the manager opens
            // and is closed, and the Yes box that follows is answered.
            Answer(Press("txtPassword", "pw", "txtPassword2", "pw", "btnOk"), closeManager, Press("Yes"));
            Call(k, "lblKanri_Click", k, EventArgs.Empty);
            // Captions come out as fAuth, manager, Yes box, fAuth, error box, fAuth, manager, Yes
            // box. The wrong password x brings the error box, and after it closes fAuth is
            // answered again with pw; hence indexes 1, 4 and 6 below.
            Answer(Press("txtPassword", "x", "btnOk"), Press("OK"), Press("txtPassword", "pw", "btnOk"), closeManager, Press("Yes"));
            Call(k, "lblKanri_Click", k, EventArgs.Empty);
            // An empty queue shows every expected window appeared.
            Assert.AreEqual(0, steps.Count);
            StringAssert.StartsWith("ピンポン", captions[1]);
            Assert.AreEqual("エラー", captions[4]);
            StringAssert.StartsWith("ピンポン", captions[6]);
            // A restart reads the password back from config.xml.
            StartKioskKeepingData();
            Assert.AreEqual("pw", cCommon.gsKanriPassword);
        }

        [Test]
        public void ChildAddedWithCardEditedDeletedAndSettingsSaved()
        {
            fChild k = StartKiosk();
            fManager m = OpenManager(k);
            File.WriteAllText(cardFile, "1414141414141414");
            // One step presses the card button, which reads the card file into txtFelicaID, then
            // fills the other boxes and presses OK.
            Answer(f => { ((Button)Find(f, "btnFelica")).PerformClick(); Press("txtChildName", "しろう", "txtParentName", "鈴木", "txtMail1", "p@example.com", "btnOk")(f); });
            Call(m, "btnAdd_Click", m, EventArgs.Empty);
            File.Delete(cardFile);
            Assert.AreEqual("しろう", k.dChild1.tChild.FindByFelicaID("1414141414141414")["ChildName"]);
            SelectChild(m, "1414141414141414");
            Answer(Press("txtChildName", "しろうくん", "btnOk"));
            Call(m, "btnEdit_Click", m, EventArgs.Empty);
            Find(m, "txtShisetsu").Text = "ひまわり館";
            Answer(Press("Yes"));
            // Saving the manager with Yes writes config.xml, and, as the reload below shows, the
            // children list too.
            Call(m, "btnOk_Click", m, EventArgs.Empty);
            StringAssert.Contains("ひまわり館", File.ReadAllText(Path.Combine(cCommon.gsAppDataPath, "config.xml")));
            // Reloading from disk shows the edited name was saved.
            k = StartKioskKeepingData();
            Assert.AreEqual("しろうくん", k.dChild1.tChild.FindByFelicaID("1414141414141414")["ChildName"]);
            m = OpenManager(k);
            SelectChild(m, "1414141414141414");
            Answer(Press("Yes"));
            Call(m, "btnDel_Click", m, EventArgs.Empty);
            Answer(Press("Yes"));
            Call(m, "btnOk_Click", m, EventArgs.Empty);
            // The deletion reaches disk only through the manager's OK.
            Assert.IsNull(StartKioskKeepingData().dChild1.tChild.FindByFelicaID("1414141414141414"));
        }

        [Test]
        public void ChildRegistRefusesMissingNameBadMailAndTakenCard()
        {
            fChild k = StartKiosk();
            AddChild(k, "1515151515151515", "ごろう");
            fManager m = OpenManager(k);
            // The entry lacks a child name, then has a half-width kana name, then a mail without
            // @, then ごろう's card; each error box gets OK, and the form, back on top, takes the
            // next step. Boxes keep earlier text, so each step changes only what it names. Cancel
            // ends it.
            Answer(Press("txtFelicaID", "1616161616161616", "txtParentName", "佐藤", "txtMail1", "p@example.com", "btnOk"), Press("OK"),
                   Press("txtChildName", "ﾛｸﾛｳ", "btnOk"), Press("OK"),
                   Press("txtChildName", "ろくろう", "txtMail1", "p.example.com", "btnOk"), Press("OK"),
                   Press("txtMail1", "p@example.com", "txtFelicaID", "1515151515151515", "btnOk"), Press("OK"), Press("btnCancel"));
            Call(m, "btnAdd_Click", m, EventArgs.Empty);
            Assert.AreEqual(0, steps.Count);
            // Only ごろう's row remains, so no refused entry was added.
            Assert.AreEqual(1, k.dChild1.tChild.Rows.Count);
        }

        [Test]
        public void MassMailGoesToCheckedParentsAndSetsTheirStatus()
        {
            fChild k = StartKiosk();
            DataRow r = AddChild(k, "1717171717171717", "ななこ");
            DataRow r2 = AddChild(k, "1727272727272727", "ななみ");
            fManager m = OpenManager(k);
            int before = MailCount();
            ((TabControl)Find(m, "tabControl1")).SelectedIndex = 5;
            // A click on a check cell under Mono stores a bool.
            Action clickSecond = () =>
            {
                foreach (DataGridViewRow row in ((DataGridView)Find(m, "dgvMailList")).Rows)
                    if (row.Cells["FelicaID2"].Value.ToString() == "1727272727272727") row.Cells[0].Value = true;
            };
            clickSecond();
            CheckBox all = (CheckBox)Find(m, "chkAll");
            all.Checked = true;
            // Calling the handler by reflection does not toggle the box, so Checked is set by hand
            // first; the box stays checked afterwards.
            Call(m, "chkAll_Click", all, EventArgs.Empty);
            Assert.IsTrue(all.Checked);
            Answer(Press("Yes"), Press("OK"));
            Call(m, "btnIn_Click", m, EventArgs.Empty);
            // Both parents get mail after the Yes box, then the notice box titled お知らせ.
            Assert.AreEqual(before + 2, MailCount());
            Assert.AreEqual("入室", r["Status"]);
            Assert.AreEqual("お知らせ", captions[1]);
            // After the send no row is checked, so a click on one mails only that parent.
            clickSecond();
            Answer(Press("Yes"), Press("OK"));
            Call(m, "btnOut_Click", m, EventArgs.Empty);
            // Only the parent checked again gets the departure mail; the other row keeps its
            // arrival status.
            Assert.AreEqual(before + 3, MailCount());
            Assert.AreEqual("退室", r2["Status"]);
            Assert.AreEqual("入室", r["Status"]);
        }

        [Test]
        public void SavedChildrenExportAsCsv()
        {
            fChild k = StartKiosk();
            AddChild(k, "1818181818181818", "はちこ");
            // The row is written to children.xml before the manager opens, as the export works
            // from the saved list.
            k.dChild1.WriteXml(Path.Combine(cCommon.gsAppDataPath, "children.xml"));
            fManager m = OpenManager(k);
            string csv = Path.Combine(Path.GetTempPath(), "children-test.csv");
            File.Delete(csv);
            // Mono's save dialog has an unnamed file-name box holding the default name.
            Answer(f => { foreach (Control c in f.Controls) if (c is ComboBox && c.Text == "children.csv") c.Text = csv; Press("Save")(f); }, Press("OK"));
            Call(m, "btnExChild_Click", m, EventArgs.Empty);
            // CSV fields come in the order FelicaID, child, parent, Mail1, Mail2.
            StringAssert.Contains("1818181818181818,はちこ,山田,parent@example.com,", File.ReadAllText(csv));
        }

        [Test]
        public void LogPurgeDropsLinesBeforeTheChosenDay()
        {
            fChild k = StartKiosk();
            string log = Path.Combine(cCommon.gsAppDataPath, cCommon.LOG_FILE);
            // Older lines end as putLog's Trace.WriteLine ends them here; the newest is putLog's own.
            File.WriteAllText(log, "2000/01/01 00:00:00,1,old" + Environment.NewLine + "2000/01/02 00:00:00,1,old" + Environment.NewLine);
            cCommon.putLog(1, "0102030405060708", "new", "山田", "parent@example.com", "", 0, "");
            fManager m = OpenManager(k);
            Answer(Press("Yes"), Press("OK"));
            // Yes and then OK are answered; afterwards only lines from the chosen day on remain.
            Call(m, "btnRefresh_Click", m, EventArgs.Empty);
            string kept = File.ReadAllText(log);
            StringAssert.DoesNotContain("old", kept);
            StringAssert.Contains("new", kept);
        }

        [Test]
        public void EncryptDecryptRoundTrip()
        {
            string enc = cCommon.EncryptString("パスワード", "key");
            Assert.AreEqual("パスワード", cCommon.DecryptString(enc, "key"));
            // NUnit's Assert.Throws passes only for exactly System.Exception, not for a subclass.
            Assert.Throws<Exception>(() => cCommon.DecryptString(enc, "other"));
        }

        [Test]
        public void MailAddressRule()
        {
            Assert.IsTrue(cCommon.IsValidMailAddrString("a.b@example.co.jp"));
            Assert.IsFalse(cCommon.IsValidMailAddrString("a.example.com"));
        }

        [Test]
        public void KioskPopBeforeSmtpRefusedSendsNothingAndLogsTheError()
        {
            fChild k = StartKiosk();
            AddChild(k, "1919191919191919", "くみこ");
            DataRow conf = k.dConfig1.tCongig[0];
            // Only the loaded settings row in memory is changed; PopPort is a string column, so
            // the port is given as text.
            conf["PopBeforeSmtp"] = true; conf["PopServer"] = "127.0.0.1"; conf["PopPort"] = "1110"; conf["PopUserId"] = "u";
            // The POP password is stored encrypted with KEY_PW, as the kiosk decrypts it.
            conf["PopPassword"] = cCommon.EncryptString("wrong", new cCommon().KEY_PW);
            int before = MailCount();
            Answer(Press("OK"));
            Tap(k, "1919191919191919");
            Assert.AreEqual(before, MailCount());
            CollectionAssert.AreEqual(new[] { "エラー" }, captions);
            // The refused send still writes a log line with the child's fields.
            StringAssert.Contains("1919191919191919,くみこ,山田,parent@example.com,,9,", File.ReadAllText(Path.Combine(cCommon.gsAppDataPath, cCommon.LOG_FILE)));
            conf["PopPassword"] = cCommon.EncryptString("secret", new cCommon().KEY_PW);
            ((TabControl)Find(k, "tabControl1")).SelectedIndex = 1;
            // With the POP password the test expects to be accepted, a tap on the departure tab
            // sends one mail.
            Tap(k, "1919191919191919");
            Assert.AreEqual(before + 1, MailCount());
        }
    }
}
