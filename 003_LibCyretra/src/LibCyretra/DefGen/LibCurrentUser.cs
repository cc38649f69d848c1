namespace LibCyretra.DefGen {
   /// <summary>The user logged in to the program; records are stamped with this name.</summary>
   public partial class LibCurrentUser {
      private static string mUserName = "";

      public static string UserName {
         get { return mUserName; }
         set { mUserName = value ?? ""; }
      }
   }
}
