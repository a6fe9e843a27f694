/*
 * Holds the per-product settings read by the key checker and the registry store: the F2 and F3
 * character tables, the registry key and value names, the trial length, and three multipliers that
 * shift stored dates and scale stored counts.
 */
namespace NORRIMEX
{
    public class BaseKey
    {
        public string KeyID = "";
        public int[,] nameNum = new int[2, 3];
        public int[,] nameDOM = new int[2, 3];
        /// <summary>
        /// Cell [row, i] lists the characters allowed at position i of a four-character key
        /// segment. Row is picked by Fun.key, so it must be 0 or 1.
        /// </summary>
        public string[,] F2 = new string[2, 4];
        public string[,] F3 = new string[2, 4];
        public string CODETRAIL;
        public string CODETERMATE;
        public string CODESLUG;
        public int TrialLengthInDays = 7;
        public int TrialLengthCount = 28;
        public string RegLocalMachineValueTerm;
        public string RegLocalMachineValueTrl;
        public string RegSoftwareSubKey;
        public string RegSoftwareSubKeyValueOne;
        public string RegClassRootSubKey;
        public string RegClassRootSubKeyValueTerm;
        public string RegClassRootSubKeyValueTrl;
        public int Value1 = 7;
        public int Value2 = 4;
        public int Value3 = 5;
    }
}
