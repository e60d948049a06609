/*
 * Typed DataSet of the settings (config.xml): table tCongig holds one row, read as tCongig[0].
 */
using System;
using System.Data;

namespace Keitaiekids
{
    /// <summary>
    /// Settings read from config.xml. The constructor builds the columns but adds no row, so
    /// tCongig[0] works only after ReadXml or an added row.
    /// </summary>
    public class dConfig : DataSet
    {
        private tCongigDataTable tableTCongig;

        public dConfig()
        {
            DataSetName = "dConfig";
            tableTCongig = new tCongigDataTable();
            Tables.Add(tableTCongig);
        }

        public tCongigDataTable tCongig
        {
            get { return tableTCongig; }
        }

        public class tCongigDataTable : DataTable
        {
            public tCongigDataTable() : base("tCongig")
            {
                // Integer settings. Ports are not among them; they are kept as strings below.
                foreach (string name in new string[] { "BalloonDuration", "SmtpTimeout", "PopReceiveTimeout", "PopSendTimeout" })
                {
                    Columns.Add(name, typeof(int));
                }
                foreach (string name in new string[] { "Sound", "ConfirmBeforeSend", "PopBeforeSmtp", "Cc", "SmtpAuth", "Ssl" })
                {
                    Columns.Add(name, typeof(bool));
                }
                // Password columns such as KanriPassword hold the text encrypted with KEY_PW, as
                // fAuth writes it; the plain value is never stored here.
                foreach (string name in new string[] { "KanriPassword", "InBackColor", "OutBackColor", "SoundFilePath",
                    "PopServer", "PopPort", "PopUserId", "PopPassword", "Mail", "Shisetsu", "Owner", "Tel",
                    "InSubject", "InBody", "OutSubject", "OutBody", "RestSubject", "RestBody", "FreeSubject", "FreeBody",
                    "SmtpServer", "SmtpPort", "SmtpUserId", "SmtpPassword" })
                {
                    Columns.Add(name, typeof(string));
                }
            }

            /// <summary>
            /// Returns an untyped DataRow read by column name. With no loaded row, index 0 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public DataRow this[int index]
            {
                get { return Rows[index]; }
            }
        }
    }
}
