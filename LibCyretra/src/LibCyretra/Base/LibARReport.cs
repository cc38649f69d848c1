using System;
using DataDynamics.ActiveReports;

namespace LibCyretra.Base
{
    /// <summary>
    /// Process-wide static settings; every report in the application shares one output path and
    /// version. The helpers below load a report's layout and configure its labels, fields and groups.
    /// </summary>
    public class LibARReport
    {
        private static string mOutPutPath;
        private static string mProgramVersion;

        public static string OutPutPath {
            get 
            {
                return mOutPutPath;
            }
            set 
            {
                mOutPutPath = value;
                return;
            }
        }

        public static string ProgramVersion {
            get 
            { 
                return mProgramVersion; 
            }
            set 
            {
                mProgramVersion = value;
            }
        }

        /// <summary>
        /// The emission line every report prints under its title.
        /// </summary>
        public static string PromptEmittedOnDateAtHour {
            get
            {
                return "Emitido el " + LibDate.Today().ToString("dd/MM/yyyy") + " a las " + LibDate.CurrentHourAsStr;
            }
        }

        /// <summary>
        /// False, after telling the user, when the layout file is missing or unreadable.
        /// </summary>
        public static bool LoadLayout(ActiveReport3 refRpt, string valPathOfRpxFile)
        {
            try
            {
                refRpt.LoadLayout(valPathOfRpxFile);
                return true;
            }
            catch (Exception vEx)
            {
                LibMsg.Error("No se pudo leer el formato del informe " + valPathOfRpxFile + ": " + vEx.Message, "Informes");
                return false;
            }
        }

        /// <summary>
        /// Binds the rows the report prints (a DataSet's first table, a DataTable, DataView or reader).
        /// </summary>
        public static bool ConfigDataSource(ActiveReport3 refRpt, object valDataSource)
        {
            refRpt.DataSource = valDataSource;
            return valDataSource != null;
        }

        /// <summary>
        /// The control of that name in any section of the report; a missing one is told to the programmer.
        /// </summary>
        internal static T FindControl<T>(ActiveReport3 refRpt, string valName) where T : ARControl
        {
            foreach (Section vSection in refRpt.Sections)
            {
                foreach (ARControl vControl in vSection.Controls)
                {
                    if (vControl.Name == valName && vControl is T)
                    {
                        return (T)vControl;
                    }
                }
            }
            LibMsg.Programmer("El informe no tiene el control " + valName);
            return null;
        }

        public static void ConfigLabel(ActiveReport3 refRpt, string valName, string valText)
        {
            Label vLabel = FindControl<Label>(refRpt, valName);
            if (vLabel != null)
            {
                vLabel.Text = valText;
            }
        }

        /// <summary>
        /// The field shows the column valDataField of each row, or valText when no column is given.
        /// </summary>
        public static void ConfigFieldStr(ActiveReport3 refRpt, string valName, string valText, string valDataField)
        {
            ConfigField(refRpt, valName, valText, valDataField, "");
        }

        public static void ConfigFieldDec(ActiveReport3 refRpt, string valName, string valText, string valDataField)
        {
            ConfigField(refRpt, valName, valText, valDataField, "#,##0.00");
        }

        public static void ConfigFieldInt(ActiveReport3 refRpt, string valName, string valText, string valDataField)
        {
            ConfigField(refRpt, valName, valText, valDataField, "0");
        }

        private static void ConfigField(ActiveReport3 refRpt, string valName, string valText, string valDataField, string valOutputFormat)
        {
            TextBox vField = FindControl<TextBox>(refRpt, valName);
            if (vField != null)
            {
                vField.Text = valText;
                vField.DataField = valDataField;
                vField.OutputFormat = valOutputFormat;
            }
        }

        /// <summary>
        /// The field sums valDataField over the rows, starting again with each group valGroupName.
        /// </summary>
        public static void ConfigSummaryField(ActiveReport3 refRpt, string valName, string valDataField, SummaryFunc valFunc,
            string valGroupName, SummaryRunning valRunning, SummaryType valType)
        {
            TextBox vField = FindControl<TextBox>(refRpt, valName);
            if (vField != null)
            {
                vField.DataField = valDataField;
                vField.SummaryFunc = valFunc;
                vField.SummaryGroup = valGroupName;
                vField.SummaryRunning = valRunning;
                vField.SummaryType = valType;
            }
        }

        /// <summary>
        /// A new group starts each time valDataField changes (an empty one makes a single group). Sections
        /// are never split across pages, so valKeepTogether asks nothing more.
        /// </summary>
        public static void ConfigGroupHeader(ActiveReport3 refRpt, string valName, string valDataField, GroupKeepTogether valGroupKeepTogether,
            RepeatStyle valRepeatStyle, bool valKeepTogether, NewPage valNewPage)
        {
            foreach (Section vSection in refRpt.Sections)
            {
                GroupHeader vHeader = vSection as GroupHeader;
                if (vHeader != null && vHeader.Name == valName)
                {
                    vHeader.DataField = valDataField;
                    vHeader.GroupKeepTogether = valGroupKeepTogether;
                    vHeader.RepeatStyle = valRepeatStyle;
                    vHeader.NewPage = valNewPage;
                    return;
                }
            }
            LibMsg.Programmer("El informe no tiene el grupo " + valName);
        }
    }
}
