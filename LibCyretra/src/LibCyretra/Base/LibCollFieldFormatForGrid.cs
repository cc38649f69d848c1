using System.Collections;

namespace LibCyretra.Base {
   /// <summary>How one column of a navigator's list is shown: title, width and number format.</summary>
   public class LibItemFieldFormatForGrid {
      public string FieldName;
      public string Title;
      public int Width;
      public int Decimals;
      public LibCollRelatedStrings EnumItems;
   }

   /// <summary>Columns of a search list, in display order (filled by the navigators' GL_GridFieldsFormat).</summary>
   public class LibCollFieldFormatForGrid : CollectionBase {
      public LibItemFieldFormatForGrid this[int index] {
         get { return (LibItemFieldFormatForGrid)List[index]; }
      }

      private void Add(string valFieldName, string valTitle, int valWidth, int valDecimals, LibCollRelatedStrings valEnumItems) {
         LibItemFieldFormatForGrid vItem = new LibItemFieldFormatForGrid();
         vItem.FieldName = valFieldName;
         vItem.Title = valTitle;
         vItem.Width = valWidth;
         vItem.Decimals = valDecimals;
         vItem.EnumItems = valEnumItems;
         List.Add(vItem);
      }

      public void Add(string valFieldName, string valTitle, int valWidth) {
         Add(valFieldName, valTitle, valWidth, 0, null);
      }

      /// <summary>valAlignment is accepted in the callers' form; text columns keep the grid's alignment.</summary>
      public void Add(string valFieldName, string valTitle, int valWidth, int valAlignment) {
         Add(valFieldName, valTitle, valWidth, 0, null);
      }

      /// <summary>An amount, shown with two decimals; the callers give valLength the same size as valWidth.</summary>
      public void AddDecimal(string valFieldName, string valTitle, int valWidth, int valLength) {
         Add(valFieldName, valTitle, valWidth, 2, null);
      }

      public void AddDecimal(string valFieldName, string valTitle, int valWidth, int valLength, byte valAlignment) {
         Add(valFieldName, valTitle, valWidth, 2, null);
      }

      /// <summary>Stored values are shown as the enum's texts.</summary>
      public void AddEnum(string valFieldName, string valTitle, int valWidth, LibCollRelatedStrings valEnumItems, int valAlignment) {
         Add(valFieldName, valTitle, valWidth, 0, valEnumItems);
      }
   }
}
