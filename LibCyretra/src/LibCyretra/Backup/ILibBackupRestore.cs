namespace LibCyretra.Backup {
   /// <summary>What a program gives the library's backup and restore: where its companies are kept, and how it restores one.</summary>
   public interface ILibBackupRestore {
      recBackUpSettings GetSettings();
      /// <summary>Restores the company of that code, with its data, from the tables LibRestore.PathAndFileNameForTable names.</summary>
      bool ExecuteProcessForRestoreCompany(string valCodeOfCompanyToRestore);
      /// <summary>Runs once every company of the backup has been restored.</summary>
      bool ExecuteProcessAfterRestoreData();
   }
}
