/*
 * Holds one program's definition data: initials, version strings, dates, core language, country,
 * command timeout and a keyed set of characteristics. The program name and ini file name are not
 * stored; LibProduct looks them up from the current initials each time, so ProgramInitials must be
 * set before either is read. Several setters normalise their input: the language is upper-cased,
 * an empty country falls back to VE, and a timeout outside the accepted range falls back to 60.
 * The library version and date properties return fixed constants that do not depend on instance
 * state.
 */
using System;
using System.Collections.Generic;
using LibCyretra.Base;
using LibCyretra.DefGen;



namespace LibCyretra.DefGen
{
    public class LibDefProg
    {
        private string mProgramVersion;
        private string mProgramInitials;
        private string mProgramType;
        private DateTime mDateOfVersion;
        private string mHourOfVersion;
        private string mDataBaseVersion;
        private string mFileNameProgramBackgroundImage;
        private string mExtModuleName;
        private string mProgramCoreLang;
        private string mCountry;
        private int mCommandTimeout;
        private Dictionary<int, string> mCharacteristics;

        public LibDefProg()
        {
            // Starts as an empty string rather than null, while the other string fields stay null
            // until assigned.
            mExtModuleName = "";
            mCountry = "VE";
            // The dictionary exists from construction, but the Characteristics setter can later
            // replace it with another instance or with null.
            mCharacteristics = new Dictionary<int, string>();
        }

        public string ProgramName
        {
            // Recomputed on every read from the current initials, so changing ProgramInitials
            // changes the name at once.
            get { return LibProduct.GetProgramName(mProgramInitials); }
        }

        public string ProgramInitials
        {
            get { return mProgramInitials; }
            set { mProgramInitials = value; }
        }

        public string ProgramVersion
        {
            get { return mProgramVersion; }
            set { mProgramVersion = value; }
        }

        public string ProgramType
        {
            get { return mProgramType; }
            set { mProgramType = value; }
        }
        public string DataBaseVersion
        {
            get { return mDataBaseVersion; }
            set { mDataBaseVersion = value; }
        }

        public DateTime DateOfVersion
        {
            get { return mDateOfVersion; }
            set { mDateOfVersion = value; }
        }

        public string HourOfVersion
        {
            get { return mHourOfVersion; }
            set { mHourOfVersion = value; }
        }

        public string ProgramCoreLang
        {
            get { return mProgramCoreLang; }
            // Upper-cases on assignment, so a null value throws; for example "es" is stored as
            // "ES".
            set { mProgramCoreLang = value.ToUpper(); }
        }

        public string NombreFileIni()
        {
            return LibProduct.IniFileName(ProgramInitials);
        }

        public string FileNameProgramBackgroundImage
        {
            get { return mFileNameProgramBackgroundImage; }
            set { mFileNameProgramBackgroundImage = value; }
        }

        public string LibCyretraVersion
        {
            get { return "0801"; }
        }
        public string LibCyretraCIVersion
        {
            get { return "0801"; }
        }
        public DateTime LibCyretraDateOfVersion
        {
            get { return new DateTime(2008, 03, 27); }
        }
        public DateTime LibCyretraCIDateOfVersion
        {
            get { return new DateTime(2008, 03, 26); }
        }

        public string ExtModuleName
        {
            get { return mExtModuleName; }
            set { mExtModuleName = value; }
        }

        /// <summary>
        /// Throws if the initials are null or shorter than three characters. For example, "TORVATRO"
        /// gives "GSP".
        /// </summary>
        public string ProgramInitialsStr3
        {
            get { return this.mProgramInitials.Substring(0,3); }
        }

        public string Country
        {
            get { return mCountry; }
            set
            {
                // Length is read before any check, so null throws; an empty string resets the
                // country to VE.
                if (value.Length > 0)
                    mCountry = value;
                else
                    mCountry = "VE";
            }
        }

        public int CMTO
        {
            get
            {
                // The field is zero until the setter runs, so an untouched instance reports 60.
                if (mCommandTimeout > 0)
                    return mCommandTimeout;
                else
                    return 60;
            }
            set
            {
                // Both bounds are exclusive: 31 through 239 are kept, while 30 or 240 store 60.
                if (value > 30 && value < 240)
                    mCommandTimeout = value;
                else
                    mCommandTimeout = 60;
            }
        }

        public Dictionary<int,string> Characteristics
        {
            get { return mCharacteristics; }
            // Stores the caller's reference, so later changes to that dictionary show through this
            // property.
            set { mCharacteristics = value; }
        }
    }
}
