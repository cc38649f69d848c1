using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.IOMng;
using LibDb;

namespace LibCyretra.Backup {
   /// <summary>
   /// A backup is a zip holding every table of the database, each as the XML of a DataSet with its schema and primary
   /// key (&lt;table&gt;.xml, read back by Db.ReadFromXml), and a header (Respaldo.txt) naming the program and the
   /// database version it came from. A file of the same name is replaced.
   /// </summary>
   public static class LibBackUp {
      internal const string HeaderEntryName = "Respaldo.txt";

      public static string FileNameForBackup(string valProgramInitials) {
         return valProgramInitials + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".zip";
      }

      public static void Execute(string valZipFile, string valProgramInitials, string valDataBaseVersion) {
         Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(valZipFile)));
         File.Delete(valZipFile);
         using (ZipArchive vZip = ZipFile.Open(valZipFile, ZipArchiveMode.Create)) {
            using (StreamWriter vHeader = new StreamWriter(vZip.CreateEntry(HeaderEntryName).Open())) {
               vHeader.WriteLine("Programa=" + valProgramInitials);
               vHeader.WriteLine("Version=" + valDataBaseVersion);
               vHeader.WriteLine("Fecha=" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            foreach (DataRow vName in Db.OpenResulsetAsTable("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'").Rows) {
               string vTable = vName[0].ToString();
               DataTable vRows = Db.OpenResulsetAsTable("SELECT * FROM " + vTable);
               vRows.TableName = vTable;
               vRows.PrimaryKey = KeyColumns(vRows);
               DataSet vDataSet = new DataSet("Respaldo");
               vDataSet.Tables.Add(vRows);
               using (Stream vEntry = vZip.CreateEntry(vTable + ".xml").Open()) {
                  vDataSet.WriteXml(vEntry, XmlWriteMode.WriteSchema);
               }
            }
         }
      }

      /// <summary>The columns of the table's primary key (the unique index pk_&lt;table&gt; that Db.AddPrimaryKey makes).</summary>
      private static DataColumn[] KeyColumns(DataTable valRows) {
         DataTable vIndex = Db.OpenResulsetAsTable("PRAGMA index_info(pk_" + valRows.TableName + ")");
         DataColumn[] vResult = new DataColumn[vIndex.Rows.Count];
         for (int i = 0; i < vResult.Length; i++) {
            vResult[i] = valRows.Columns[vIndex.Rows[i]["name"].ToString()];
         }
         return vResult;
      }

      /// <summary>
      /// The backup-only run (and the Programado option): the data goes to valZipDir (relative to the program's folder;
      /// the automatic backups' folder when empty), and a line saying how it went to the log in valLogDir (else the zip's folder).
      /// </summary>
      public static void ExecuteProgrammedBackup(string valProgramDir, string valZipDir, string valLogDir, string valProgramInitials) {
         string vZipDir = LibString.Len(valZipDir, true) > 0 ? Path.Combine(valProgramDir, valZipDir) : LibWorkPaths.AutomaticBackUpDir;
         string vLogDir = LibString.Len(valLogDir, true) > 0 ? Path.Combine(valProgramDir, valLogDir) : vZipDir;
         string vZipFile = Path.Combine(vZipDir, FileNameForBackup(valProgramInitials));
         string vResult;
         try {
            Execute(vZipFile, valProgramInitials, LibDefGen.ProgramInfo.DataBaseVersion);
            vResult = "Respaldo realizado en " + vZipFile;
         } catch (Exception vEx) {
            vResult = "No se pudo realizar el respaldo en " + vZipFile + ": " + vEx.Message;
         }
         Directory.CreateDirectory(vLogDir);
         LibFile.WriteLineInFile(Path.Combine(vLogDir, valProgramInitials + "Respaldo.log"), DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + vResult);
      }
   }
}
