using System.Windows.Forms;

namespace LibCyretra.Base {
   /// <summary>
   /// Texts of an enum: a subclass gives each value's text (ToString(int)) and the last value;
   /// LibEnum turns texts and stored values back into values and fills combo boxes. Values are
   /// stored in the database in their one-character form (LibConvert.EnumToDbValue).
   /// </summary>
   public abstract class LibEnum {
      public abstract string Name();
      public abstract string ToString(int valEnumValue);
      public abstract int LastEnum();

      public int ToInt(string valText) {
         return ToInt(valText, false);
      }

      /// <summary>valIsDbValue: valText is the stored form, not the text. -1 when the text is no value's.</summary>
      public int ToInt(string valText, bool valIsDbValue) {
         if (valIsDbValue) {
            return LibConvert.DbValueToEnum(valText);
         }
         for (int i = 0; i <= LastEnum(); i++) {
            if (ToString(i) == valText) {
               return i;
            }
         }
         return -1;
      }

      public string ToDBValue(int valEnumValue) {
         return LibConvert.EnumToDbValue(valEnumValue);
      }

      /// <summary>Text and stored value of each value; valAddEmptyItem puts an empty choice first (a search by any value).</summary>
      public LibCollRelatedStrings EnumItemsArray(bool valAddEmptyItem) {
         LibCollRelatedStrings vItems = new LibCollRelatedStrings();
         if (valAddEmptyItem) {
            vItems.Add("", "");
         }
         for (int i = 0; i <= LastEnum(); i++) {
            if (ToString(i) != "") {
               vItems.Add(ToString(i), ToDBValue(i));
            }
         }
         return vItems;
      }

      public virtual void FillComboBox(ref ComboBox refComboBox) {
         refComboBox.Items.Clear();
         for (int i = 0; i <= LastEnum(); i++) {
            if (ToString(i) != "") {
               refComboBox.Items.Add(ToString(i));
            }
         }
         if (refComboBox.Items.Count > 0) {
            refComboBox.SelectedIndex = 0;
         }
      }

      /// <summary>As FillComboBox; valAddAll puts "Todos" first for a report over every value.</summary>
      public void FillComboBoxForReport(ComboBox refComboBox, bool valAddAll) {
         FillComboBox(ref refComboBox);
         if (valAddAll) {
            refComboBox.Items.Insert(0, "Todos");
            // The insert leaves index 0 chosen with the first value's text shown: choosing afresh shows "Todos".
            refComboBox.SelectedIndex = -1;
            refComboBox.SelectedIndex = 0;
         }
      }
   }
}
