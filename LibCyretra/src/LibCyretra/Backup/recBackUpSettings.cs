/*
 * Carries what a program hands the restore. LibRestore.Execute compares ProgramInitials with the
 * backup header's program and CurrentDataBaseVersion with its version. It reads the companies from
 * ControllerTableName and passes each company's ControllerCodeFieldName value to the program's
 * restore step.
 */
namespace LibCyretra.Backup {
   /// <summary>The program's controller table (its companies), the current company and the program's database version.</summary>
   public class recBackUpSettings {
      public string ControllerTableName { get; set; }
      public string ControllerCodeFieldName { get; set; }
      public string ControllerConsecutiveFieldName { get; set; }
      public string ControllerNameFieldName { get; set; }
      public string ControllerCurrentCode { get; set; }
      public int ControllerCurrentConsecutive { get; set; }
      public string ControllerCurrentName { get; set; }
      public string ControllerPromptForMessages { get; set; }
      public string OtherControllersTableName { get; set; }
      public string OtherControllersFieldName { get; set; }
      public string ProgramInitials { get; set; }
      public string CurrentDataBaseVersion { get; set; }
   }
}
