// Stand-in for the DataDynamics ActiveReports 3 engine (not served), written from the project's callers:
// the enums and enum values that Der and LibCyretra's report helpers name. Not the maker's code.
namespace DataDynamics.ActiveReports {
   public enum GroupKeepTogether { None, FirstDetail }
   public enum RepeatStyle { None, OnPage }
   public enum NewPage { None, After }
   public enum SummaryFunc { Sum }
   public enum SummaryRunning { None, Group }
   public enum SummaryType { None, SubTotal }
   /// <summary>The kinds of section a layout (.rpx) holds, in the order they print on a page.</summary>
   public enum SectionType { PageHeader, GroupHeader, Detail, GroupFooter, PageFooter }
}

namespace DataDynamics.ActiveReports.Document {
   public enum PageOrientation { Portrait, Landscape }
}
