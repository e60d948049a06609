/*
 * Opens and initialises the card reader when constructed, then lets callers poll for a card and
 * read its 8-byte ID as hexadecimal text. The reader handle lives from construction until Dispose
 * or finalization, and each poll replaces the card handle. getIDm returns an ID only after polling
 * has returned 0; otherwise it returns -1 with an empty string.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Keitaiekids;

namespace FelicaLib
{
    public class Felica : IDisposable
    {
        /// <summary>
        /// Status codes returned by polling and getIDm: 0 means success, and -1 means no card was
        /// found or there is no poll result.
        /// </summary>
        const short RETCODE0 = 0;
        const short RETERRCD = -1;

        //     pasori *pasori_open(char *dummy)
        [DllImport("felicaPasori.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr pasori_open(string dummy);

        //     void pasori_close(pasori *p)
        [DllImport("felicaPasori.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void pasori_close(IntPtr p);

        //        int pasori_init(pasori *p)
        [DllImport("felicaPasori.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int pasori_init(IntPtr p);

        //     felica *felica_polling(pasori *p, unsigned short systemcode, unsigned char rfu, unsigned char time_slot)
        [DllImport("felicaPasori.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr felica_polling(IntPtr p, ushort systemcode, byte rfu, byte time_slot);

        //        void felica_free(felica *f)
        [DllImport("felicaPasori.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void felica_free(IntPtr f);

        //        void felica_getidm(felica *f, unsigned char *idm)
        [DllImport("felicaPasori.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void felica_getidm(IntPtr f, byte[] data);

        /// <summary>
        /// Native reader handle; it is reset to zero after pasori_close, so a second Dispose or the
        /// finalizer skips the close.
        /// </summary>
        private IntPtr pasorip = IntPtr.Zero;
        /// <summary>
        /// Result of the most recent felica_polling call, and zero when that poll found no card;
        /// getIDm checks it before reading.
        /// </summary>
        private IntPtr felicap = IntPtr.Zero;

        //Felicaオブジェクトのコンストラクタ
        public Felica()
        {
            try
            {
                // Opening must come before pasori_init, which takes the returned handle.
                this.pasorip = pasori_open(null);
                if (pasorip == IntPtr.Zero)
                {
                    throw new FelimsException("Felica Felica " + "felicaPasori.dllが開けません");
                }

                if (pasori_init(this.pasorip) != 0)
                {
                    throw new FelimsException("Felica Felica " + "PaSoRiに接続できません");
                }
            }
            catch (FelimsException fe)
            {
                // A FelimsException thrown above is wrapped again, so its message carries the
                // prefix twice, and the original is kept as the inner exception.
                throw new FelimsException("Felica Felica " + fe.Message, fe);
            }
            catch (Exception e)
            {
                throw new Exception("Felica Felica " + e.Message, e);
            }
        }

        /// <summary>
        /// Felicaオブジェクトの破棄
        /// </summary>
        public void Dispose()
        {
            if (pasorip != IntPtr.Zero)
            {
                // The last poll's card handle is freed before the reader is closed.
                felica_free(felicap);
                felicap = IntPtr.Zero;
                pasori_close(pasorip);
                pasorip = IntPtr.Zero;
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~Felica()
        {
            Dispose();
        }

        /// <summary>
        /// Felicaポーリング
        /// </summary>
        public short polling()
        {
            short ret = RETERRCD;
            try
            {
                // Releases the previous poll result before it is overwritten.
                felica_free(felicap);
            }
            catch (Exception e)
            {
                throw new FelimsException("Felica polling felica_freeが失敗しました", e);
            }

            try
            {
                // The result is stored even when it is zero, so after a poll that finds no card,
                // getIDm returns -1.
                felicap = felica_polling(pasorip, (ushort)SystemCode.Any, 0x00, 0x00);
                if (felicap != IntPtr.Zero)
                {
                    ret = RETCODE0;
                }
            }
            catch (Exception e)
            {
                throw new FelimsException("Felica polling felica_pollingが失敗しました", e);
            }
            return ret;
        }


        /// <summary>
        /// Felicのidmを返す
        /// </summary>
        /// <param name="idm"></param>
        public short getIDm(out string idm)
        {
            idm = "";
            if (felicap == IntPtr.Zero)
            {
                return RETERRCD;
            }
            Byte[] data = new Byte[8];
            try
            {
                felica_getidm(felicap, data);
            }
            catch (Exception e)
            {
                throw new FelimsException("Felica getIDm felica_getidmが失敗しました", e);
            }

            try
            {
                // Reverses the buffer, so the last byte comes first: bytes 01 02 03 04 05 06 07 08
                // give "0807060504030201".
                Array.Reverse(data);
                for (int i = 0; i < data.Length; i++)
                {
                    // Each byte adds two uppercase hex digits, giving 16 characters in all.
                    idm += String.Format("{0:X2}", data[i]);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Felica getIDm " + e.Message);
            }
            return RETCODE0;
        }
    }
}
