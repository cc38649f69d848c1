using System.Collections.Generic;

namespace LibCyretra.CommonModules {
   /// <summary>The (menu, action) pairs a user can be granted, in the order the program lists them.</summary>
   public class LibCollGUserSecurityLevels {
      private readonly List<string[]> mItems = new List<string[]>();

      /// <summary>valAllowed is the grant a new user starts with.</summary>
      public void Add(string valMenu, string valAction, bool valAllowed) {
         if (IndexOf(valMenu, valAction) < 0) {
            mItems.Add(new string[] { valMenu, valAction, valAllowed ? "S" : "N" });
         }
      }

      public int Count { get { return mItems.Count; } }
      public string Menu(int valIndex) { return mItems[valIndex][0]; }
      public string Action(int valIndex) { return mItems[valIndex][1]; }
      public bool AllowedByDefault(int valIndex) { return mItems[valIndex][2] == "S"; }

      public int IndexOf(string valMenu, string valAction) {
         return mItems.FindIndex(vItem => vItem[0] == valMenu && vItem[1] == valAction);
      }
   }
}
