/*
 * Static helpers for the program. They encrypt and decrypt strings with a key derived from a
 * password, read a card ID from the reader, and run a POP3 login. They also build and send an
 * ISO-2022-JP mail, fill placeholders in a message template, and append a comma-separated line to
 * the send log. File names and fixed values are instance fields, so reading them needs a cCommon
 * object. Runtime settings such as timeouts, gsAppDataPath and gsFwv are static and must be set
 * before PopBeforeSmtp, sendMail or putLog run. The mail methods report failure as false with text
 * in ErrMsg, while the crypto, card and sound methods throw.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Media;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Diagnostics;

namespace Keitaiekids
{
    /// <summary>
    /// Every method is static; the only instance state is the string and int fields below.
    /// </summary>
    class cCommon
    {
        //-------------
        //パス系設定
        //-------------
        public string TRIAL = "試用版";
        /// <summary>
        /// These are bare names with no directory part; within this class only LOG_FILE is joined
        /// to a folder, in putLog.
        /// </summary>
        public string EVBENEX_KEKIDS = @"Evbenex\kekids";
        public string CHILD_DATA = "children.xml";
        public string CHILD_DATA_CSV = "children.csv";
        public string CONFIG_DATA = "config.xml";
        public string FELICA_DLL = "felicaPasori.dll";
        public string SOUND_FILE = "felicaread.wav";
        public string HELP_FILE = "pinponkids.pdf";
        public string LOGBP_FILE = "mailsend_bp.log";
        public string LOGCP_FILE = "mailsend_cp.log";
        public string ERRLOG_FILE = "felimspkidsErr.log";

        //-------------
        //汎用定数
        //-------------
        public string KEY_PW = "KEY_PASSWORD_PLACEHOLDER";
        public int POLLING_INTERVAL = 500;
        /// <summary>
        /// Static so the static putLog can read it; changing it moves the log file for every later
        /// call.
        /// </summary>
        public static string LOG_FILE = "mailsend.log";

        //--------------
        //動的変数
        //--------------
        public static int giBalloonDuration;
        public static string gsKanriPassword;
        public static bool gbSound;
        /// <summary>
        /// putLog passes this to Path.Combine, which throws if it is still null.
        /// </summary>
        public static string gsAppDataPath;
        /// <summary>
        /// sendMail compares its first three characters, so it must hold at least three characters
        /// before any send, or Substring throws and the send returns false.
        /// </summary>
        public static string gsFwv;
        public static bool gbConfirmBeforeSend;
        /// <summary>
        /// Milliseconds, assigned to SmtpClient.Timeout in sendMail.
        /// </summary>
        public static int giSmtpTimeout;
        /// <summary>
        /// Milliseconds for the TcpClient in PopBeforeSmtp; 0 means blocking reads and writes never
        /// time out.
        /// </summary>
        public static int giPopReceiveTimeout;
        public static int giPopSendTimeout;
        public static string gsTrialDate;

        /// <summary>
        /// 文字列の暗号化
        /// </summary>
        /// <param name="sourceString"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string EncryptString(string sourceString, string password)
        {
            // Any failure, such as a null source string or password, is rethrown as a plain
            // Exception with the same message and the original as inner exception, so callers see
            // no specific crypto exception types.
            try
            {
                //RijndaelManagedオブジェクトを作成
                RijndaelManaged rijndael = new RijndaelManaged();

                //パスワードから共有キーと初期化ベクタを作成
                byte[] key, iv;
                // RijndaelManaged defaults to a 256-bit key and a 128-bit block, so this yields a
                // 32-byte key and a 16-byte IV, taken in that order from one derived byte stream.
                // The same password therefore gives the same key and IV, which lets DecryptString
                // reverse the result. With the default CBC mode and PKCS7 padding, a 5-byte input
                // such as "hello" pads to one 16-byte block, and its Base64 text is 24 characters.
                GenerateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
                rijndael.Key = key;
                rijndael.IV = iv;

                //文字列をバイト型配列に変換する
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);

                //対称暗号化オブジェクトの作成
                ICryptoTransform encryptor = rijndael.CreateEncryptor();
                //バイト型配列を暗号化する
                byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
                //閉じる
                encryptor.Dispose();

                //バイト型配列を文字列に変換して返す
                return System.Convert.ToBase64String(encBytes);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// 文字列の復号化
        /// </summary>
        /// <param name="sourceString"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string DecryptString(string sourceString, string password)
        {
            try
            {
                //RijndaelManagedオブジェクトを作成
                RijndaelManaged rijndael = new RijndaelManaged();

                //パスワードから共有キーと初期化ベクタを作成
                byte[] key, iv;
                // Must derive from the same password as EncryptString. Base64 text that does not
                // parse fails in FromBase64String. A wrong password usually fails in
                // TransformFinalBlock with a padding error. The catch below wraps both.
                GenerateKeyFromPassword(
                    password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
                rijndael.Key = key;
                rijndael.IV = iv;

                //文字列をバイト型配列に戻す
                byte[] strBytes = System.Convert.FromBase64String(sourceString);

                //対称暗号化オブジェクトの作成
                ICryptoTransform decryptor = rijndael.CreateDecryptor();
                //バイト型配列を復号化する
                byte[] decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
                //閉じる
                decryptor.Dispose();

                //バイト型配列を文字列に戻して返す
                return System.Text.Encoding.UTF8.GetString(decBytes);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// パスワードから共有キーと初期化ベクタを作成する
        /// </summary>
        /// <param name="password">基になるパスワード</param>
        /// <param name="keySize">共有キーのサイズ（ビット）</param>
        /// <param name="key">作成された共有キー</param>
        /// <param name="blockSize">初期化ベクタのサイズ（ビット）</param>
        /// <param name="iv">作成された初期化ベクタ</param>
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            //パスワードから共有キーと初期化ベクタを作成する
            //saltを決める
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("saltは必ず8バイト以上");
            //Rfc2898DeriveBytesオブジェクトを作成する
            Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salt);
            //反復処理回数を指定する デフォルトで1000回
            deriveBytes.IterationCount = 1000;
            //共有キーを作成する
            key = deriveBytes.GetBytes(keySize / 8);
            //初期化ベクタを作成する
            iv = deriveBytes.GetBytes(blockSize / 8);
        }

        /// <summary>
        /// メールアドレスチェック
        /// </summary>
        /// <param name="mailAddrStr"></param>
        /// <returns></returns>
        public static bool IsValidMailAddrString(string mailAddrStr)
        {
            // 正規表現による書式チェック
            if (System.Text.RegularExpressions.Regex.IsMatch(mailAddrStr,
                @"^[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}$",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                //書式正常時
                return true;
            }
            else
            {
                //書式異常時
                return false;
            }
        }

        /// <summary>
        /// 半角カナチェック
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool HasHankakuKana(string target)
        {
            // 正規表現による書式チェック
            if (System.Text.RegularExpressions.Regex.IsMatch(target,
                @"[\uFF61-\uFF9F]",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                //半角カナを含む時
                return true;
            }
            else
            {
                //含まない時
                return false;
            }
        }

        /// <summary>
        /// 効果音再生
        /// </summary>
        /// <param name="player"></param>
        /// <param name="waveFile"></param>
        public static void PlaySound(SoundPlayer player, string waveFile)
        {
            try
            {
                if (player != null)
                {
                    // Stops and disposes the player passed in before a new one is made for
                    // waveFile.
                    StopSound(player);
                }
                player = new SoundPlayer(waveFile);
                // Play returns without waiting for the sound to finish.
                player.Play();
            }
            catch (System.InvalidOperationException e)
            {
                // InvalidOperationException keeps its type when rewrapped, so callers can still
                // tell it apart from other failures, which become plain Exception.
                throw new System.InvalidOperationException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// 効果音停止
        /// </summary>
        /// <param name="player"></param>
        public static void StopSound(SoundPlayer player)
        {
            // A null player is ignored, so this can be called whether or not a sound was started.
            if (player != null)
            {
                player.Stop();
                player.Dispose();
                player = null;
            }
        }

        /// <summary>
        /// IDm管理番号読込
        /// </summary>
        /// <param name="felicaid"></param>
        /// <returns></returns>
        public static bool getFelicaId(out string felicaid)
        {
            // The reader object is disposed on every exit: after a failed polling call, and after
            // both outcomes of getIDm.
            FelicaLib.Felica felica = null;
            short sRet = 0;

            try
            {
                felica = new FelicaLib.Felica();
            }
            catch (EvbenexException fe)
            {
                if (felica != null)
                {
                    felica.Dispose();
                }
                // A EvbenexException from construction is rewrapped with a message naming the
                // step; any other error becomes a plain Exception.
                throw new EvbenexException("fChildRegist btnFelica_Click 初期化", fe);
            }
            catch (Exception e)
            {
                if (felica != null)
                {
                    felica.Dispose();
                }
                throw new Exception(e.Message, e);
            }

            try
            {
                sRet = felica.polling();
            }
            catch (Exception e)
            {
                if (felica != null)
                {
                    felica.Dispose();
                }
                // Any failure during polling, whatever its type, is rethrown as EvbenexException
                // with the original as inner exception.
                throw new EvbenexException("fChildRegist btnFelica_Click polling()", e);
            }
            // felicaid is an out parameter, so it is assigned before any return; it stays empty on
            // every false return.
            felicaid = "";
            string strIdm = "";

            // A return code of 0 counts as success for both polling and getIDm; any other value
            // ends in false, not an exception.
            if (sRet == 0)
            {
                sRet = felica.getIDm(out strIdm);
                if (sRet == 0)
                {
                    felicaid = strIdm;
                    if (felica != null)
                    {
                        felica.Dispose();
                    }
                    return true;
                }
                else
                {
                    if (felica != null)
                    {
                        felica.Dispose();
                    }
                    return false;
                }
            }
            else
            {
                if (felica != null)
                {
                    felica.Dispose();
                }
                return false;
            }
        }

        /// <summary>
        /// 先にログイン系のメールサーバーに接続する。
        /// </summary>
        /// <param name="PopServer"></param>
        /// <param name="PopPort"></param>
        /// <param name="PopUserID"></param>
        /// <param name="PopPassWord"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public static bool PopBeforeSmtp(string PopServer, int PopPort, string PopUserID, string PopPassWord, out string ErrMsg)
        {
            System.Net.Sockets.NetworkStream stm = null;
            System.Net.Sockets.TcpClient sock = null;

            try
            {
                sock = new System.Net.Sockets.TcpClient();
                sock.ReceiveTimeout = giPopReceiveTimeout;
                sock.SendTimeout = giPopSendTimeout;
                // Connect failures and timeouts throw and are caught below, so they come back as
                // false with the exception message.
                sock.Connect(PopServer, PopPort);
                stm = sock.GetStream();

                // An empty request sends nothing and only reads the server greeting.
                string sResult = WriteAndRead(stm, "");

                //サーバーからの応答が「+OK」
                if (sResult.IndexOf("+OK") != 0)
                {
                    ErrMsg = "POPサーバーの接続に失敗しました。";
                    return false;
                }

                // StripLineBreaks stops a user name that holds CR or LF from being split into a
                // second command. Each reply must begin with +OK. IndexOf(...) != 0 treats an
                // empty reply (-1), or one with +OK later in the text, as failure.
                sResult = WriteAndRead(stm, "USER " + StripLineBreaks(PopUserID) + "\r\n");

                //サーバーからの応答が「+OK」
                if (sResult.IndexOf("+OK") != 0)
                {
                    ErrMsg = "POPサーバーの接続に失敗しました。ユーザー名エラー。";
                    return false;
                }

                sResult = WriteAndRead(stm, "PASS " + StripLineBreaks(PopPassWord) + "\r\n");
                //サーバーからの応答が「+OK」
                if (sResult.IndexOf("+OK") != 0)
                {
                    ErrMsg = "POPサーバーの接続に失敗しました。パスワードエラー。";
                    return false;
                }

                // In POP3, STAT is accepted only after a successful login, so +OK here confirms
                // that the session is open.
                sResult = WriteAndRead(stm, "STAT\r\n");
                //サーバーからの応答が「+OK」
                if (sResult.IndexOf("+OK") != 0)
                {
                    ErrMsg = "POPサーバーの接続に失敗しました。ステータスエラー。";
                    return false;
                }

                // The QUIT reply is not checked; success was settled by STAT.
                sResult = WriteAndRead(stm, "QUIT\r\n");

                ErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
            finally
            {
                // The finally block closes the stream and the client on every path, including the
                // early false returns.
                if (stm != null)
                {
                    stm.Close();
                    stm.Dispose();
                }
                if (sock != null)
                {
                    sock.Close();
                }
            }
        }

        //コマンド引数から改行を除く
        private static string StripLineBreaks(string value)
        {
            // null is returned unchanged; concatenating it in PopBeforeSmtp gives an empty
            // argument, as in "USER ".
            if (value == null)
            {
                return value;
            }
            return value.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Writes req as ASCII, then waits for a reply and reads whatever bytes are ready. An empty
        /// result means nothing arrived within the wait.
        /// </summary>
        private static string WriteAndRead(System.Net.Sockets.NetworkStream stm, string req)
        {
            //writing
            if (req != "")
            {
                Byte[] data = System.Text.Encoding.ASCII.GetBytes(req);
                stm.Write(data, 0, data.Length);
            }

            //waiting
            int iTimeCounter;
            // Checks DataAvailable up to 299 times with 10 ms sleeps, so it waits about 3 seconds
            // at most before reading.
            for (iTimeCounter = 1; iTimeCounter < 300; iTimeCounter++)
            {
                if (stm.DataAvailable)
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
            }

            //reading
            String responseData = "";
            Byte[] buff = new Byte[1024];
            while (stm.DataAvailable)
            {
                int byteread = stm.Read(buff, 0, buff.Length);
                if (byteread > 0)
                {
                    System.Array.Resize(ref buff, byteread);
                    // ASCII decoding turns any non-ASCII byte into '?'; callers only inspect the
                    // leading +OK.
                    responseData += System.Text.Encoding.ASCII.GetString(buff);
                }
            }

            return responseData;
        }

        /// <summary>
        /// メール送信
        /// </summary>
        /// <param name="FromAdd"></param>
        /// <param name="FromNm"></param>
        /// <param name="ToAdd1"></param>
        /// <param name="ToAdd2"></param>
        /// <param name="ToNm"></param>
        /// <param name="CcAdd"></param>
        /// <param name="Subject"></param>
        /// <param name="Body"></param>
        /// <param name="SmtpServer"></param>
        /// <param name="SmtpPort"></param>
        /// <param name="SmtpAuth"></param>
        /// <param name="SmtpUserID"></param>
        /// <param name="SmtpPassWord"></param>
        /// <param name="Ssl"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public static bool sendMail(
            string FromAdd
            , string FromNm
            , string ToAdd1
            , string ToAdd2
            , string ToNm
            , string CcAdd
            , string Subject
            , string Body
            , string SmtpServer
            , int SmtpPort
            , bool SmtpAuth
            , string SmtpUserID
            , string SmtpPassWord
            , bool Ssl
            , out string ErrMsg)
        {
            // The encoding name selects ISO-2022-JP; the subject and the body are both encoded
            // with it.
            string enc_name = "csISO2022JP";

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(enc_name);

            //MailMessageの作成
            System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();
            try
            {
                msg.From = new System.Net.Mail.MailAddress(FromAdd);
                msg.To.Add(new System.Net.Mail.MailAddress(ToAdd1));
                // An empty ToAdd2 or CcAdd skips that address; a null one reaches MailAddress,
                // which throws, and the send returns false.
                if (ToAdd2 != "")
                {
                    msg.To.Add(new System.Net.Mail.MailAddress(ToAdd2));
                }
                if (CcAdd != "")
                {
                    msg.CC.Add(new System.Net.Mail.MailAddress(CcAdd));
                }
                string strFwv = gsFwv.Substring(0, 3);
                // When gsFwv starts with "4.0", the subject is encoded once as
                // =?iso-2022-jp?B?...?=. Otherwise that ASCII encoded word is encoded a second
                // time.
                if (strFwv == "4.0")
                {
                    msg.Subject = EncodeMailHeader(Subject, enc);
                }
                else
                {
                    msg.Subject = EncodeMailHeader(EncodeMailHeader(Subject, enc), enc);
                }

                //本文の作成
                System.Net.Mail.AlternateView alt = System.Net.Mail.AlternateView.CreateAlternateViewFromString(Body, enc, "text/plain");
                // ISO-2022-JP output is 7-bit, so SevenBit puts the body bytes into the message as
                // they are, without Base64 or quoted-printable.
                alt.TransferEncoding = System.Net.Mime.TransferEncoding.SevenBit;
                msg.AlternateViews.Add(alt);

                //SmtpClientオブジェクトの作成
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient();
                client.Host = SmtpServer;
                client.Port = SmtpPort;
                // Credentials are set only when SmtpAuth is true; otherwise the client sends
                // without logging in.
                if (SmtpAuth)
                {
                    client.Credentials = new System.Net.NetworkCredential(
                        SmtpUserID, SmtpPassWord);
                }
                //SSL/TLS通信するときはTrueにする
                //クライアントが対応していない時は例外となる
                client.EnableSsl = Ssl;
                client.Timeout = giSmtpTimeout;
                // Set before Send so that the success path assigns the out parameter; each catch
                // below overwrites it.
                ErrMsg = "";
                //メールの送信
                client.Send(msg);
                return true;
            }
            catch (FormatException ex)
            {
                // MailAddress throws FormatException for a malformed address string, such as one
                // without an @.
                ErrMsg = "FormatExceptionMessage：" + ex.Message;
                return false;
            }
            catch (SmtpFailedRecipientsException ex)
            {
                // This catch must stay before the SmtpException one, because
                // SmtpFailedRecipientsException derives from SmtpException; the compiler rejects
                // the reverse order.
                ErrMsg = "SmtpFailedRecipientsExceptionMessage：" + ex.Message + "StatusCode：" + ex.StatusCode;
                return false;
            }
            catch (SmtpException ex)
            {
                ErrMsg = "SmtpExceptionMessage：" + ex.Message + "StatusCode：" + ex.StatusCode;
                return false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
            finally
            {
                //後始末
                msg.Dispose();
            }
        }

        //encode mail header
        static string EncodeMailHeader(string str, System.Text.Encoding enc)
        {
            // Builds an RFC 2047 encoded word. For the subject "AB", the ISO-2022-JP bytes are
            // 0x41 0x42, Base64 gives "QUI=", and the result is =?iso-2022-jp?B?QUI=?=.
            string str2 = System.Convert.ToBase64String(enc.GetBytes(str));
            str2 = string.Format("=?{0}?B?{1}?=", enc.BodyName, str2);
            return str2;
        }

        //本文置換処理
        //（置き換え対象文字列, 該当データ行, 設備名, 管理者名, 管理者TEL）
        public static string repKigou(string target, DataRow row, string confShisetsu, string confOwner, string confTel)
        {
            // Tokens are replaced in this fixed order by plain string replacement. A value that
            // holds a later token is expanded again: a facility name containing %T1% ends up as
            // the date.
            target = target.Replace("%S1%", confShisetsu);
            target = target.Replace("%S2%", confOwner);
            target = target.Replace("%S3%", confTel);

            // row must have ChildName and ParentName columns, or the indexer throws
            // ArgumentException; a DBNull value becomes an empty string.
            target = target.Replace("%J1%", row["ChildName"].ToString());
            target = target.Replace("%J2%", row["ParentName"].ToString());
            // %T1% becomes the local date as year, month and day, and %T2% the 24-hour time. The
            // '/' in the format is the current culture's date separator.
            target = target.Replace("%T1%", DateTime.Now.ToString("yyyy/MM/dd"));
            target = target.Replace("%T2%", DateTime.Now.ToString("HH:mm:ss"));

            return target;
        }

        /// <summary>
        /// 送信ログに出力
        /// </summary>
        public static void putLog(int kbn, string idm, string cnm, string pnm, string mail1, string mail2, int sts, string msg)
        {
            // Each call points the default trace listener's LogFileName at gsAppDataPath plus
            // LOG_FILE, so Trace.WriteLine appends the line to that file. If the Default listener
            // has been removed, the lookup gives null and this line throws.
            DefaultTraceListener listener = (DefaultTraceListener)Trace.Listeners["Default"];
            listener.LogFileName = Path.Combine(gsAppDataPath, LOG_FILE);
            string s = "";
            // Fields are joined with bare commas in this order: time, kbn, idm, cnm, pnm, mail1,
            // mail2, sts, msg. Values are not quoted, so a comma inside one shifts the later
            // fields.
            s += DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            s = s + "," + kbn.ToString();
            s = s + "," + idm;
            s = s + "," + cnm;
            s = s + "," + pnm;
            s = s + "," + mail1;
            s = s + "," + mail2;
            s = s + "," + sts.ToString();
            s = s + "," + msg;

            Trace.WriteLine(s);
        }

        /// <summary>
        /// Reads one character at a time until the delimiter has just been read or the stream ends.
        /// strCmp holds the trailing characters that still form a prefix of delimiter and loses its
        /// first characters until they do again. For delimiter "\r\n" and input "ab\r\ncd": a and
        /// b are dropped, \r is kept, and \n completes the match. The result is "ab", and the
        /// reader is left at c. For "ab\r\r\n" the first \r is dropped from strCmp, so the match
        /// still completes and the result is "ab\r".
        /// </summary>
        public static string ReadLineEX(StreamReader sr, string delimiter)
        {
            StringBuilder str = new StringBuilder();
            char[] strBuf = new char[1];
            StringBuilder strCmp = new StringBuilder();
            bool bBreak = false;

            do
            {
                sr.Read(strBuf, 0, 1);
                str.Append(strBuf);
                strCmp.Append(strBuf);
                if (!delimiter.StartsWith(strCmp.ToString()))
                {
                    while (!delimiter.StartsWith(strCmp.ToString())) strCmp.Remove(0, 1);
                }
                else
                {
                    if (delimiter == strCmp.ToString())
                    {
                        bBreak = true;
                    }
                }
            } while (!sr.EndOfStream && !bBreak);

            if (bBreak)
            {
                // Only the matched delimiter at the end is cut. If the stream ended without a
                // match, the text read is returned as is.
                str = str.Remove(str.Length - delimiter.Length, delimiter.Length);
            }

            return str.ToString();
        }

    }
}
