namespace LibCyretra.Reportes {
   /// <summary>A line of a printing format: where the special variable prints (one-based row and column).</summary>
   public class LibObPlanillaLine {
      private int mRow;
      private int mColumn;
      private LibObSpecialVar mSpecialVar;

      public LibObPlanillaLine(int initRow, int initColumn, LibObSpecialVar initSpecialVar) {
         mRow = initRow;
         mColumn = initColumn;
         mSpecialVar = initSpecialVar;
      }

      public int Row {
         get { return mRow; }
      }

      public int Column {
         get { return mColumn; }
      }

      public LibObSpecialVar SpecialVar {
         get { return mSpecialVar; }
         set { mSpecialVar = value; }
      }
   }
}
