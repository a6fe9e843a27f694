/*
 * Decides the licence state of the installed product from the values stored in KeysContainer,
 * using the codes and trial length of the key profile that Fun holds. CheckIn loads the stored
 * values and tests them in order: the purchased key, then the termination code, then the trial
 * code. On a blank store it starts a trial, and it ends and saves an expired trial before
 * returning the state. NewInstall stores an accepted purchase key, and GetDayCount reports the
 * days left. SetKey must give Fun and KeysContainer the same profile so that the codes compared
 * and the codes saved agree.
 */
using System;
using System.Windows.Forms;

namespace NORRIMEX
{
    public class UserForo
    {
        private Fun fun = new Fun();
        public float setup = 0;
        /// <summary>
        /// CheckIn returns its state and does not store it here, so callers must assign this field
        /// themselves.
        /// </summary>
        public CSTUIF InstalledState = CSTUIF.Invalid;
        public KeysContainer MyKeyContainer = new KeysContainer();
        public string TheNameOfThisSoftware = "";

        public UserForo(float x)
        {
            // The constructor works as a gate: only x = 303030 gives a ratio of exactly 101010 and
            // succeeds, and any other value throws, so no instance is created.
            float Ratio = x / 3;
            if (Ratio != 101010.0) { throw new Exception("Access UserForo Failed"); }
        }
        /// <summary>
        /// CheckIn returns Incomplete when the stored values are neither a valid purchase, the
        /// termination code, the trial code nor all blank, for example a trial code that does not
        /// match the loaded profile.
        /// </summary>
        public enum CSTUIF : int
        {
            TrialPeriod = 0,
            Terminated = 1,
            Purchased = 2,
            Invalid = 3,
            Incomplete = 4
        }
        public enum ExtractType : int
        {
            key = 0,
            month = 1,
            day = 2,
            year = 3,
            count = 4,
            minutes = 5
        }
        public enum InstallType : int
        {
            Trial = 0,
            Termination = 1,
            Purchased = 2,
            TrialUpdate = 3
        }
        public enum DisplayDataType : int
        {
            StartDate = 0,
            Count = 1,
            Key = 2
        }
        public enum RegKeyType : int
        {
            ProgramSubKey = 0,
            LocalMachine = 1
        }
        /// <summary>
        /// The order matters: a valid purchased key wins even if a termination or trial code is
        /// also stored, and termination is checked before trial so that an ended trial cannot
        /// resume.
        /// </summary>
        public CSTUIF CheckIn()
        {
            MyKeyContainer.KeysAndDataLoadAll();
            CSTUIF TempCSTUIF = CSTUIF.Incomplete;
            string TempKeyPurchased = MyKeyContainer.KeyPurchased;
            string TempKeyTerminate = MyKeyContainer.KeyTerminate;
            if (fun.UnForoNow(TempKeyPurchased))
            {
                TempCSTUIF = CSTUIF.Purchased;
                return TempCSTUIF;
            }
            else
            {
                if (TempKeyTerminate == fun.Key.CODETERMATE.ToLower())
                {
                    TempCSTUIF = CSTUIF.Terminated;
                }
                else if (MyKeyContainer.KeyTrail == fun.Key.CODETRAIL.ToLower())
                {
                    // Inside the trial window, the current count is saved back and the trial goes
                    // on; otherwise the termination code is written, so the next call returns
                    // Terminated at the earlier branch.
                    if (ValidCounts(MyKeyContainer.StartDate, MyKeyContainer.Count))
                    {
                        MyKeyContainer.KeysAndDataSaveTrailUpdateSingleCount(MyKeyContainer.Count);
                        TempCSTUIF = CSTUIF.TrialPeriod;
                    }
                    else
                    {
                        TerminateTrial();
                        TempCSTUIF = CSTUIF.Terminated;
                    }
                }
                else if (TempKeyPurchased == "" && TempKeyTerminate == "" && MyKeyContainer.KeyTrail == "")
                {
                    // Only a completely blank store starts a trial, so a partly filled store never
                    // gets a fresh one.
                    StartNewTrial();
                    TempCSTUIF = CSTUIF.TrialPeriod;
                }
            }
            return TempCSTUIF;
        }

        public bool ValidCounts(DateTime StartDate, int Count)
        {
            bool TempBoolean = true;
            // The start is cut to midnight, so elapsed days run from the start of the start day.
            // With a 7-day length, a start 6 days ago gives Days = 6 and stays valid, while 7 days
            // fails. Abs makes a start that many days in the future fail too.
            DateTime TempStartDate = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day);
            TempStartDate = TempStartDate.Date;
            DateTime TempDateNow = DateTime.Now;
            TimeSpan TempTimeSpan = TempDateNow.Subtract(TempStartDate);
            if (Math.Abs(TempTimeSpan.Days) >= fun.Key.TrialLengthInDays) { TempBoolean = false; }
            return TempBoolean;
        }
        public int GetDayCount()
        {
            DateTime TempStartDate = new DateTime(MyKeyContainer.StartDate.Year, MyKeyContainer.StartDate.Month, MyKeyContainer.StartDate.Day);
            TempStartDate = TempStartDate.Date;
            DateTime TempDateNow = DateTime.Now;
            TimeSpan TempTimeSpan = TempDateNow.Subtract(TempStartDate);
            // The days left are the length minus the whole days elapsed, capped at the length;
            // with 7 days and 2 elapsed this returns 5.
            int TempInt = Math.Abs(fun.Key.TrialLengthInDays -Convert.ToInt32(Math.Abs(TempTimeSpan.Days)));
            if (TempInt > fun.Key.TrialLengthInDays) { TempInt = fun.Key.TrialLengthInDays; }
            return TempInt;
        }
        public bool NewInstall(string NewKey)
        {
            // Loading first means the container holds the current stored values when the full save
            // below runs; a rejected key returns false and saves nothing.
            MyKeyContainer.KeysAndDataLoadAll();
            if (fun.UnForoNow(NewKey))
            {
                this.MyKeyContainer.KeyPurchased = NewKey.ToLower();
                this.MyKeyContainer.KeysAndDataSaveAll(KeysContainer.InstallType.Purchased);
                return true;
            }
            else return false;
        }

        public void StartNewTrial()
        {
            MyKeyContainer.KeysAndDataLoadAll();
            int TempApr = fun.Key.TrialLengthCount;
            int TempMay = fun.Key.Value3;
            // A terminated install never gets a new trial; this returns before anything is saved.
            if (this.MyKeyContainer.KeyTerminate == fun.Key.CODETERMATE.ToLower()) { return; }
            // When StartYear is not 1950, only the trial code is rewritten and the stored
            // StartDate and Count are kept, so a restart does not reset the window; otherwise a
            // new start date and count are built from the profile values.
            if (MyKeyContainer.StartYear != 1950)
            {
                MyKeyContainer.KeyTrail = fun.Key.CODETRAIL;
            }
            else
            {
                 MyKeyContainer.KeyTrail = fun.Key.CODETRAIL;
                 MyKeyContainer.StartDate = System.DateTime.Now.AddDays(fun.Key.Value3 * fun.Key.Value1).AddYears(fun.Key.Value2);
                 MyKeyContainer.Count = fun.Key.TrialLengthCount * fun.Key.Value3;
            }
            this.MyKeyContainer.KeysAndDataSaveAll(KeysContainer.InstallType.Trial);
            return;
        }

        public void TerminateTrial()
        {
            // This does not load first, so it relies on the container already holding the current
            // values, as it does when CheckIn calls it.
            this.MyKeyContainer.KeyTerminate = fun.Key.CODETERMATE;
            this.MyKeyContainer.KeysAndDataSaveAll(KeysContainer.InstallType.Termination);
            return;
        }
        public void SetKey(BaseKey KeyToLoad)
        {
            // Both must point to the same profile: Fun supplies the codes that CheckIn compares
            // against, and the container supplies the codes it saves.
            this.fun.Key = KeyToLoad;
            this.MyKeyContainer.Key = KeyToLoad;
        }
    }
}
