using System.Collections;

namespace LibCyretra.Base {
   /// <summary>A text shown to the user and the value it stands for (a stored value, a field name ...).</summary>
   public class LibItemRelatedStrings {
      private string mDisplayValue;
      private string mDbValue;

      public LibItemRelatedStrings(string initDisplayValue, string initDbValue) {
         mDisplayValue = initDisplayValue;
         mDbValue = initDbValue;
      }

      public string DisplayValue { get { return mDisplayValue; } }
      public string DbValue { get { return mDbValue; } }
   }

   /// <summary>List of display texts with their related values, in the order added; usable as a data source.</summary>
   public class LibCollRelatedStrings : CollectionBase {
      public LibItemRelatedStrings this[int index] {
         get { return (LibItemRelatedStrings)List[index]; }
      }

      public void Add(string valDisplayValue, string valDbValue) {
         List.Add(new LibItemRelatedStrings(valDisplayValue, valDbValue));
      }
   }
}
