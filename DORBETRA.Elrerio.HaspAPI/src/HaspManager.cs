/*
 * Wraps an Aladdin HASP key for licensing. Most operations log in through Inicia_Sesion, do their
 * work and log out. The login also requires a local Ethernet or Wi-Fi MAC address to match one
 * stored at the start of the key's read/write file. Write fills that MAC block and Reset clears
 * it. Module checks match the key's feature ids against HaspModule, and GetValue reads 16-bit
 * counters stored after the MAC block. Everything shares the static Globalhasp handle, which each
 * login replaces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Xml.Serialization;

namespace DORBETRA.Elrerio.HaspAPI
{
    /// <summary>
    /// Each value is a feature id on the key, compared as the decimal text of its byte. No member
    /// is 21, so a feature with id 21 is left out by GetModules.
    /// </summary>
    public enum HaspModule : byte
    {
        #region Global
        Default = 0,
        PSI = 1,
        COMP = 2,
        ENT = 3,
        REQ = 4,
        P3 = 5,
        P6 = 6,
        P5 = 7,
        P1 = 8,
        P2 = 9,
        P4 = 10,
        P7 = 11,
        P10 = 12,
        P8 = 13,
        P11 = 14,
        P9 = 15,
        P12 = 16,
        P13 = 17,
        ANA = 18,
        PYX = 19,
        FYD = 20,
        TET = 22,
        #endregion
    }

    /// <summary>
    /// Member values index the array ReadVars returns, so each must stay below VARS.
    /// UsuariosConectados restarts at 3, so it and the next two members share indexes 3 to 5 with
    /// ADM, LIM and FADM.
    /// </summary>
    public enum HaspUser
    {
        FA,
        SP,
        CN,
        ADM,
        LIM,
        FADM,
        /// <summary>
        /// Index 7, the slot ReadVars rebuilds from hexadecimal text instead of copying it
        /// directly.
        /// </summary>
        FLIM,
        FINT,
        TTA = 9,
        TTE,
        TTI,
        // The user counts the tracking screens ask for (HLAPI2.Usuario), at the key's variables 3 to 5 as HLAPI2 reads them.
        UsuariosConectados = 3,
        LimiteUsuarios,
        UsuariosDisponibles,
    }

    /// <summary>
    /// Hasp Description
    /// </summary>
    public class HaspManager
    {

        /// <summary>
        /// Twelve 16-bit variables, which is why ReadVars reads 24 bytes.
        /// </summary>
        const byte VARS = 12;
        /// <summary>
        /// Only a failed login writes this, as the upper-cased status name. After one failure,
        /// Status keeps returning that text even after later logins succeed.
        /// </summary>
        public static string MESSAGE = "StatusOk";
        /// <summary>
        /// Inicia_Sesion replaces this handle on each call, so every method works on whatever
        /// session the most recent login opened.
        /// </summary>
        static Aladdin.HASP.Hasp Globalhasp = new Aladdin.HASP.Hasp(Aladdin.HASP.HaspFeature.Default);
        /// <summary>
        /// Only some methods take this lock; Encrypt, Decrypt, Write, Reset, Desencriptar2 and
        /// Encriptar2 use Globalhasp without it.
        /// </summary>
        static object sync = new object();

        /// <summary>
        /// Builds id-to-name pairs, for example "1" to "PSI". The Values check drops a feature
        /// listed on two keys, since Add would throw on the repeated key. The result is empty when
        /// login fails.
        /// </summary>
        public static Dictionary<string, string> GetCurrentModules()
        {
            var modules = GetModules();
            Dictionary<string, string> modulesCurrents = new Dictionary<string, string>();

            foreach (var itemModule in modules.ToArray())
            {
                if (!modulesCurrents.Values.Contains(itemModule.ToString()))
                {
                    modulesCurrents.Add(((byte)itemModule).ToString(), itemModule.ToString());
                }
            }

            return modulesCurrents;
        }

        public static bool HasFeature()
        {
            return HasFeature(HaspModule.Default);
        }

        public static string Status()
        {
            return MESSAGE;
        }

        /// <summary>
        /// Logs in with the MAC check, then looks for the module's id, such as "1" for PSI, among
        /// the features of every key GetInfo lists. Returns false when login fails.
        /// </summary>
        public static bool HasFeature(HaspModule module)
        {
            lock (sync)
            {
                if (Inicia_Sesion())
                {
                    var info = GetInfo();

                    string id = ((byte)module).ToString();

                    bool any = info.Items.Any(i => i.feature.Any(f => f.id == id));

                    // Closes the session Inicia_Sesion opened, so the next caller starts from a
                    // fresh login.
                    Globalhasp.Logout();

                    return any;
                }

                return false;
            }
        }

        /// <summary>
        /// Same steps and result as HasFeature(HaspModule).
        /// </summary>
        public static bool HasFeatureFor(HaspModule module)
        {
            lock (sync)
            {
                if (Inicia_Sesion())
                {
                    var info = GetInfo();

                    string id = ((byte)module).ToString();

                    bool any = info.Items.Any(i => i.feature.Any(f => f.id == id));

                    Globalhasp.Logout();

                    return any;
                }

                return false;
            }
        }

        /// <summary>
        /// Reverses Encrypt. The Base64 text is decrypted in place by the key, Prepare strips the
        /// padding, and the bytes are read back with Encoding.Default. Returns null when login or
        /// decryption fails.
        /// </summary>
        public static string Decrypt(string sdata)
        {
            if (!Inicia_Sesion()) return null;

            byte[] data = Convert.FromBase64String(sdata);
            Aladdin.HASP.HaspStatus status = Globalhasp.Decrypt(data);

            data = Prepare(data);
            
            // Logging out before the status check closes the session on both paths.
            Logout(Globalhasp);

            if (status != Aladdin.HASP.HaspStatus.StatusOk) return null;

            string result = Encoding.Default.GetString(data);

            return result;
        }

        /// <summary>
        /// Strips Encrypt's zero padding, and only cuts a 16-byte buffer, at its first zero byte.
        /// Example: "abc" becomes 61 62 63 plus thirteen zeros, x stops at 3, and three bytes
        /// return. A 16-byte buffer with no zero stays whole.
        /// </summary>
        private static byte[] Prepare(byte[] data)
        {
            if (data.Length == 16)
            {
                int x = 0, y = 0;
                while (y < data.Length)
                {
                    if (data[y] == 0) break;
                    y++;
                    x++;
                }

                byte[] current = new byte[x];
                for (int i = 0; i < current.Length; i++)
                    current[i] = data[i];

                data = current;
            }
            return data;
        }

        /// <summary>
        /// Pads input shorter than 16 bytes with zeros up to 16 so Prepare can find its end. The
        /// buffer is then encrypted in place and returned as Base64, or null when login or
        /// encryption fails.
        /// </summary>
        public static string Encrypt(string sdata)
        {
            if (!Inicia_Sesion()) return null;

            byte[] data = Encoding.Default.GetBytes(sdata);
            if (data.Length < 16)
            {
                byte[] n = new byte[16];
                data.CopyTo(n, 0);
                data = n;
            }
            Aladdin.HASP.HaspStatus status = Globalhasp.Encrypt(data);
            Logout(Globalhasp);

            if (status != Aladdin.HASP.HaspStatus.StatusOk) return null;

            string result = Convert.ToBase64String(data);

            return result;
        }

        /// <summary>
        /// Keeps each feature id that parses as a byte and names a member, so "21" or "300" is
        /// skipped. A feature on two keys appears twice, and the list is empty when login fails.
        /// </summary>
        public static List<HaspModule> GetModules()
        {
            lock (sync)
            {
                if (Inicia_Sesion())
                {
                    var info = GetInfo();

                    List<HaspModule> modules = new List<HaspModule>();
                    foreach (var i in info.Items)
                    {
                        foreach (var f in i.feature)
                        {
                            byte key = 0;
                            if (byte.TryParse(f.id, out key))
                            {
                                if (Enum.IsDefined(typeof(HaspModule), key))
                                    modules.Add((HaspModule)Enum.ToObject(typeof(HaspModule), key));
                            }
                        }
                    }

                    Globalhasp.Logout();

                    return modules;
                }
                else
                    return new List<HaspModule>();
            }
        }

        /// <summary>
        /// Asks the key runtime, with an empty scope, for each key's id, type and feature ids. It
        /// deserialises the XML into hasp_info and returns null when the query fails. It passes the
        /// vendor code directly rather than using Globalhasp.
        /// </summary>
        private static hasp_info GetInfo()
        {
            string scope = @"<?xml version=""1.0"" encoding=""UTF-8"" ?><haspscope/>";
            string format = @"<?xml version=""1.0"" encoding=""UTF-8"" ?>" +
                            @"<haspformat root=""hasp_info"">" +
                            @"    <hasp>" +
                            @"        <attribute name=""id"" />" +
                            @"        <attribute name=""type"" />" +
                            @"        <feature>" +
                            @"            <attribute name=""id"" />" +
                            @"        </feature>" +
                            @"    </hasp>" +
                            @"</haspformat>";

            string vcode = GetVendorCode();
            string info = null;

            Aladdin.HASP.HaspStatus status = Aladdin.HASP.Hasp.GetInfo(scope, format, vcode, ref info);
            if (status != Aladdin.HASP.HaspStatus.StatusOk)
            {
                Console.WriteLine("Error Info: {0}", status);
                return null;
            }

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(hasp_info));
            StringReader reader = new StringReader(info);
            hasp_info data = (hasp_info)xmlSerializer.Deserialize(reader);
            reader.Close();
            return data;
        }


        /// <summary>
        /// Reads all twelve variables and returns the one at the member's index, for example TTI at
        /// index 11. Returns null when login fails.
        /// </summary>
        public static int? GetValue(HaspUser user)
        {
            lock (sync)
            {
                if (Inicia_Sesion())
                {
                    int[] vars = ReadVars();

                    Logout(Globalhasp);

                    return vars[(int)user];
                }
                else
                    return null;
            }
        }

        private static void Logout(Aladdin.HASP.Hasp hasp)
        {
            Aladdin.HASP.HaspStatus status = hasp.Logout();
        }

        /// <summary>
        /// Every login and GetInfo call passes this string as the vendor code.
        /// </summary>
        private static string GetVendorCode()
        {
            string data = "VENDOR_CODE_PLACEHOLDER";

            return data;
        }
        /// <summary>
        /// Byte 0 of the read/write file holds the number of stored MAC addresses. This method does
        /// not log in, so it relies on a session already open, as in ValidateMAC.
        /// </summary>
        public static byte GetSize()
        {
            Aladdin.HASP.HaspFile file = Globalhasp.GetFile(Aladdin.HASP.HaspFileId.ReadWrite);

            int nTotalLen = 1;
            byte[] abyPublicData = new byte[nTotalLen];
            file.FilePos = 0;
            Aladdin.HASP.HaspStatus status = file.Read(abyPublicData, 0, abyPublicData.Length);

            return abyPublicData[0];
        }
        /// <summary>
        /// Reads the count byte plus size six-byte addresses from offset 0 and returns only the
        /// addresses. With size 2 it reads 13 bytes and returns 12, or null when the read fails.
        /// </summary>
        private static byte[] Read(byte size)
        {
            Aladdin.HASP.HaspFile file = Globalhasp.GetFile(Aladdin.HASP.HaspFileId.ReadWrite);

            int nTotalLen = (size * 6) + 1;
            byte[] abyPublicData = new byte[nTotalLen];
            file.FilePos = 0;
            Aladdin.HASP.HaspStatus status = file.Read(abyPublicData, 0, abyPublicData.Length);

            if (status != Aladdin.HASP.HaspStatus.StatusOk)
                return null;

            byte[] macs = new byte[size * 6];
            for (int i = 0; i < (abyPublicData.Length - 1); i++)
                macs[i] = abyPublicData[i + 1];

            return macs;
        }

        /// <summary>
        /// Returns false when no addresses are stored, as after Reset. Otherwise each Ethernet or
        /// Wi-Fi adapter, up or down, is compared with each stored slot. Clean zeroes a matched
        /// slot so another adapter cannot match it again.
        /// </summary>
        private static bool ValidateMAC()
        {
            byte size = GetSize();
            if (size == 0) return false;

            byte[] macs = Read(size);

            var interfaces = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || n.NetworkInterfaceType == NetworkInterfaceType.Ethernet).ToArray();
            bool result = false;
            foreach (var adapter in interfaces)
            {
                result = false;
                for (int x = 0; x < size; x++)
                {
                    if (macs == null) macs = Read(size);
                    if (AreEquals(macs, x, adapter.GetPhysicalAddress().GetAddressBytes()))
                    {
                        Clean(macs, x);
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Slot 2, for example, covers bytes 12 to 17, compared with the adapter's first six
        /// address bytes.
        /// </summary>
        private static bool AreEquals(byte[] macs, int pos, byte[] current)
        {
            for (int i = 0; i < 6; i++)
                if (macs[(pos * 6) + i] != current[i])
                    return false;
            return true;
        }
        private static void Clean(byte[] macs, int pos)
        {
            for (int i = 0; i < 6; i++)
                macs[(pos * 6) + i] = 0;
        }

        /// <summary>
        /// Reads the 24-byte block at offset 25, just past the 25-byte MAC block. It splits the
        /// block into twelve 16-bit values in the machine's byte order, sign-extended, so bytes FF
        /// FF give -1.
        /// </summary>
        private static int[] ReadVars()
        {
            Aladdin.HASP.HaspFile file = Globalhasp.GetFile(Aladdin.HASP.HaspFileId.ReadWrite);

            int nTotalLen = 24;
            byte[] abyPublicData = new byte[nTotalLen];
            file.FilePos = 25;
            Aladdin.HASP.HaspStatus status = file.Read(abyPublicData, 0, abyPublicData.Length);
            if (status != Aladdin.HASP.HaspStatus.StatusOk)
                return null;

            string totalHex = string.Empty;
            string partialHex = string.Empty;
            int value = 0;
            int[] variables = new int[VARS];

            for (int i = 0; i < variables.Length; i++)
            {
                value = BitConverter.ToInt16(abyPublicData, (i * 2));
                // True only for i equal to 7. That value becomes hexadecimal text, with "0" kept
                // as empty.
                if (i >= 7 && i < 8)
                {
                    partialHex = value.ToString("X");
                    partialHex += totalHex;
                    totalHex = partialHex == "0" ? "" : partialHex;
                    partialHex = string.Empty;
                }
                else
                    variables[i] = value;
            }

            // For 6699 the text is "1A2B", which parses back to 6699; empty text gives 0.
            variables[7] = (totalHex == string.Empty) ? 0 : int.Parse(totalHex, System.Globalization.NumberStyles.HexNumber);

            return variables;
        }

        /// <summary>
        /// Looks only at the ASP.NET runtime cache, with no key access.
        /// </summary>
        public static bool HasCacheItem(string name)
        {
            return HttpRuntime.Cache[name] == null ? false : true;
        }

        /// <summary>
        /// Decrypts the cached bytes in place, strips padding and deserialises them with
        /// BinaryFormatter. Returns default(T) when login or decryption fails.
        /// </summary>
        public static T GetCacheItem<T>(string name)
        {
            lock (sync)
            {
                if (!Inicia_Sesion()) return default(T);

                byte[] data = (byte[])HttpRuntime.Cache[name];
                Aladdin.HASP.HaspStatus status = Globalhasp.Decrypt(data);
                if (status != Aladdin.HASP.HaspStatus.StatusOk) return default(T);

                data = Prepare(data);
                var stream = new MemoryStream(data);
                stream.Seek(0, SeekOrigin.Begin);
                BinaryFormatter formatter = new BinaryFormatter();
                T value = (T)formatter.Deserialize(stream);
                stream.Dispose();

                Logout(Globalhasp);
                return value;
            }
        }

        /// <summary>
        /// Absolute expiry only; TimeSpan.Zero is the no-sliding value the ASP.NET cache expects
        /// with an absolute date.
        /// </summary>
        public static void SetCacheItem(string name, object obj, DateTime date)
        {
            SetCacheItem(name, obj, date, TimeSpan.Zero);
        }

        public static void SetCacheItem(string name, object obj, TimeSpan time)
        {
            SetCacheItem(name, obj, Cache.NoAbsoluteExpiration, time);
        }

        /// <summary>
        /// Removes any existing entry first, so a failed login leaves the name empty. The object is
        /// then serialised, encrypted in place and stored as the encrypted bytes.
        /// </summary>
        private static void SetCacheItem(string name, object obj, DateTime date, TimeSpan time)
        {
            lock (sync)
            {
                if (HasCacheItem(name))
                    HttpRuntime.Cache.Remove(name);

                if (!Inicia_Sesion()) return;

                MemoryStream mstream = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(mstream, obj);

                mstream.Seek(0, SeekOrigin.Begin);
                // GetBuffer returns the stream's whole internal buffer, so trailing zero bytes may
                // follow the serialised graph.
                byte[] array = mstream.GetBuffer();
                Aladdin.HASP.HaspStatus status = Globalhasp.Encrypt(array);
                if (status != Aladdin.HASP.HaspStatus.StatusOk) return;

                Logout(Globalhasp);

                HttpRuntime.Cache.Insert(name, array, null, date, time);
            }
        }

        /// <summary>
        /// Stores up to four six-byte adapter addresses after a count byte in the file's first 25
        /// bytes. Adapters that are up come first, then adapters that are down if room remains. The
        /// variables from offset 25 are untouched, and there is no login here.
        /// </summary>
        public static void Write()
        {
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces()
                                            .Where(n => (n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || n.NetworkInterfaceType == NetworkInterfaceType.Ethernet) && n.OperationalStatus == OperationalStatus.Up).ToArray();

            byte[] array = new byte[25];

            int start = 0;
            int size = 0;

            // Provisional count, later overwritten with the number of addresses actually written,
            // which differs when more than four adapters are up or down adapters are added.
            array[start++] = (byte)interfaces.Length;

            foreach (var adapter in interfaces)
            {
                size += 1;

                var bytes = adapter.GetPhysicalAddress().GetAddressBytes();

                for (int i = 0; i < 6; i++)
                    array[start++] = (byte)bytes[i];

                // After four addresses start is 25, the end of the block; with two adapters up,
                // start is 13 and down adapters may fill the remaining slots.
                if (start > 24) break;
            }

            if (start < 25)
            {
                interfaces = NetworkInterface.GetAllNetworkInterfaces()
                                             .Where(n => (n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || n.NetworkInterfaceType == NetworkInterfaceType.Ethernet) && n.OperationalStatus == OperationalStatus.Down).ToArray();
                foreach (var adapter in interfaces)
                {
                    size += 1;

                    var bytes = adapter.GetPhysicalAddress().GetAddressBytes();

                    for (int i = 0; i < 6; i++)
                        array[start++] = (byte)bytes[i];

                    if (start > 24) break;
                }
            }

            array[0] = (byte)size;

            Aladdin.HASP.HaspFile file = Globalhasp.GetFile(Aladdin.HASP.HaspFileId.ReadWrite);
            file.FilePos = 0;
            Aladdin.HASP.HaspStatus status = file.Write(array, 0, array.Length);
        }

        /// <summary>
        /// Clears the MAC block but keeps the variables, writing 25 zero bytes and then the 24
        /// bytes read from offset 25. Afterwards every MAC-checked login fails until Write runs.
        /// Returns false only when the read fails.
        /// </summary>
        public static bool Reset()
        {
            Aladdin.HASP.HaspFile file = Globalhasp.GetFile(Aladdin.HASP.HaspFileId.ReadWrite);

            int nTotalLen = 24;
            byte[] abyPublicData = new byte[nTotalLen];

            file.FilePos = 25;
            Aladdin.HASP.HaspStatus status = file.Read(abyPublicData, 0, abyPublicData.Length);

            if (status != Aladdin.HASP.HaspStatus.StatusOk) return false;

            var first = new byte[25];

            var array1 = first;
            var array2 = new byte[array1.Length + abyPublicData.Length];
            System.Buffer.BlockCopy(array1, 0, array2, 0, 25);
            System.Buffer.BlockCopy(abyPublicData, 0, array2, 25, abyPublicData.Length);


            file.FilePos = 0;
            status = file.Write(array2, 0, array2.Length);

            return true;
        }

        /// <summary>
        /// Opens a session on feature 0 under a fresh handle. With validMac, the MAC check must
        /// also pass, otherwise the session closes and the result is false. A true result leaves
        /// the session open for the caller to close.
        /// </summary>
        public static bool Inicia_Sesion(bool validMac = true)
        {
            Aladdin.HASP.HaspFeature feature = Aladdin.HASP.HaspFeature.FromFeature(0);

            string vcode = GetVendorCode();


            Globalhasp = new Aladdin.HASP.Hasp(feature);

            Aladdin.HASP.HaspStatus status = Globalhasp.Login(vcode);

            if (status != Aladdin.HASP.HaspStatus.StatusOk)
            {
                Console.WriteLine("Error: {0}", status);
                MESSAGE = status.ToString().ToUpper();
                return false;
            }

            if (validMac)
            {
                if (!ValidateMAC())
                {
                    Cierra_Sesion();
                    validMac = false;
                }
            }
            else
            {
                return true;
            }

            return validMac;
        }

        /// <summary>
        /// Cierra_Sesion
        /// </summary>
        public static void Cierra_Sesion()
        {
            Aladdin.HASP.HaspStatus status = Globalhasp.Logout();
        }

        /// <summary>
        /// Decrypts with whatever session is open; on failure it logs in with the MAC check and
        /// tries again. It returns the failure status name rather than null and leaves the retry's
        /// session open on success.
        /// </summary>
        public static string Desencriptar2(string sdata)
        {
            byte[] data = Convert.FromBase64String(sdata);
            Aladdin.HASP.HaspStatus status = Globalhasp.Decrypt(data);

            data = Prepare(data);

            if (status != Aladdin.HASP.HaspStatus.StatusOk)
            {
                Inicia_Sesion();
                Aladdin.HASP.HaspStatus status2 = Globalhasp.Decrypt(data);

                data = Prepare(data);

                if (status2 != Aladdin.HASP.HaspStatus.StatusOk)
                {
                    Cierra_Sesion();
                    return status2.ToString();
                }

                string tmp2 = Encoding.Default.GetString(data);
                return tmp2;
            }

            string tmp = Encoding.Default.GetString(data);
            return tmp;
        }

        /// <summary>
        /// Same steps as Encrypt but with no login or logout, so it needs a session already open.
        /// Returns null on failure.
        /// </summary>
        public static string Encriptar2(string sdata)
        {
            byte[] data = Encoding.Default.GetBytes(sdata);
            if (data.Length < 16)
            {
                byte[] n = new byte[16];
                data.CopyTo(n, 0);
                data = n;
            }
            Aladdin.HASP.HaspStatus status = Globalhasp.Encrypt(data);
            if (status != Aladdin.HASP.HaspStatus.StatusOk)
                return null;

            string result = Convert.ToBase64String(data);

            return result;
        }
    }
}
