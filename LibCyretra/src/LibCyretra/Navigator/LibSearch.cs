using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;

namespace LibCyretra.Navigator {
   /// <summary>
   /// The filters a navigator puts on its search window (GL_CreateControls): each control is named
   /// after the field it filters, at the position given inside the filter area.
   /// </summary>
   public static class LibSearch {
      public static void AddControlLabel(LibFrmSearch refForm, string valText, bool valIsPrompt, int valLeft, int valTop) {
         Label vLabel = new Label { Text = valText, Location = new Point(valLeft, valTop + 3), AutoSize = true };
         if (valIsPrompt) {
            vLabel.ForeColor = LibColor.LabelPromptForeColor();
         }
         refForm.AddFilterControl(vLabel, null);
      }

      /// <summary>Rows whose field starts with the typed text.</summary>
      public static void AddControlString(LibFrmSearch refForm, string valFieldName, int valMaxLength, int valLeft, int valTop, int valWidth) {
         AddControlString(refForm, valFieldName, valMaxLength, valLeft, valTop, valWidth, 20);
      }

      public static void AddControlString(LibFrmSearch refForm, string valFieldName, int valMaxLength, int valLeft, int valTop, int valWidth, int valHeight) {
         TextBox vText = new TextBox { MaxLength = valMaxLength, Location = new Point(valLeft, valTop), Size = new Size(valWidth, valHeight) };
         refForm.AddFilterControl(vText, valFieldName);
      }

      /// <summary>Rows of the date ticked in the box; without the tick, any date.</summary>
      public static void AddControlDate(LibFrmSearch refForm, string valFieldName, int valLeft, int valTop, int valWidth) {
         DateTimePicker vDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy", ShowCheckBox = true, Checked = false,
            Location = new Point(valLeft, valTop), Size = new Size(valWidth + 20, 20) };
         refForm.AddFilterControl(vDate, valFieldName);
      }

      /// <summary>Rows with the chosen value; the empty item means any.</summary>
      public static void AddControlEnum(LibFrmSearch refForm, string valFieldName, LibCollRelatedStrings valItems, int valLeft, int valTop, int valWidth, int valHeight) {
         ComboBox vCombo = NewComboBox(valItems, valLeft, valTop, valWidth);
         refForm.AddFilterControl(vCombo, valFieldName);
      }

      /// <summary>A three-state box: ticked, unticked, or (at first) any.</summary>
      public static void AddControlBoolean(LibFrmSearch refForm, string valFieldName, bool valThreeState, int valLeft, int valTop, int valWidth, int valHeight) {
         CheckBox vCheck = new CheckBox { Text = valFieldName, ThreeState = valThreeState, Location = new Point(valLeft, valTop), Size = new Size(valWidth, valHeight) };
         if (valThreeState) {
            vCheck.CheckState = CheckState.Indeterminate;
         }
         refForm.AddFilterControl(vCheck, valFieldName);
      }

      /// <summary>The orders the list can be sorted in: each item's text and the fields it sorts by.</summary>
      public static void AddSortOrderComboBox(LibFrmSearch refForm, LibCollRelatedStrings valItems) {
         refForm.SetSortOrder(NewComboBox(valItems, 0, 0, 200), valItems);
      }

      private static ComboBox NewComboBox(LibCollRelatedStrings valItems, int valLeft, int valTop, int valWidth) {
         ComboBox vCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(valLeft, valTop), Width = valWidth };
         for (int i = 0; i < valItems.Count; i++) {
            vCombo.Items.Add(valItems[i].DisplayValue);
         }
         if (vCombo.Items.Count > 0) {
            vCombo.SelectedIndex = 0;
         }
         vCombo.Tag = valItems;
         return vCombo;
      }
   }
}
