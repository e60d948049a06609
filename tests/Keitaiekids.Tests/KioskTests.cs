// Tests through the program's own forms and helpers, run by test.sh under Xvfb with the stand-ins.
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace Keitaiekids.Tests
{
    [TestFixture]
    public class KioskTests
    {
        string mailDir = Environment.GetEnvironmentVariable("MAILSTUB_DIR");
        string cardFile = Environment.GetEnvironmentVariable("FELICA_CARD_FILE");

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        fChild StartKiosk()
        {
            string conf = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string data = Path.Combine(conf, "Evbenex/kekids");
            Directory.CreateDirectory(data);
            if (!Directory.Exists(Path.Combine(conf, @"Evbenex\kekids")))
                Mono.Unix.UnixFileSystemInfo.GetFileSystemEntry(data).CreateSymbolicLink(Path.Combine(conf, @"Evbenex\kekids"));
            string bin = Path.GetDirectoryName(typeof(fChild).Assembly.Location);
            foreach (string f in new[] { "config.xml", "children.xml" })
                File.Copy(Path.Combine(bin, f), Path.Combine(data, f), true);
            fChild k = new fChild();
            Call(k, "fChild_Load", k, EventArgs.Empty);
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
            Assert.AreEqual(3000, cCommon.giBalloonDuration);
        }

        [Test]
        public void ArrivalTapMailsParentAndStampsChild()
        {
            fChild k = StartKiosk();
            DataRow r = k.dChild1.tChild.NewRow();
            r["FelicaID"] = "0807060504030201"; r["ChildName"] = "たろう"; r["ParentName"] = "山田";
            r["Mail1"] = "parent@example.com"; r["Mail2"] = "";
            k.dChild1.tChild.Rows.Add(r);
            int before = Directory.GetFiles(mailDir).Length;
            File.WriteAllText(cardFile, "0102030405060708");
            Call(k, "timPolling_Tick", k, EventArgs.Empty);
            File.Delete(cardFile);
            string[] mails = Directory.GetFiles(mailDir);
            Assert.AreEqual(before + 1, mails.Length);
            Array.Sort(mails);
            string mail = File.ReadAllText(mails[mails.Length - 1]);
            StringAssert.Contains("parent@example.com", mail);
            StringAssert.Contains("iso-2022-jp", mail.ToLower());
            string subject = System.Text.RegularExpressions.Regex.Match(mail, @"Subject: =\?iso-2022-jp\?B\?(.*)\?=").Groups[1].Value;
            StringAssert.Contains("たろうさん入室", System.Text.Encoding.GetEncoding("iso-2022-jp").GetString(Convert.FromBase64String(subject)));
            Assert.AreEqual("1", r["Kubun"]);
            StringAssert.Contains("たろう", File.ReadAllText(Path.Combine(cCommon.gsAppDataPath, "children.xml")));
            StringAssert.Contains("parent@example.com", File.ReadAllText(Path.Combine(cCommon.gsAppDataPath, cCommon.LOG_FILE)));
        }

        [Test]
        public void EncryptDecryptRoundTrip()
        {
            string enc = cCommon.EncryptString("パスワード", "key");
            Assert.AreEqual("パスワード", cCommon.DecryptString(enc, "key"));
            Assert.Throws<Exception>(() => cCommon.DecryptString(enc, "other"));
        }

        [Test]
        public void MailAddressRule()
        {
            Assert.IsTrue(cCommon.IsValidMailAddrString("a.b@example.co.jp"));
            Assert.IsFalse(cCommon.IsValidMailAddrString("a.example.com"));
        }

        [Test]
        public void PopBeforeSmtpRefusesWrongPassword()
        {
            string err;
            Assert.IsFalse(cCommon.PopBeforeSmtp("127.0.0.1", 1110, "u", "wrong", out err));
            StringAssert.Contains("パスワードエラー", err);
            Assert.IsTrue(cCommon.PopBeforeSmtp("127.0.0.1", 1110, "u", "secret", out err));
        }
    }
}
