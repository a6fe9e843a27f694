/*
 * Loads and saves license state as short tagged strings in the Windows registry. CreateDataString
 * builds records like <K>key</K><J>month</J><D>day</D><Y>year</Y><C>count</C>. ExtractIt and
 * UpdateDataString read or replace one tagged field. SaveNow and GetNow route each InstallType to
 * a store: the purchased record goes under HKEY_LOCAL_MACHINE\Software, and the trial and
 * termination records go under HKEY_CLASSES_ROOT. Key must be set before any load or save, because
 * it supplies every registry name and the multipliers. Trial dates are stored pushed forward and
 * counts multiplied by Value3, and KeysAndDataLoadAll reverses both.
 */
using System;
using Microsoft.Win32;

namespace NORRIMEX
{
    public class KeysContainer
    {
        #region Structs and Enums
        public enum CSTUIF
        {TrialPeriod, Terminated, Purchased, Invalid, Incomplete}
        public enum RegKeyType
        {ProgramSubKey, LocalMachine}
        public enum ExtractType
        {key, month, day, year, count, minutes}
        public enum InstallType
        {Trial, Termination, Purchased, TrialUpdate}
        public enum SaveOrGet
        { Save, Get}
        public enum DisplayDataType
        { StartDate, Count, Key }
        #endregion
        /// <summary>
        /// StartDate holds the unshifted trial start, while StartMonth, StartDay and StartYear keep
        /// the shifted values exactly as stored.
        /// </summary>
        public DateTime StartDate;
        public int StartMonth;
        public int StartDay;
        public int StartYear;
        public string KeyPurchased = "";
        public string KeyTrail = "";
        public string KeyTerminate = "";
        /// <summary>
        /// Unscaled trial count. It holds -100 whenever no count could be read.
        /// </summary>
        public int Count = DEFAULT_COUNT;
        public BaseKey Key = null;
        public const int DEFAULT_COUNT = -100;
       public const int DEFAULT_STARTMONTH = 10;
       public const int DEFAULT_STARTDAY = 1;
       /// <summary>
       /// The default date, 1 October 1950, is written into records that do not match the saved
       /// InstallType, and it is restored whenever a stored date cannot be parsed.
       /// </summary>
       public const int DEFAULT_STARTYEAR = 1950;
        #region UF Data
        /// <summary>
        /// Resets every loaded field to its default; Key is left untouched.
        /// </summary>
        public void SetToDefaulAllData()
        {
            KeyPurchased = "";
            KeyTrail = "";
            KeyTerminate = "";
            Count = DEFAULT_COUNT;
            StartMonth = DEFAULT_STARTMONTH;
            StartDay = DEFAULT_STARTDAY;
            StartYear = DEFAULT_STARTYEAR;
            StartDate = new DateTime(DEFAULT_STARTYEAR, DEFAULT_STARTMONTH, DEFAULT_STARTDAY).Date;
        }
        /// <summary>
        /// Each record is read in its own try block, so one missing or malformed record does not
        /// disturb the others. Every failure falls back to the defaults. The trial record is
        /// fetched once and reused for both the date and the count.
        /// </summary>
        public void KeysAndDataLoadAll()
        {
            SetToDefaulAllData();
            try
            {
                // If the registry read fails, RegSoftwareSaveOrGet returns the text "null". That
                // text has no <K> tag, so ExtractIt yields "" and KeyPurchased ends up empty.
                KeyPurchased = ExtractIt(GetNow(InstallType.Purchased), ExtractType.key).ToLower();
            }
            catch
            {
                KeyPurchased = "";
            }
            try
            {
                KeyTrail = ExtractIt(GetNow(InstallType.Trial), ExtractType.key).ToLower();
            }
            catch
            {
                KeyTrail = "";
            }
            string strKeyAndData = GetNow(InstallType.Trial);
            try
            {
                // ExtractIt returns "" for a missing tag, and Convert.ToInt32("") throws
                // FormatException. That sends an absent or partial trial record to the catch
                // below.
                StartMonth = Convert.ToInt32(ExtractIt(strKeyAndData, ExtractType.month));
                StartDay = Convert.ToInt32(ExtractIt(strKeyAndData, ExtractType.day));
                StartYear = Convert.ToInt32(ExtractIt(strKeyAndData, ExtractType.year));
                DateTime dateSD = new DateTime(StartYear, StartMonth, StartDay).Date;
                // With the default Value3 = 5, Value1 = 7 and Value2 = 4, this takes off 35 days
                // and then 4 years. It reverses the shift KeysAndDataSaveAll applied when it wrote
                // the trial date.
                StartDate = dateSD.Date.AddDays(-(Key.Value3 * Key.Value1));
                StartDate = StartDate.AddYears(-Key.Value2).Date;

            }
            catch
            {
                StartMonth = DEFAULT_STARTMONTH;
                StartDay = DEFAULT_STARTDAY;
                StartYear = DEFAULT_STARTYEAR;
                StartDate = new DateTime(DEFAULT_STARTYEAR, DEFAULT_STARTMONTH, DEFAULT_STARTDAY).Date;
            }
            try
            {
                // Integer division reverses the Value3 scaling. For example, a stored 140 becomes
                // 28, the default TrialLengthCount.
                Count = Convert.ToInt32(ExtractIt(strKeyAndData, ExtractType.count)) / Key.Value3;
            }
            catch
            {
                Count = DEFAULT_COUNT;
            }
            try
            {
                KeyTerminate = ExtractIt(GetNow(InstallType.Termination), ExtractType.key).ToLower();
            }
            catch
            {
                KeyTerminate = "";
            }
        }
        #endregion
        /// <summary>
        /// Rereads the trial record and moves its stored (still shifted) date by DaysIncrement. It
        /// then rewrites the record with the same key and raw stored count. There is no try block
        /// here, so a missing or malformed trial record throws to the caller.
        /// </summary>
        public void KeysAndDataSaveDateUpdate(DateTime StoredDate, int DaysIncrement)
        {
            string DataString = "";
            string strKeyAndData = GetNow(InstallType.Trial);
            int M = Convert.ToInt32(ExtractIt(strKeyAndData, ExtractType.month));
            int D = Convert.ToInt32(ExtractIt(strKeyAndData, ExtractType.day));
            int Y = Convert.ToInt32(ExtractIt(strKeyAndData, ExtractType.year));
            int C = Convert.ToInt32(ExtractIt(strKeyAndData, ExtractType.count));
            string K = ExtractIt(strKeyAndData, ExtractType.key);
            DateTime dt = new DateTime(Y, M, D).Date;
            DateTime myDateTime = dt.AddDays(DaysIncrement);
            DataString = CreateDataString(K, myDateTime.Month, myDateTime.Day, myDateTime.Year, C);
            // TrialUpdate writes to the same registry value as Trial.
            SaveNow(DataString, InstallType.TrialUpdate);

        }
        /// <summary>
        /// Takes the unscaled count, subtracts one and rescales it. For example, 28 becomes 27,
        /// which is stored as 135. If the trial record has no &lt;C&gt; tag, UpdateDataString
        /// returns "" and that empty string is what gets saved.
        /// </summary>
        public void KeysAndDataSaveTrailUpdateSingleCount(int CurrentCount)
        {
            string DataString = "";
            string strKeyAndData = GetNow(InstallType.Trial);
            int C = CurrentCount;
            C--;
            C = Key.Value3 * C;
            DataString = UpdateDataString(strKeyAndData, C.ToString(), ExtractType.count);
            SaveNow(DataString, InstallType.TrialUpdate);
        }
        /// <summary>
        /// Same as the single-step version, but adds incr before rescaling; a negative incr lowers
        /// the count.
        /// </summary>
        public void KeysAndDataSaveTrailUpdateCount(int CurrentCount, int incr)
        {
            string DataString = "";
            string strKeyAndData = GetNow(InstallType.Trial);
            int C = CurrentCount;
            C = C + incr;
            C = Key.Value3 * C;
            DataString = UpdateDataString(strKeyAndData, C.ToString(), ExtractType.count);
            SaveNow(DataString, InstallType.TrialUpdate);
        }
        #region Save Key And Data

        /// <summary>
        /// Writes all three records in one call. Only the record matching InsType gets real data;
        /// the other two get Key.CODESLUG with the default date and count. So saving a Trial or
        /// Termination install also overwrites the purchased record with the placeholder.
        /// </summary>
        public void KeysAndDataSaveAll(InstallType InsType)
        {
            int C;
            string strRegSoftwareKey = "";
            string strRegLocalMachineKey = "";
            string strRegLocalMachineKeyT = "";

            if (InsType == InstallType.Purchased)
            {
                // The purchased record stores today's date unshifted and the default count.
                DateTime dt = System.DateTime.Now;
                strRegSoftwareKey = CreateDataString(KeyPurchased, dt.Month, dt.Day, dt.Year, DEFAULT_COUNT);
            }
            else
            {
                strRegSoftwareKey = CreateDataString(Key.CODESLUG, DEFAULT_STARTMONTH, DEFAULT_STARTDAY, DEFAULT_STARTYEAR, DEFAULT_COUNT);
            }
            if (InsType == InstallType.Trial)
            {
                DateTime dt = System.DateTime.Now;
                // With the defaults, a trial date is today plus 35 days plus 4 years, and its
                // count is 28 × 5 = 140. KeysAndDataLoadAll divides and subtracts these back out.
                dt = dt.Date.AddDays(Key.Value3 * Key.Value1);
                dt = dt.AddYears(Key.Value2);
                C = Key.TrialLengthCount *  Key.Value3;
                strRegLocalMachineKey = CreateDataString(KeyTrail, dt.Month, dt.Day, dt.Year, C);
            }
            else
            {
                strRegLocalMachineKey = CreateDataString(Key.CODESLUG, DEFAULT_STARTMONTH, DEFAULT_STARTDAY, DEFAULT_STARTYEAR, DEFAULT_COUNT);
            }
            if (InsType == InstallType.Termination)
            {
                strRegLocalMachineKeyT = CreateDataString(KeyTerminate, DEFAULT_STARTMONTH, DEFAULT_STARTDAY, DEFAULT_STARTYEAR, DEFAULT_COUNT);
            }
            else
            {
                strRegLocalMachineKeyT = CreateDataString(Key.CODESLUG, DEFAULT_STARTMONTH, DEFAULT_STARTDAY, DEFAULT_STARTYEAR, DEFAULT_COUNT);
            }
            SaveNow(strRegLocalMachineKeyT, InstallType.Termination);
            SaveNow(strRegLocalMachineKey, InstallType.Trial);
            SaveNow(strRegSoftwareKey, InstallType.Purchased);
        }
        /// <summary>
        /// Finds the first start tag and the first end tag of the chosen field and takes the span
        /// that includes both. Every occurrence of that span is then replaced with the new value
        /// wrapped in the same tags. It returns "" if either tag is missing. The minutes case looks
        /// for &lt;M&gt;, which CreateDataString never writes, so it always returns "" on such
        /// records.
        /// </summary>
        public string UpdateDataString(string DataString, string Value, ExtractType EType)
        {
            int pos1 = -1;
            int pos2 = -1;
            string StartTag = "";
            string EndTag = "";
            string matchString = "";
            string retData="";
            switch (EType)
            {
                case ExtractType.key:
                    StartTag = "<K>";
                    EndTag = "</K>";
                    pos1 = DataString.IndexOf("<K>");
                    pos2 = DataString.IndexOf("</K>");
                    break;
                case ExtractType.month:
                    StartTag = "<J>";
                    EndTag = "</J>";
                    pos1 = DataString.IndexOf("<J>");
                    pos2 = DataString.IndexOf("</J>");
                    break;
                case ExtractType.day:
                    StartTag = "<D>";
                    EndTag = "</D>";
                    pos1 = DataString.IndexOf("<D>");
                    pos2 = DataString.IndexOf("</D>");
                    break;
                case ExtractType.year:
                    StartTag = "<Y>";
                    EndTag = "</Y>";
                    pos1 = DataString.IndexOf("<Y>");
                    pos2 = DataString.IndexOf("</Y>");
                    break;
                case ExtractType.minutes:
                    StartTag = "<M>";
                    EndTag = "</M>";
                    pos1 = DataString.IndexOf("<M>");
                    pos2 = DataString.IndexOf("</M>");
                    break;
                case ExtractType.count:
                    StartTag = "<C>";
                    EndTag = "</C>";
                    pos1 = DataString.IndexOf("<C>");
                    pos2 = DataString.IndexOf("</C>");
                    break;
                default:
                    break;
            }
            if (pos1 > -1 && pos2 > -1)
            {
                // Every end tag is four characters, so this moves pos2 past the end tag. For
                // example, "<C>140</C>" becomes "<C>135</C>" when Value is "135".
                pos2 = pos2 + 4;
                matchString = DataString.Substring(pos1, pos2 - pos1);
                retData = DataString.Replace(matchString, StartTag + Value + EndTag);
                return retData;
            }
            return "";
        }
        /// <summary>
        /// Fields are concatenated without escaping, so a key that itself contains a tag string
        /// would confuse ExtractIt.
        /// </summary>
        public string CreateDataString(string Key, int Month, int Day, int Year, int Count)
        {
            string MyKeyAndData = "";
            MyKeyAndData = "<K>" + Key + "</K><J>" + Month.ToString() + "</J><D>" + Day.ToString() + "</D><Y>" + Year.ToString() + "</Y><C>" + Count.ToString() + "</C>";
            return MyKeyAndData;
        }
        /// <summary>
        /// Purchased goes to HKEY_LOCAL_MACHINE; Trial, Termination and TrialUpdate go to
        /// HKEY_CLASSES_ROOT. No other value exists in InstallType.
        /// </summary>
        public void SaveNow(string DataString, InstallType InsType)
        {
            if (InsType == InstallType.Purchased)
            {
                RegSoftwareSaveOrGet(DataString, InsType, SaveOrGet.Save);
                return;
            }
            if (InsType == InstallType.Trial)
            {
                RegLocalMachineSaveOrGet(DataString, InsType, SaveOrGet.Save);
                return;
            }
            if (InsType == InstallType.Termination)
            {
                RegLocalMachineSaveOrGet(DataString, InsType, SaveOrGet.Save);
                return;
            }
            if (InsType == InstallType.TrialUpdate)
            {
                RegLocalMachineSaveOrGet(DataString, InsType, SaveOrGet.Save);
                return;
            }
        }
        /// <summary>
        /// TrialUpdate is save-only and falls to default, returning "".
        /// </summary>
        public string GetNow(InstallType InsType)
        {
            string retValue = "";
            switch (InsType)
            {
                case InstallType.Purchased:
                    retValue = RegSoftwareSaveOrGet("", InsType, SaveOrGet.Get);
                    break;
                case InstallType.Trial:
                    retValue = RegLocalMachineSaveOrGet("", InsType, SaveOrGet.Get);
                    break;
                case InstallType.Termination:
                    retValue = RegLocalMachineSaveOrGet("", InsType, SaveOrGet.Get);
                    break;
                default:                    
                    break;
            }
            return retValue;
        }
        #region Registry & keys
        /// <summary>
        /// Writes or reads HKEY_CLASSES_ROOT\RegClassRootSubKey\rtKey, using rtKey again as the
        /// value name. Purchased maps to no name, so it skips the registry and returns "". Save
        /// swallows every exception. Get returns "" when any subkey or value is absent, since a
        /// null OpenSubKey result throws on the next member access.
        /// </summary>
        public string RegLocalMachineSaveOrGet(string Value, InstallType InsType, SaveOrGet SaveORGet)
        {
            string retValue = "";
            string rtKey = "";
            switch (InsType)
            {
                case InstallType.Termination:
                    rtKey = Key.RegClassRootSubKeyValueTerm;
                    break;
                case InstallType.Trial:
                    rtKey = Key.RegClassRootSubKeyValueTrl;
                    break;
                case InstallType.TrialUpdate:
                    rtKey = Key.RegClassRootSubKeyValueTrl;
                    break;
                default:
                    break;
            }
            RegistryKey rk1 = Registry.ClassesRoot;
            if (rk1 != null && rtKey != "")
            {
                if (SaveORGet == SaveOrGet.Save)
                {
                    try
                    {
                        // CreateSubKey opens the key if it exists and creates it otherwise. If
                        // writing under HKEY_CLASSES_ROOT is refused, the exception is swallowed
                        // and nothing is stored.
                        RegistryKey sk1 = rk1.CreateSubKey(Key.RegClassRootSubKey + "\\" + rtKey);
                        sk1.SetValue(rtKey, EncodeIt(Value, InsType).ToString());
                    }
                    catch { };
                    return "";
                }
                else
                {
                    try
                    {
                        RegistryKey sk1 = rk1.OpenSubKey(Key.RegClassRootSubKey);
                        RegistryKey sk3 = sk1.OpenSubKey(rtKey, false);
                        retValue = sk3.GetValue(rtKey).ToString();
                    }
                    catch 
                    {
                        return "";
                    }
                    return retValue;
                }
            }
            return "";
        }
        /// <summary>
        /// Uses HKEY_LOCAL_MACHINE\Software\RegSoftwareSubKey with value name
        /// RegSoftwareSubKeyValueOne. On a failed read it returns the four-letter text "null"
        /// instead of "", which callers then pass to ExtractIt.
        /// </summary>
        public string RegSoftwareSaveOrGet(string Value, InstallType InsType, SaveOrGet SaveORGet)
        {
            if (SaveORGet == SaveOrGet.Save)
            {
                try
                {
                    RegistryKey rk1 = Registry.LocalMachine;
                    RegistryKey sk1 = rk1.CreateSubKey("Software\\" + Key.RegSoftwareSubKey.ToString());
                    sk1.SetValue(Key.RegSoftwareSubKeyValueOne, EncodeIt(Value, InsType).ToString());
                }
                catch { };
            }
            else
            {
                try
                {
                    RegistryKey rk1 = Registry.LocalMachine;
                    RegistryKey sk1 = rk1.OpenSubKey("Software");
                    RegistryKey sk2 = sk1.OpenSubKey(Key.RegSoftwareSubKey.ToString());
                    return DecodeIt(sk2.GetValue(Key.RegSoftwareSubKeyValueOne).ToString(), InsType);
                }
                catch { return "null" ; };
                
            }
            return "";
        }
        private string INISaveOrGet(string Key, string SubKey, string Value, InstallType InsType, SaveOrGet SaveORGet)
        {
            return "";
        }
        #endregion
        #region Other Helpers
        /// <summary>
        /// Returns the text between the first start tag and the first end tag of the chosen field.
        /// It returns "" if either tag is missing. Start tags are three characters, hence the +3.
        /// For example, "&lt;K&gt;abc&lt;/K&gt;" gives pos1 = 3 and pos2 = 6, so Substring(3, 3)
        /// returns "abc". An end tag placed before its start tag gives a negative length and
        /// throws.
        /// </summary>
        public string ExtractIt(string ExtractFromMe, ExtractType EType)
        {
            int pos1 = -1;
            int pos2 = -1;
            switch (EType)
            {
                case ExtractType.key:
                    pos1 = ExtractFromMe.IndexOf("<K>");
                    pos2 = ExtractFromMe.IndexOf("</K>");
                    break;
                case ExtractType.month:
                    pos1 = ExtractFromMe.IndexOf("<J>");
                    pos2 = ExtractFromMe.IndexOf("</J>");
                    break;
                case ExtractType.day:
                    pos1 = ExtractFromMe.IndexOf("<D>");
                    pos2 = ExtractFromMe.IndexOf("</D>");
                    break;
                case ExtractType.year:
                    pos1 = ExtractFromMe.IndexOf("<Y>");
                    pos2 = ExtractFromMe.IndexOf("</Y>");
                    break;
                case ExtractType.minutes:
                    pos1 = ExtractFromMe.IndexOf("<M>");
                    pos2 = ExtractFromMe.IndexOf("</M>");
                    break;
                case ExtractType.count:
                    pos1 = ExtractFromMe.IndexOf("<C>");
                    pos2 = ExtractFromMe.IndexOf("</C>");
                    break;
                default:
                    break;
            }
            if (pos1 > -1 && pos2 > -1)
            {
                pos1 = pos1 + 3;
                return ExtractFromMe.Substring(pos1, pos2 - pos1);
            }
            return "";
        }
        private string EncodeIt(string EncodeMe, InstallType IT)
        {
            return EncodeMe;
        }
        private string DecodeIt(string DecodeMe, InstallType IT)
        {
            return DecodeMe;
        }
        #endregion
        #endregion

    }
}
