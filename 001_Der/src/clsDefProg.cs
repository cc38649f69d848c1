/// <summary>Der's own program definition (the library's LibDefProg gets it at start).</summary>
public partial class clsDefProg {
   /// <summary>Venezuela: the country whose tax returns the program makes and whose common tables it installs.</summary>
   public static string Pais() {
      return "VE";
   }
}
