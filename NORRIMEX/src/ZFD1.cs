/*
 * Defines the ZFD1 key profile. Its constructor fills the fields inherited from BaseKey: the
 * trial, termination and slug codes, the strings for the Reg fields, the profile identifier, and
 * two rows of the nameNum, nameDOM, F2 and F3 tables.
 */
using Microsoft.Win32;

namespace NORRIMEX
{
    public class ZFD1 : BaseKey
    {
        /// <summary>
        /// Sets a trial length of 7 days for this profile.
        /// </summary>
        public int TrialLengthInDays = 7;
        public ZFD1()
        {
            CODETRAIL = "QKTRL5WRYLVL842K9P2L05FE";
            CODETERMATE = "ZKTRL5WRYLVL842K9P2L09EF";
            CODESLUG = "SLTRL5WRYLVL842K9P2L9DFA";
            RegLocalMachineValueTerm = "LIT";
            RegLocalMachineValueTrl = "MRY";
            RegSoftwareSubKey = "Clips";
            RegSoftwareSubKeyValueOne = "FP";
            RegClassRootSubKey = "Licenses";
            RegClassRootSubKeyValueTerm = "FE8245DAD-8876-99D2-EF23-783992878908";
            RegClassRootSubKeyValueTrl = "FFBCFC887-2330-711A-A67A-891209389087";
            KeyID = "ZFD1";
            // i selects the table row; rows 0 and 1 are filled in turn with three numbers for each
            // numeric table and four strings for each string table.
            int i = 0;
            nameNum[i, 0] = 7;
            nameNum[i, 1] = 3;
            nameNum[i, 2] = 21;
            nameDOM[i, 0] = 22;
            nameDOM[i, 1] = 16;
            nameDOM[i, 2] = 31;
            F2[i, 0] = "ulpqwr7up";
            F2[i, 1] = "qr54ay89m";
            F2[i, 2] = "plhqgt61";
            F2[i, 3] = "yhumvzx923";
            F3[i, 0] = "d8gzl96";
            F3[i, 1] = "bqrm91k";
            F3[i, 2] = "wtg8nv2x3";
            F3[i, 3] = "645k40";
            // Row 1 reuses the F2 and F3 strings of row 0 in a different order, so a change to one
            // string must be made in both rows.
            i = 1;
            nameNum[i, 0] = 3;
            nameNum[i, 1] = 8;
            nameNum[i, 2] = 30;
            nameDOM[i, 0] = 25;
            nameDOM[i, 1] = 14;
            nameDOM[i, 2] = 35;
            F2[i, 0] = "ulpqwr7up";
            F2[i, 1] = "qr54ay89m";
            F2[i, 2] = "yhumvzx923";
            F2[i, 3] = "plhqgt61";
            F3[i, 0] = "d8gzl96";
            F3[i, 1] = "645k40";
            F3[i, 2] = "wtg8nv2x3";
            F3[i, 3] = "bqrm91k";
        }
    }
}
