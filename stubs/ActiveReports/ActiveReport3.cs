// Stand-in for the DataDynamics ActiveReports 3 engine (not served), written from the project's callers
// (Der's report classes and LibCyretra's report helpers); not the maker's code. A report loads a plain
// layout (.rpx, see LoadLayout), binds a data source and Run() lays the sections out into pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports {
   /// <summary>A label or field of a section. Positions are in hundredths of an inch, from the section's corner.</summary>
   public class ARControl {
      public string Name = "";
      public int Left, Top, Width, Height;
      public string Text = "";
      public bool Visible = true;
      public HorizontalAlignment Alignment = HorizontalAlignment.Left;
   }

   public class Label : ARControl { }

   /// <summary>A field: shows its DataField's value in the current row (formatted by OutputFormat), else its Text.
   /// With a SummaryType it shows the sum of DataField over the rows since the group SummaryGroup began.</summary>
   public class TextBox : ARControl {
      public string DataField = "";
      public string OutputFormat = "";
      /// <summary>
      /// Only summing is done here: Run adds each row's value whatever SummaryFunc holds, unlike
      /// ActiveReports, which also offers other functions such as count and average.
      /// </summary>
      public SummaryFunc SummaryFunc = SummaryFunc.Sum;
      public string SummaryGroup = "";
      public SummaryRunning SummaryRunning = SummaryRunning.None;
      public SummaryType SummaryType = SummaryType.None;
   }

   public class Section {
      public string Name = "";
      public SectionType Type;
      public int Height;
      public bool Visible = true;
      public List<ARControl> Controls = new List<ARControl>();
   }

   /// <summary>Starts a group each time the value of DataField changes (an empty DataField makes one group of all rows).</summary>
   public class GroupHeader : Section {
      public string DataField = "";
      public GroupKeepTogether GroupKeepTogether = GroupKeepTogether.None;
      public RepeatStyle RepeatStyle = RepeatStyle.None;
      public NewPage NewPage = NewPage.None;
   }

   public class PageSettings {
      public PageOrientation Orientation = PageOrientation.Portrait;
      public Margins Margins = new Margins(50, 50, 50, 50);
   }

   public class ActiveReport3 {
      public List<Section> Sections = new List<Section>();
      public object DataSource;
      public PageSettings PageSettings = new PageSettings();
      public ReportDocument Document = new ReportDocument(850, 1100);
      /// <summary>The page being laid out; PageStart is raised as each page begins.</summary>
      public int PageNumber;
      public event EventHandler PageStart;
      /// <summary>Raised by Run when the data source has no rows; a handler may Cancel the report.</summary>
      public event EventHandler NoData;

      private bool mCancel;
      private Page mPage;
      private int mY, mOpen;
      private object mRow;
      private List<GroupHeader> mHeaders;
      private Section[] mFooters;
      private Dictionary<TextBox, decimal> mSums;

      /// <summary>Reads a layout: &lt;Report&gt; holding &lt;Section Type=".." Name=".." Height=".." [DataField=".."]&gt;
      /// elements, each holding &lt;Label/&gt; and &lt;TextBox/&gt; elements with Name, Left, Top, Width, Height and
      /// optional Text, DataField, OutputFormat and Alignment (Left, Right, Center). Group footers follow the
      /// detail innermost first, as they print.</summary>
      public void LoadLayout(string fileName) {
         XmlDocument xml = new XmlDocument();
         xml.Load(fileName);
         Sections.Clear();
         foreach (XmlElement s in xml.DocumentElement.SelectNodes("Section")) {
            SectionType type = (SectionType)Enum.Parse(typeof(SectionType), s.GetAttribute("Type"));
            Section section = type == SectionType.GroupHeader ? new GroupHeader { DataField = s.GetAttribute("DataField") } : new Section();
            section.Type = type;
            section.Name = s.GetAttribute("Name");
            section.Height = ToInt(s, "Height");
            foreach (XmlElement c in s.SelectNodes("Label|TextBox")) {
               ARControl control = c.Name == "Label" ? new Label() : (ARControl)new TextBox { DataField = c.GetAttribute("DataField"), OutputFormat = c.GetAttribute("OutputFormat") };
               control.Name = c.GetAttribute("Name");
               control.Text = c.GetAttribute("Text");
               control.Left = ToInt(c, "Left");
               control.Top = ToInt(c, "Top");
               control.Width = ToInt(c, "Width");
               control.Height = ToInt(c, "Height");
               if (c.HasAttribute("Alignment")) {
                  control.Alignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), c.GetAttribute("Alignment"));
               }
               section.Controls.Add(control);
            }
            Sections.Add(section);
         }
      }

      private static int ToInt(XmlElement e, string name) {
         return e.HasAttribute(name) ? int.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture) : 0;
      }

      public void Cancel() {
         mCancel = true;
      }

      /// <summary>Lays the sections out over the rows of DataSource (DataSet, DataTable, DataView, IDataReader or any list).</summary>
      public void Run() {
         bool landscape = PageSettings.Orientation == PageOrientation.Landscape;
         Document = new ReportDocument(landscape ? 1100 : 850, landscape ? 850 : 1100);
         mCancel = false;
         mPage = null;
         mRow = null;
         mOpen = 0;
         PageNumber = 0;
         List<object> rows = ReadRows(DataSource);
         if (rows.Count == 0 && NoData != null) {
            NoData(this, EventArgs.Empty);
         }
         if (mCancel) {
            return;
         }
         mHeaders = Sections.OfType<GroupHeader>().ToList();
         mFooters = new Section[mHeaders.Count];
         List<Section> footers = Sections.Where(s => s.Type == SectionType.GroupFooter).ToList();
         for (int i = 0; i < footers.Count && i < mFooters.Length; i++) {
            mFooters[mFooters.Length - 1 - i] = footers[i];
         }
         mSums = Sections.SelectMany(s => s.Controls).OfType<TextBox>().Where(t => t.SummaryType != SummaryType.None).ToDictionary(t => t, t => 0m);
         Section detail = Sections.FirstOrDefault(s => s.Type == SectionType.Detail);
         string[] keys = new string[mHeaders.Count];
         NewPage();
         for (int r = 0; r < rows.Count; r++) {
            int level = mOpen;
            for (int g = 0; g < mHeaders.Count; g++) {
               if (g >= mOpen || GroupKey(g, rows[r]) != keys[g]) {
                  level = g;
                  break;
               }
            }
            CloseGroups(level, true);
            mRow = rows[r];
            for (int g = level; g < mHeaders.Count; g++) {
               keys[g] = GroupKey(g, mRow);
               OpenGroup(g, detail);
            }
            foreach (TextBox t in mSums.Keys.ToList()) {
               mSums[t] += ToDecimal(Field(mRow, t.DataField));
            }
            Put(detail);
         }
         CloseGroups(0, false);
         PutPageFooter();
      }

      private string GroupKey(int g, object row) {
         return mHeaders[g].DataField == "" ? "" : Convert.ToString(Field(row, mHeaders[g].DataField));
      }

      private void OpenGroup(int g, Section detail) {
         GroupHeader header = mHeaders[g];
         foreach (TextBox t in mSums.Keys.ToList()) {
            if (t.SummaryRunning == SummaryRunning.Group && t.SummaryGroup == header.Name) {
               mSums[t] = 0m;
            }
         }
         // Only FirstDetail reserves space here. GroupKeepTogether.All is treated like None,
         // unlike ActiveReports, which tries to keep the whole group on one page.
         int need = header.Height + (header.GroupKeepTogether == GroupKeepTogether.FirstDetail && detail != null ? detail.Height : 0);
         if (!Fits(need)) {
            NewPage();
         }
         Render(header);
         mOpen = g + 1;
      }

      private void CloseGroups(int level, bool moreRows) {
         bool breakPage = false;
         for (int g = mOpen - 1; g >= level; g--) {
            Put(mFooters[g]);
            mOpen = g;
            // Only NewPage.After breaks the page, and only after a footer is printed.
            // NewPage.Before and BeforeAfter are ignored, unlike ActiveReports, which also starts
            // a new page before the group header.
            breakPage |= mHeaders[g].NewPage == ActiveReports.NewPage.After;
         }
         if (breakPage && moreRows) {
            NewPage();
         }
      }

      private Section Find(SectionType type) {
         return Sections.FirstOrDefault(s => s.Type == type && s.Visible);
      }

      private int Bottom {
         get {
            Section footer = Find(SectionType.PageFooter);
            return Document.Height - PageSettings.Margins.Bottom - (footer == null ? 0 : footer.Height);
         }
      }

      private bool Fits(int height) {
         return mY + height <= Bottom;
      }

      private void NewPage() {
         if (mPage != null) {
            PutPageFooter();
         }
         mPage = new Page();
         Document.Pages.Add(mPage);
         PageNumber++;
         if (PageStart != null) {
            PageStart(this, EventArgs.Empty);
         }
         mY = PageSettings.Margins.Top;
         Render(Find(SectionType.PageHeader));
         for (int g = 0; g < mOpen; g++) {
            if (mHeaders[g].RepeatStyle == RepeatStyle.OnPage) {
               Render(mHeaders[g]);
            }
         }
      }

      private void PutPageFooter() {
         mY = Bottom;
         Render(Find(SectionType.PageFooter));
      }

      private void Put(Section section) {
         if (section != null && section.Visible && !Fits(section.Height)) {
            NewPage();
         }
         Render(section);
      }

      private void Render(Section section) {
         if (section == null || !section.Visible) {
            return;
         }
         foreach (ARControl c in section.Controls.Where(c => c.Visible)) {
            mPage.Items.Add(new PageText(PageSettings.Margins.Left + c.Left, mY + c.Top, c.Width, c.Height, TextOf(c), c.Alignment));
         }
         mY += section.Height;
      }

      private string TextOf(ARControl c) {
         TextBox t = c as TextBox;
         if (t == null || (t.DataField == "" && t.SummaryType == SummaryType.None)) {
            return c.Text;
         }
         object value = t.SummaryType != SummaryType.None ? mSums[t] : Field(mRow, t.DataField);
         if (value is IFormattable && t.OutputFormat != "") {
            return ((IFormattable)value).ToString(t.OutputFormat, CultureInfo.CurrentCulture);
         }
         return Convert.ToString(value);
      }

      private static decimal ToDecimal(object value) {
         decimal result;
         return value == null || value is DBNull || !decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? 0m : result;
      }

      /// <summary>The value of a column in a row; null when the row has no such column.</summary>
      private static object Field(object row, string name) {
         if (row == null || string.IsNullOrEmpty(name)) {
            return null;
         }
         DataRow dataRow = row is DataRowView ? ((DataRowView)row).Row : row as DataRow;
         if (dataRow != null) {
            return dataRow.Table.Columns.Contains(name) ? dataRow[name] : null;
         }
         IDictionary dictionary = row as IDictionary;
         if (dictionary != null) {
            return dictionary[name];
         }
         System.Reflection.PropertyInfo property = row.GetType().GetProperty(name);
         return property == null ? null : property.GetValue(row, null);
      }

      private static List<object> ReadRows(object source) {
         List<object> rows = new List<object>();
         if (source is DataSet) {
            source = ((DataSet)source).Tables.Count > 0 ? ((DataSet)source).Tables[0] : null;
         }
         if (source is DataTable) {
            source = ((DataTable)source).DefaultView;
         }
         IDataReader reader = source as IDataReader;
         if (reader != null) {
            while (reader.Read()) {
               Hashtable row = new Hashtable(StringComparer.OrdinalIgnoreCase);
               for (int i = 0; i < reader.FieldCount; i++) {
                  row[reader.GetName(i)] = reader.GetValue(i);
               }
               rows.Add(row);
            }
            reader.Close();
         } else if (source is IEnumerable) {
            rows.AddRange(((IEnumerable)source).Cast<object>());
         }
         return rows;
      }
   }
}
