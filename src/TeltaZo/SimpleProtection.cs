/*
 * Ties a software license to the current machine. A machine id is computed once per process by
 * XOR-ing hashes of a network adapter address and a disk or volume signature, read through WMI and
 * the Win32 volume API. That id is XOR-ed with a per-product code, and the result both verifies
 * the unlock key and derives the password that decrypts the list of enabled modules. The issuing
 * side calls UnlockCode and ModulesToCode with the same code and a machine id. The licensed side
 * checks isOk and HasModule. Load and Save persist the two keys through the library's serializer.
 */
using SirioLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

namespace TeltaZo
{
    [Serialize("License", null, true, int.MaxValue, false, 0, false, false, false)]
    public class SimpleProtection
    {
        /// <summary>
        /// Per-product value mixed into every key. It has no Serialize attribute, so it is not
        /// stored with the keys. Unless name is assigned, it holds a truncated tick count that
        /// differs per instance, and keys produced on one instance will not verify on another.
        /// </summary>
        private int code;
        /// <summary>
        /// Process-wide cache shared by MachineId, MachineIdv2 and MachineIdv3. Zero means "not yet
        /// computed". Whichever of the three runs first fixes the value, and later calls return it
        /// whatever flags they pass.
        /// </summary>
        private static int MachineId_memo;

        public SimpleProtection()
        {
            var dt = DateTime.Now;

            // The cast keeps only the low 32 bits of the tick count.
            this.code = (int)dt.Ticks;
            this.useNetwork = true;
        }
        /// <summary>
        /// Nome del software protetto
        /// </summary>
        public string name {
            set
            {
                // Upper-casing first makes the code independent of letter case, so "Prog" and
                // "PROG" give the same keys.
                code = value.ToUpper().GetHashCode();
            }
        }

        /// <summary>
        /// Codice sblocco, memorizzato nel file .proj
        /// </summary>
        [Serialize("UnlockKey", null, true, int.MaxValue, false, 0, false, false, false)]
        public string unlockKey;

        /// <summary>
        /// Codici per attivare i singoli moduli, passati da server
        /// </summary>
        [Serialize("ModulesKey", null, true, int.MaxValue, false, 0, false, false, false)]
        private string m_moduleKey;
        HashSet<string> modulesOk;

        /// <summary>
        /// Decodes moduleKey once and caches the result in modulesOk. The moduleKey setter does not
        /// clear this cache, so the key must be assigned before the first HasModule call. If
        /// moduleKey is empty, the set stays empty.
        /// </summary>
        HashSet<string> m_modulesOk
        {
            get
            {
                if (modulesOk == null)
                {
                    modulesOk = new HashSet<string>();
                    if (!string.IsNullOrEmpty(m_moduleKey))
                    {
                        int id = MachineId(useNetwork, useBootHdd);
                        // Same derivation as in ModulesToCode, so decryption only succeeds when
                        // the issuer used this code and this machine id. For example, with code 0
                        // and id 0 the seed is 0x5555 + 0x3333 = 34952, and the password is the
                        // string "34952".
                        int seed = 0x5555 + (code ^ id ^ 0x3333);
                        string dcode = seed.ToString();

                        // Reverses the BitConverter.ToString output of ModulesToCode. Each
                        // dash-separated pair is one byte. A part that is not hex throws here.
                        var mkl = m_moduleKey.Split(new char[] { '-' });
                        byte[] mk = new byte[mkl.Length];
                        for (int i = 0; i < mkl.Length; i++) mk[i] = Convert.ToByte(mkl[i], 16);

                        string mks = StringCipher.Decrypt(Encoding.UTF8.GetString(mk), dcode);
                        // ModulesToCode appends '#' after every module, so the last element is an
                        // empty string, and it also ends up in the set.
                        var mka = mks.Split(new char[] { '#' });
                        for (int i = 0; i < mka.Length; i++)
                        {
                            modulesOk.Add(mka[i]);
                        }
                    }
                }

                return modulesOk;
            }
        }

        /// <summary>
        /// Never returns null. A missing file or any read exception yields a fresh instance with no
        /// keys, so isOk is then false.
        /// </summary>
        public static SimpleProtection Load(string filename)
        {
            SimpleProtection it = null;
            try
            {
                if (File.Exists(filename))
                    it = SerializeXmlReader.ReadFromFile<SimpleProtection>(filename, SirioStrings.SolutionCollection(6949));
            }
            catch { }

            if (it == null) it = new SimpleProtection();
            return it;
        }
        public void Save(string filename)
        {
            // Uses the same root string as Load, so a saved file reads back. Unlike Load,
            // exceptions here reach the caller.
            KSerializer.WriteToFile(filename, SirioStrings.SolutionCollection(6949), this, false, true);
        }
        /// <summary>
        /// Flag d'utilizzo delle schede di rete
        /// </summary>
        public bool useNetwork;

        /// <summary>
        /// Flag di utilizzo del drive di boot
        /// </summary>
        public bool useBootHdd;

        public bool isOk
        {
            get
            {
                if (string.IsNullOrEmpty(unlockKey)) return false;
                // Integer division accepts lengths from 23 to 46. The shortest form is an
                // 11-character BitConverter group, a separator and another 11-character group.
                if ((unlockKey.Length + 1) / 24 != 1) return false;
                var cb = new byte[4];
                // Reads the hex pairs at offsets 0, 3, 6 and 9, which are the four bytes of the
                // first "AA-BB-CC-DD" group. They hold the random value written by UnlockCode.
                for (int i = 0; i < 4; i += 1)
                {
                    var a = unlockKey.Substring(i * 3, 2);
                    cb[i] = (byte)Convert.ToInt32(a, 16);
                }
                var as3 = BitConverter.ToInt32(cb, 0);
                // Rebuilds the whole key from that value and the local machine id, then requires
                // an exact, case-sensitive match. The second group must therefore equal machineId
                // ^ code ^ random. XOR-ing with the same random value and code again recovers the
                // machine id that the issuer used.
                return string.Equals(
                    BitConverter.ToString(BitConverter.GetBytes(as3))
                    + SirioStrings.SolutionCollection(1320)
                    + BitConverter.ToString(BitConverter.GetBytes(MachineId(useNetwork, useBootHdd) ^ code ^ as3)),
                    unlockKey);
            }
        }

        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(string rootPathName,
            StringBuilder volumeNameBuffer, uint volumeNameSize, ref uint volumeSerialNumber,
            ref uint maximumComponentLength, ref uint fileSystemFlags, StringBuilder fileSystemNameBuffer, uint fileSystemNameSize);

        /// <summary>
        /// Codice di sblocco (da confrontare con unlockKey)
        /// </summary>
        public string key
        {
            get
            {
                // The machine id as four dash-separated hex bytes. It is the value the licensed
                // side shows so that the issuer can call UnlockCode.
                return
                    BitConverter.ToString(
                        BitConverter.GetBytes(
                            MachineId(useNetwork, useBootHdd)));
            }
        }

        /// <summary>
        /// Codici per attivare i moduli acquistati, salvati nel file .proj
        /// </summary>
        public string moduleKey
        {
            get
            {
                return this.m_moduleKey;
            }
            set
            {
                this.m_moduleKey = value;
            }
        }
        /// <summary>
        /// Calcola il codice di attivazione in base all'identificativo di sistema
        /// </summary>
        /// <param name="machineId"></param>
        /// <returns></returns>
        public string UnlockCode(int machineId)
        {
            var dt = DateTime.Now;
            // Seeding from the tick count gives a different prefix on each call. Next's upper
            // bound is exclusive, so the value is between 65536 and int.MaxValue - 1.
            var mid = new Random((int)dt.Ticks).Next(0x10000, int.MaxValue);

            // The layout must match what isOk parses: the random value, a separator, then the XOR
            // of machineId, code and the random value. Byte order follows the local BitConverter,
            // so the issuer and the licensed machine have to agree on endianness.
            return BitConverter.ToString(BitConverter.GetBytes(mid))
                + SirioStrings.SolutionCollection(1320)
                + BitConverter.ToString(BitConverter.GetBytes(machineId ^ this.code ^ mid));
        }
        /// <summary>
        ///Ritorna se il singolo modulo è acquistato
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public bool HasModule(string module)
        {
            // A module counts only when the unlock key is also valid for this machine. Without a
            // valid unlock key, the module key is not even decrypted.
            if (this.isOk)
            {
                return
                    (this.m_modulesOk.Contains(module));
            }
            return false;
        }

        /// <summary>
        /// Identificativi macchinoso (sufficientemente univoco)
        /// </summary>
        /// <param name="useNetwork">Usare la scheda di rete accesa 24h</param>
        /// <param name="useBootHdd">Usare l'hard disk di boot</param>
        /// <returns></returns>
        internal static int MachineId(bool useNetwork, bool useBootHdd)
        {
            if (MachineId_memo == 0)
            {
                // The seed is non-zero, so it can be told apart from the "not computed" state
                // before any hash is mixed in.
                MachineId_memo = 0x5555;
                if (useNetwork) MachineId_memo ^=
                        nicId().GetHashCode();
                var bootDrive = hddSerial(useBootHdd);
                MachineId_memo ^= bootDrive.GetHashCode();

                // XOR-ing the hashes could return exactly zero. Replacing zero keeps the cache
                // from being recomputed on every call.
                if (MachineId_memo == 0) MachineId_memo =
                     0x3333;
            }
            return MachineId_memo;
        }
        /// <summary>
        /// Identificativi macchinoso (sufficientemente univoco)
        /// </summary>
        /// <param name="useNetwork">Usare la scheda di rete accesa 24h</param>
        /// <param name="useBootHdd">Usare l'hard disk di boot</param>
        /// <returns></returns>
        public static int MachineIdv2(bool useNetwork = true, bool useBootHdd = false)
        {
            if (MachineId_memo == 0)
            {
                MachineId_memo = 0x5555;
                MachineId_memo ^= nicId().GetHashCode();
                MachineId_memo ^= hddSerial(useBootHdd).GetHashCode();

                if (MachineId_memo == 0) MachineId_memo =
                        0x3333;
            }
            // Unlike MachineId, this returns the absolute value. For the same cached id, the two
            // therefore differ whenever the cache is negative.
            return Math.Abs(MachineId_memo);
        }
        public static int MachineIdv3(bool useNetwork = true)
        {
            if (MachineId_memo == 0)
            {
                MachineId_memo = 0x5555;
                if (useNetwork) MachineId_memo ^=
                        nicId().GetHashCode();
                // Always takes the non-boot path of hddSerial, so useBootHdd has no equivalent
                // here.
                MachineId_memo ^= hddSerial(false).GetHashCode();

                if (MachineId_memo == 0) MachineId_memo = 0x3333;
            }
            return Math.Abs(MachineId_memo);
        }

        /// <summary>
        /// Trasforma la lista dei moduli in codice da passare a questa istanza di Licenza
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="vModules"></param>
        /// <returns></returns>
        public string ModulesToCode(int machineId, List<string> vModules)
        {
            // An empty list yields null rather than an empty key. A null list throws here.
            if (vModules.Count == 0) return null;

            var mks = "";

            // Every module is followed by '#'. For example, ["A","B"] becomes "A#B#", which
            // decodes to the set {"A","B",""}.
            foreach (var mk in vModules) mks += mk + "#";
            int id = 0x5555 + (code ^ machineId ^ 0x3333);
            string dcode = id.ToString();

            // The ciphertext is turned into UTF-8 bytes and written as dash-separated hex, the
            // format that m_modulesOk splits back apart.
            return BitConverter.ToString(Encoding.UTF8.GetBytes(
                StringCipher.Encrypt(mks, dcode)));
        }

        /// <summary>
        /// Indirizzo fisico della prima scheda di rete valida
        /// </summary>
        /// <returns></returns>
        private static string nicId()
        {
            string ins = string.Empty;
            long MaxSpeed = 0;
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            // Loopback and tunnel adapters are skipped. The first adapter with a positive speed
            // and an address of at least 12 hex characters (6 bytes) is taken. Because of the
            // break, this is the first match in enumeration order, not the fastest adapter.
            for (var i = 0; i < nics.Length; i++)
            {
                NetworkInterface ni = nics[i];
                string test = ni.GetPhysicalAddress().ToString();
                if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    if (ni.Speed > MaxSpeed &&
                           !string.IsNullOrEmpty(test) &&
                           test.Length >= 12)
                    {
                        MaxSpeed = ni.Speed;
                        ins = test;
                        break;
                    }
                }
            }
            // Empty when no adapter qualifies. The id is then still computed, from the hash of the
            // empty string.
            return ins;
        }
        /// <summary>
        /// Calcola il codice del disco di boot tramite Management
        /// </summary>
        /// <returns></returns>
        private static string bootDiskSerial()
        {
            try
            {
                ManagementObjectSearcher query =
                    new ManagementObjectSearcher(SirioStrings.SolutionCollection(6186));
                string cpu = "";
                string serial = string.Empty;
                // When several objects come back, the last one's property wins.
                foreach (ManagementBaseObject mo in query.Get())
                {
                    cpu = mo[SirioStrings.SolutionCollection(624)].ToString();
                }
                // The one or two digits just after the located marker give a number, which is
                // appended to the second query. If the marker is missing, IndexOf returns -1 and
                // ini becomes 0.
                int ini = cpu.IndexOf(SirioStrings.SolutionCollection(6257)) + 1;

                char ioseed = cpu[ini];
                string hs = ioseed.ToString();

                if (char.IsDigit(cpu[ini + 1]))
                {
                    ioseed = cpu[ini + 1];
                    hs = hs + ioseed.ToString();
                }

                int index = int.Parse(hs);
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher(SirioStrings.SolutionCollection(6274) + index.ToString());
                foreach (ManagementObject disk in searcher.Get())
                {
                    // Of the related objects, the serial of the last one is kept. If nothing
                    // matches, an empty string is returned.
                    foreach (ManagementBaseObject related in disk.GetRelated(SirioStrings.SolutionCollection(6359)))
                    {
                        serial = related[SirioStrings.SolutionCollection(6398)].ToString();
                    }
                }
                return serial;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Legge il codice del disco tramite Management
        /// </summary>
        /// <param name="useBootDrive">Usare prima il drive di boot</param>
        /// <returns></returns>
        private static string hddSerial(bool useBootDrive)
        {
            List<QueueToken> hskv;

            // With the flag set, the boot drive signature is tried first. Only when it is empty
            // does the code fall back to enumerating disks.
            if (useBootDrive)
            {
                var instr = driveSignature();
                if (!string.IsNullOrEmpty(instr)) return instr;
            }
            hskv = new List<QueueToken>();
            try
            {
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher(SirioStrings.SolutionCollection(6423));

                foreach (ManagementObject wmi_HD in searcher.Get())
                {
                    // If neither identifying property exists, a hash of fourteen other properties
                    // stands in. Missing properties are null, and Concat treats them as empty.
                    object IDE = wmi_HD[SirioStrings.SolutionCollection(6398)] ??
                              wmi_HD[SirioStrings.SolutionCollection(6542)];
                    if (IDE == null)
                    {
                        var parts = new string[15];
                        parts[0] = string.Empty;
                        parts[1] = wmi_HD[SirioStrings.SolutionCollection(6561)]?.ToString();
                        parts[2] = wmi_HD[SirioStrings.SolutionCollection(6576)]?.ToString();
                        parts[3] = wmi_HD[SirioStrings.SolutionCollection(6605)]?.ToString();
                        parts[4] = wmi_HD[SirioStrings.SolutionCollection(6622)]?.ToString();
                        parts[5] = wmi_HD[SirioStrings.SolutionCollection(624)]?.ToString();
                        parts[6] = wmi_HD[SirioStrings.SolutionCollection(6647)]?.ToString();
                        parts[7] = wmi_HD[SirioStrings.SolutionCollection(6668)]?.ToString();
                        parts[8] = wmi_HD[SirioStrings.SolutionCollection(6691)]?.ToString();
                        parts[9] = wmi_HD[SirioStrings.SolutionCollection(6722)]?.ToString();
                        parts[10] = wmi_HD[SirioStrings.SolutionCollection(6731)]?.ToString();
                        parts[11] = wmi_HD[SirioStrings.SolutionCollection(6760)]?.ToString();
                        parts[12] = wmi_HD[SirioStrings.SolutionCollection(6781)]?.ToString();
                        parts[13] = wmi_HD[SirioStrings.SolutionCollection(6806)]?.ToString();
                        parts[14] = wmi_HD[SirioStrings.SolutionCollection(6829)]?.ToString();
                        IDE = string.Concat(parts).GetHashCode();
                    }

                    // Disk or Serial being null throws here. The catch below ends the enumeration
                    // but keeps the disks already collected.
                    var qk = new QueueToken()
                    {
                        Disk = wmi_HD[SirioStrings.SolutionCollection(6864)].ToString(),
                        Serial = wmi_HD[SirioStrings.SolutionCollection(6875)].ToString(),
                        Signature = IDE.ToString()
                    };
                    hskv.Add(qk);
                }
            }
            catch { }
            // When no disk was read, the drive signature is the last resort, even if it was
            // already tried above. Only when that is also empty does this method throw, and the
            // exception then reaches MachineId and the hddId and bootDriveId getters.
            if (hskv.Count == 0)
            {
                var instr2 = driveSignature();
                if (!string.IsNullOrEmpty(instr2)) return instr2;
                throw new Exception(SirioStrings.SolutionCollection(6902));
            }
            else
            {
                // Only the first disk in WMI order is used: its Disk value, a separator and its
                // signature. Serial is read but does not appear in the result.
                QueueToken q = hskv[0];
                return string.Concat(q.Disk,
                    SirioStrings.SolutionCollection(3197), q.Signature);
            }
        }
        /// <summary>
        /// Holds the values read for one disk while hddSerial enumerates them.
        /// </summary>
        private class QueueToken
        {
            private string m_disk;
            private string m_serial;
            private string m_signature;

            public string Disk
            {
                get
                {
                    return m_disk;
                }
                set
                {
                    m_disk = value;
                }
            }
            public string Serial
            {
                get
                {
                    return m_serial;
                }
                set
                {
                    m_serial = value;
                }
            }
            public string Signature
            {
                get
                {
                    return m_signature;
                }
                set
                {
                    m_signature = value;
                }
            }
        }
        /// <summary>
        /// Serial number del processore
        /// </summary>
        public static string cpuId
        {
            get
            {
                ManagementObjectSearcher query =
                    new ManagementObjectSearcher(SirioStrings.SolutionCollection(6964));
                // Returns the property of the first object only. A null property and an empty
                // result both give an empty string.
                foreach (ManagementObject mo in query.Get())
                {
                    object value = mo[SirioStrings.SolutionCollection(7023)];
                    return value == null ? string.Empty : value.ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Serial number dell'HDD di boot (falso in VMWare)
        /// </summary>
        public static string bootDriveId
        {
            get
            {
                return hddSerial(true);
            }
        }

        /// <summary>
        /// Codice dell'hard disk
        /// </summary>
        public static int hddId
        {
            get
            {
                // Can throw when no disk information is available at all (see hddSerial).
                return hddSerial(false).GetHashCode();
            }
        }
        /// <summary>
        /// Indirizzo MAC (physical address) della scheda di rete
        /// </summary>
        public static string macAddress
        {
            get
            {
                return nicId();
            }
        }

        /// <summary>
        /// Serial number del volume indicato
        /// </summary>
        private static uint volumeSerial(char drive)
        {
            // The system drive letter plus a root suffix becomes the path passed to
            // GetVolumeInformation.
            string root = drive.ToString() + SirioStrings.SolutionCollection(7046);
            uint serial = 0;
            uint maxLength = 0;
            StringBuilder volumeName = new StringBuilder(256);
            uint flags = 0;
            StringBuilder fileSystem = new StringBuilder(256);
            try
            {
                // The API returns zero on failure. That case and any exception both map to serial
                // 0, which driveSignature reads as "no volume serial".
                if (GetVolumeInformation(root, volumeName, (uint)volumeName.Capacity, ref serial, ref maxLength, ref flags, fileSystem, (uint)fileSystem.Capacity) == 0L)
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
            return serial;
        }

        /// <summary>
        /// Firma del drive di sistema (disco e volume)
        /// </summary>
        internal static string driveSignature()
        {
            // The first character of the system directory is its drive letter.
            uint serial = volumeSerial(Environment.SystemDirectory[0]);
            string disk = bootDiskSerial();
            string signature = disk == null ? string.Empty : disk.Trim();
            // Null only when both sources failed. Otherwise, for example, an empty disk serial and
            // volume serial 1234 give "1234".
            if (string.IsNullOrEmpty(signature) && serial == 0u) return null;
            return signature + serial.ToString();
        }
    }
}
