/*
 * Keeps one encrypted record of execution-licensing data (last entry date and hour, the date up to
 * which the program may run, the daily entry count, a correction key, the master computer name and
 * a few flags) and checks the computer's date against it at startup. All values are packed into
 * one tab-separated string through Field1, encrypted, and stored either as the only row of a
 * database table or, when ProgramCoreLang is "P", as the text of a file whose path is the
 * connection string. The constructor decrypts the connection string, picks the provider and SQL
 * dialect, and opens the connection. Most internal operations then load the record through
 * fSearchGeneralInformationActual, change properties, and write back with UpdateRecord. Failed
 * checks set global flags in LibDefGen, show messages or dialogs, and report through HasToExitApp
 * whether the application should close.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
namespace LibCyretra.Protection{
	/// <summary>
	/// The decoded values live only in the fields of an instance; the store holds just the
	/// encrypted Field1 string, so any change must be followed by UpdateRecord, and any read that
	/// must reflect other computers needs SetValuesWithDataSet first.
	/// </summary>
	internal class LibGeneralInformationNav {
		/// <summary>
		/// Holds the last string built or parsed by Field1; the getter rebuilds it on every read,
		/// so it is never a stale source of truth.
		/// </summary>
		string mField1;
		DateTime mFechaUltimaEntrada;
		bool mEsUnProgramaMultiusuario;
		string mHoraUltimaEntrada;
		DateTime mFechaTopeParaEjecutar;
		bool mMultiusuarioActivo;
		int mNumeroDeEntradasEnElDia;
		string mClaveCambiarFechaTope;
		DateTime mFechaDePeticionDeClave;
		int mValorDeLaCaracteristicaEspecial;
		string mNombreComputadorMaster;
		/// <summary>
		/// Set on the first search so that the table-creation attempt in
		/// fSearchGeneralInformationActual runs once per instance.
		/// </summary>
		bool mExistenceOfTheTableWasValidated;
		LibProteccion gProteccion;
		bool mHasToExitApp;
		/// <summary>
		/// True only when ProgramCoreLang is "V"; it selects the table name companyInfoProperty and
		/// the DecryptText "2" branch when reading.
		/// </summary>
		bool mIsAccesingToOldVbaTableStructure;
		/// <summary>
		/// After the constructor this is plain text; in file mode ("NONE" provider) it is the file
		/// path read and written directly.
		/// </summary>
		string mConnectionString;
		/// <summary>
		/// Either an invariant name passed to DbProviderFactories.GetFactory or the marker "NONE",
		/// which routes reads to the file and makes ConectarABaseDeDatos skip the database.
		/// </summary>
		string mProviderName;
		DbProviderFactory mFabrica;
		DbConnection mConnection;
		/// <summary>
		/// Chooses the SQL dialect used by Char, CharConcat and CreateTable; NotAssigned is used in
		/// file mode, where no SQL is built.
		/// </summary>
		LibCyretra.DbAdo.eDataBaseType mDbType;

		private string MessageName() {
			return "GeneralInformation";
		}

		private string ClassName() {
			return "LibGeneralInformationNav";
		}

		/// <summary>
		/// The checks run in order: the Autoriza and SoporteInterno product initials win over the
		/// old-structure flag, and only when none apply is the prefixed name built, e.g. with
		/// ProgramInitialsStr3 "ABC" the table is IGABC_CompanyInfo.
		/// </summary>
		private string GetTableName() {
			if (LibCyretra.Base.LibString.S1IsEqualToS2(LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramInitials, LibCyretra.DefGen.LibProduct.GetInitialsAutoriza())) {
				return "autInfoProperty";
			} else if (LibCyretra.Base.LibString.S1IsEqualToS2(LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramInitials, LibCyretra.DefGen.LibProduct.GetInitialsSoporteInterno())) {
				return "soinInfoProperty";
			} else if (mIsAccesingToOldVbaTableStructure) {
				return "companyInfoProperty";
			} else {
				return GetTablePrefix() + "CompanyInfo";
			}
		}

		private string GetTablePrefix() {
			return "IG" + LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramInitialsStr3 + "_";
		}

		/// <summary>
		/// Assigns through the property setters, so the dates pass through DateToDbValue and the
		/// empty master name is also copied to LibDefGen.NameOfComputerMaster; this gives the
		/// default record written when the table has just been created.
		/// </summary>
		private void ClrRecord() {
			this.FechaUltimaEntrada = LibCyretra.Base.LibDate.Today();
			this.EsUnProgramaMultiusuario = false;
			this.HoraUltimaEntrada = "";
			this.FechaTopeParaEjecutar = LibCyretra.Base.LibDate.Today();
			this.MultiusuarioActivo = false;
			this.NumeroDeEntradasEnElDia = 0;
			this.ClaveCambiarFechaTope = "";
			this.FechaDePeticionDeClave = LibCyretra.Base.LibDate.Today();
			this.ValorDeLaCaracteristicaEspecial = 0;
			this.NombreComputadorMaster = "";
		}

		/// <summary>
		/// Twelve slots in fixed order: last entry date, multiuser S/N, hour, deadline date, a
		/// random filler, active multiuser S/N, entry count, a second random filler, key, key
		/// request date, special value, and computer name; the setter must read the slots in
		/// exactly this order.
		/// </summary>
		private string Field1 {
			get {
				// Dates are written as dd/MM/yyyy and read back by LibConvert.ToDate in the
				// setter, so both sides must agree on that layout.
				mField1 = LibCyretra.Base.LibConvert.ToStr(mFechaUltimaEntrada, "dd/MM/yyyy") + LibCyretra.Base.LibString.TAB();
				mField1 = mField1 + LibCyretra.Base.LibConvert.BoolToSN(mEsUnProgramaMultiusuario) + LibCyretra.Base.LibString.TAB();
				mField1 = mField1 + mHoraUltimaEntrada + LibCyretra.Base.LibString.TAB();
				mField1 = mField1 + LibCyretra.Base.LibConvert.ToStr(mFechaTopeParaEjecutar, "dd/MM/yyyy") + LibCyretra.Base.LibString.TAB();
				// A random number from 1000 to 9999 that changes the text on every save; the
				// setter reads this slot and discards it.
				mField1 = mField1 + LibCyretra.Base.LibMath.GenerateIntRandomNumberInRange(1000, 9999) + LibCyretra.Base.LibString.TAB();
				mField1 = mField1 + LibCyretra.Base.LibConvert.BoolToSN(mMultiusuarioActivo) + LibCyretra.Base.LibString.TAB();
				mField1 = mField1 + LibCyretra.Base.LibConvert.ToStr(mNumeroDeEntradasEnElDia) + LibCyretra.Base.LibString.TAB();
				mField1 = mField1 + LibCyretra.Base.LibMath.GenerateIntRandomNumberInRange(1000, 9999) + LibCyretra.Base.LibString.TAB();
				mField1 = mField1 + mClaveCambiarFechaTope + LibCyretra.Base.LibString.TAB();
				mField1 = mField1 + LibCyretra.Base.LibConvert.ToStr(mFechaDePeticionDeClave, "dd/MM/yyyy") + LibCyretra.Base.LibString.TAB();
				mField1 = mField1 + LibCyretra.Base.LibConvert.ToStr(mValorDeLaCaracteristicaEspecial) + LibCyretra.Base.LibString.TAB();
				// A non-additional computer writes its own machine name, so the stored master name
				// becomes whichever such computer saved last; an additional user writes back the
				// name it loaded.
				if (!LibCyretra.DefGen.LibDefGen.IsAdditionalUser) {
					mField1 = mField1 + LibCyretra.Base.LibApp.MachineName();
				} else {
					mField1 = mField1 + mNombreComputadorMaster;
				}
				return mField1;
			}
			set {
				// Passes the input through Mid(value, 0, 255), the same width as the varchar (255)
				// column built by SQLCreateTable.
				mField1 = LibCyretra.Base.LibString.Mid(value, 0, 255);
				String iString = mField1;
				String iChars;
				// ExtractUntilSeparatorAndCut is called with iString by ref and consumes it slot
				// by slot, so each call yields the next tab-delimited value.
				iChars = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				mFechaUltimaEntrada = LibCyretra.Base.LibConvert.ToDate(iChars);
				iChars = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				mEsUnProgramaMultiusuario = LibCyretra.Base.LibConvert.SNToBool(iChars);
				// Assigns the field directly, bypassing the HoraUltimaEntrada setter.
				mHoraUltimaEntrada = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				iChars = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				mFechaTopeParaEjecutar = LibCyretra.Base.LibConvert.ToDate(iChars);
				// Reads the first random filler slot and drops it.
				iChars = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				iChars = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				mMultiusuarioActivo = LibCyretra.Base.LibConvert.SNToBool(iChars);
				iChars = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				mNumeroDeEntradasEnElDia = LibCyretra.Base.LibConvert.ToInt(iChars);
				// Reads the second random filler slot and drops it; the next call yields the key.
				iChars = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				mClaveCambiarFechaTope = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				iChars = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				mFechaDePeticionDeClave = LibCyretra.Base.LibConvert.ToDate(iChars);
				iChars = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				ValorDeLaCaracteristicaEspecial = LibCyretra.Base.LibConvert.ToInt(iChars);
				// The computer-name slot is optional: a string with only eleven slots leaves
				// NombreComputadorMaster unchanged, while a present slot goes through the property
				// setter and so also updates LibDefGen.NameOfComputerMaster.
				if (iString.Length > 0) {
					NombreComputadorMaster = LibCyretra.Base.LibText.ExtractUntilSeparatorAndCut(ref iString, LibCyretra.Base.LibString.TAB());
				}
			}
		}

		/// <summary>
		/// Every date setter in this class stores DateToDbValue(value) rather than the raw value,
		/// so reads return the normalized date.
		/// </summary>
		internal DateTime FechaUltimaEntrada {
			get {
				return mFechaUltimaEntrada;
			}
			set {
				mFechaUltimaEntrada = LibCyretra.Base.LibConvert.DateToDbValue(value);
			}
		}

		internal bool EsUnProgramaMultiusuario {
			get {
				return mEsUnProgramaMultiusuario;
			}
			set {
				mEsUnProgramaMultiusuario = value;
			}
		}

		internal string HoraUltimaEntrada {
			get {
				return mHoraUltimaEntrada;
			}
			set {
				mHoraUltimaEntrada = LibCyretra.Base.LibString.Mid(value, 0, 0);
			}
		}

		internal DateTime FechaTopeParaEjecutar {
			get {
				return mFechaTopeParaEjecutar;
			}
			set {
				mFechaTopeParaEjecutar = LibCyretra.Base.LibConvert.DateToDbValue(value);
			}
		}

		internal bool MultiusuarioActivo {
			get {
				return mMultiusuarioActivo;
			}
			set {
				mMultiusuarioActivo = value;
			}
		}

		internal int NumeroDeEntradasEnElDia {
			get {
				return mNumeroDeEntradasEnElDia;
			}
			set {
				mNumeroDeEntradasEnElDia = value;
			}
		}

		internal string ClaveCambiarFechaTope {
			get {
				return mClaveCambiarFechaTope;
			}
			set {
				// The key is passed through Mid(value, 0, 4);
				// sLimpiaLosDatosDePeticionDeCorreccionDeFecha writes four spaces, which fits this
				// width.
				mClaveCambiarFechaTope = LibCyretra.Base.LibString.Mid(value, 0, 4);
			}
		}

		internal DateTime FechaDePeticionDeClave {
			get {
				return mFechaDePeticionDeClave;
			}
			set {
				mFechaDePeticionDeClave = LibCyretra.Base.LibConvert.DateToDbValue(value);
			}
		}

		internal int ValorDeLaCaracteristicaEspecial {
			get {
				return mValorDeLaCaracteristicaEspecial;
			}
			set {
				mValorDeLaCaracteristicaEspecial = value;
			}
		}

		/// <summary>
		/// Besides storing the value, the setter publishes it in LibDefGen.NameOfComputerMaster,
		/// which sManejoDeFechasIncorrectasParaUsuarioAdicional shows to the user.
		/// </summary>
		internal string NombreComputadorMaster {
			get {
				return mNombreComputadorMaster;
			}
			set {
				mNombreComputadorMaster = value;
				LibCyretra.DefGen.LibDefGen.NameOfComputerMaster = mNombreComputadorMaster;
			}
		}

		/// <summary>
		/// Filled from LibFrmAskTodaysDate, LibFrmScreenUpdateDate or the license reactivation
		/// process; callers read it after a validation call to decide whether to quit.
		/// </summary>
		public bool HasToExitApp {
			get {
				return mHasToExitApp;
			}
			set {
				mHasToExitApp = value;
			}
		}

		private string GetFN_Field1() {
			return "Field1";
		}

		/// <summary>
		/// The key is the Field1 column itself, so the row is identified by its own encrypted
		/// contents.
		/// </summary>
		private string PrimaryKeyFields() {
			return GetFN_Field1();
		}

		//CSBLock(SetValuesWithDataSetFunction)
		private void SetValuesWithDataSet() {
			// In file mode it reads the whole file with Encoding.Default and decrypts it with
			// DecryptText "3"; a missing or empty file leaves the fields untouched. In database
			// mode it reads the first column of the first row only, decrypting with DecryptText
			// "2" for the old structure or DecryptOnlyNumeric "3" otherwise, which must mirror
			// Field1Encrypted.
			String iSql;
			System.IO.StreamReader iLeerArchivo;
			bool aux_SetValuesWithDataSetFunction = false;
			if (mProviderName.Equals("NONE")) {
				if (LibCyretra.Base.LibIO.FileExists(mConnectionString)) {
					using (iLeerArchivo = new StreamReader(mConnectionString, System.Text.Encoding.Default)) {
						iSql = iLeerArchivo.ReadToEnd();
					}
					if (iSql != null && iSql.Length > 0) {
						Field1 = new LibCyretra.Encrypt.LibEncrypt().DecryptText(iSql, "3");
						return;
					}
				}
			} else {
				iSql = "SELECT * FROM " + GetTableName();
				DbCommand iCommand = mFabrica.CreateCommand();			
				iCommand.CommandType = CommandType.Text;
				iCommand.CommandText = iSql;
				iCommand.CommandTimeout = LibCyretra.DefGen.LibDefGen.ProgramInfo.CMTO;
				// Records whether this call opened the connection, so that the cleanup below
				// closes only a connection it opened itself and leaves a caller's open connection
				// alone.
				if (IsOpened(mConnection) == false) {
					mConnection.Open();
					aux_SetValuesWithDataSetFunction = true;
				}
				iCommand.Connection = mConnection;
				DbDataReader dr = iCommand.ExecuteReader();
				// When the query returns no row the fields keep their previous values, which after
				// a fresh instance are the type defaults.
				if (dr.Read() && (dr[0] != null)) {
					if (mIsAccesingToOldVbaTableStructure) {
						Field1 = new LibCyretra.Encrypt.LibEncrypt().DecryptText(dr[0].ToString(), "2");
					} else {
						Field1 = new LibCyretra.Encrypt.LibEncrypt().DecryptOnlyNumeric(dr[0].ToString(), "3");
					}
				}
				// The reader is closed before the connection, since a connection cannot be closed
				// cleanly while a reader on it is still open; cleanup errors are ignored.
				try {
					dr.Close();
					dr.Dispose();
					iCommand.Dispose();
					if (aux_SetValuesWithDataSetFunction) {
						mConnection.Close();
					}
				} catch {
				}
			}
		}
		//CSBLock(SetValuesWithDataSetFunction)

		//CSBLock(HasRecordFunction)
		private bool HasRecord() {
			// In file mode a record exists when the file exists and has any text. In database mode
			// it is true when the query returns a row; unlike SetValuesWithDataSet it uses
			// mConnection as it is, without opening it.
			bool aux_HasRecordFunction = false;
			String iSql;
			if (mProviderName.Equals("NONE")) {
				if (LibCyretra.Base.LibIO.FileExists(mConnectionString)) {
					using (StreamReader iLeerArchivo = new StreamReader(mConnectionString, System.Text.Encoding.Default)) {
						iSql = iLeerArchivo.ReadToEnd();
					}
					if (iSql != null && iSql.Length > 0) {
						aux_HasRecordFunction = true;
					}
				}
			} else {
				iSql = "SELECT * FROM " + GetTableName();
				DbCommand iCommand = mFabrica.CreateCommand();				
				iCommand.CommandType = CommandType.Text;
				iCommand.CommandText = iSql;
				iCommand.CommandTimeout = LibCyretra.DefGen.LibDefGen.ProgramInfo.CMTO;
				iCommand.Connection = mConnection;
				DbDataReader dr = iCommand.ExecuteReader();
				if (dr.Read() && (dr[0] != null)) {
					aux_HasRecordFunction = true;
				}
				try {
					dr.Close();
					dr.Dispose();
					iCommand.Dispose();
				} catch {
				}
			}
			return aux_HasRecordFunction;
		}
		//CSBLock(HasRecordFunction)


		//CSBLock(SQLCreateTableFunction)
		private string SQLCreateTable() {
			// For a table named T on Access this yields " CREATE TABLE T ( Field1 varchar (255)
			// CONSTRAINT nnTField1 NOT NULL,  fldTimeStamp timestamp )"; SQL Server adds "dbo."
			// before T.
			StringBuilder iSql = new StringBuilder();
			iSql.Append(CreateTable(this.GetTableName()) + " ( ");
			iSql.Append(this.GetFN_Field1());
			iSql.Append(" varchar (255) CONSTRAINT nn");
			iSql.Append(this.GetTableName());
			iSql.Append("Field1 NOT NULL, ");
			iSql.Append(" fldTimeStamp timestamp )");
			return iSql.ToString();
		}
		//CSBLock(SQLCreateTableFunction)

		//CSBLock(CreateTableIfNotExistFunction)
		public bool CreateTableIfNotExist(bool valShowMessage) {
			// Returns true only when CREATE TABLE itself succeeded, i.e. when the table was new;
			// an existing table throws and is swallowed, giving false. The flag is set before the
			// primary-key ALTER, so a failure there still returns true. File mode always returns
			// false.
			if (mProviderName.Equals("NONE")) {
				return false;
			}
			bool aux_CreateTableIfNotExistFunction = false;
			try {
				this.Execute(this.SQLCreateTable());
				aux_CreateTableIfNotExistFunction = true;
				this.Execute("ALTER TABLE " + this.GetTableName() + " ADD CONSTRAINT p_" + this.GetTableName() + " PRIMARY KEY(" + PrimaryKeyFields() + ")");
			} catch {
				// table or PK already created
			}
			return aux_CreateTableIfNotExistFunction;
		}
		//CSBLock(CreateTableIfNotExistFunction)

		//CSBLock(ValidateAllSub)
		private bool ValidateAll() {
			// Validates the serialized string from the Field1 getter and, when it fails, shows the
			// error text in an alert before returning false.
			String iErrorMessage = "";
			bool aux_ValidateAllSub = true;
			aux_ValidateAllSub = IsValidField1(Field1, ref iErrorMessage);
			if (aux_ValidateAllSub == false) {
				LibCyretra.Base.LibMsg.Alert(iErrorMessage, "FALTA INFORMACION");
			}
			return aux_ValidateAllSub;
		}
		//CSBLock(ValidateAllSub)

		//CSBLock(IsValidField1Function)
		private bool IsValidField1(string valField1, ref string refErrorMessage) {
			// Rejects only an empty or whitespace-only string, setting the message through the ref
			// parameter; any other content counts as valid.
			bool aux_IsValidField1Function = true;
			valField1 = valField1.Trim();
			if (valField1.Length == 0) {
				refErrorMessage = "La Información General está vacía.";
				aux_IsValidField1Function = false;
				return aux_IsValidField1Function;
			}
			return aux_IsValidField1Function;
		}
		//CSBLock(IsValidField1Function)

		//CSBLock(sInsertarElRecordDeGeneralInformationSub)
		private void sInsertarElRecordDeGeneralInformation() {
			// Resets every field to its default before writing, so the first stored record has
			// today's dates, a zero count and empty key and name.
			this.ClrRecord();
			this.InsertRecord();
		}
		//CSBLock(sInsertarElRecordDeGeneralInformationSub)

		//CSBLock(Field1EncryptedFunction)
		private string Field1Encrypted() {
			// The encryption chosen here must match the decryption in SetValuesWithDataSet: "V"
			// pairs with DecryptText "2" (old structure), "C" with DecryptOnlyNumeric "3", and "P"
			// with the file's DecryptText "3". Any other core language yields an empty string.
			if (LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramCoreLang == "V") {
				return new LibCyretra.Encrypt.LibEncrypt().EncryptText(this.Field1, "2");
			} else if (LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramCoreLang == "C") {
				return new LibCyretra.Encrypt.LibEncrypt().EncryptOnlyNumeric(this.Field1, "3");
			} else if (LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramCoreLang == "P") {
				return new LibCyretra.Encrypt.LibEncrypt().EncryptText(this.Field1, "3");
			} else {
				return "";
			}
		}
		//CSBLock(Field1EncryptedFunction)

		//CSBLock(InsertRecordFunction)
		private bool InsertRecord() {
			// Returns true when at least one row was written or the file exists after writing; any
			// exception is shown through ShowProgrammer and gives false.
			String iSql;
			String iField1;
			int iRowsAffected = 0;
			try {
				iField1 = Field1Encrypted();
				// File mode is chosen here by ProgramCoreLang "P" rather than by mProviderName;
				// the constructor sets "NONE" for exactly that language, so both tests agree.
				if (LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramCoreLang == "P") {
					LibCyretra.Base.LibIO.WriteLineInFile(mConnectionString, iField1, false);
					if (LibCyretra.Base.LibIO.FileExists(mConnectionString)) {
						iRowsAffected = 1;
					}
				} else {
					// All existing rows are deleted first, so the table keeps a single row; a
					// failing DELETE (for example on a new table) is ignored and the INSERT still
					// runs.
					try {
						this.Execute("DELETE FROM " + this.GetTableName());
					} catch {
					}
					iField1 = this.ToSqlValue(iField1);
					iSql = "INSERT INTO " + this.GetTableName() +
						" (" +
						this.GetFN_Field1() +
						") VALUES (" +
						iField1 +
						")";
					iRowsAffected = this.Execute(iSql);
				}
			} catch (Exception exc) {
				LibCyretra.Base.LibError.ShowProgrammer(exc, "GeneralInformation I");
			}
			return iRowsAffected > 0;
		}
		//CSBLock(InsertRecordFunction)

		//CSBLock(UpdateRecordFunction)
		private bool UpdateRecord() {
			// When no record exists it delegates to InsertRecord, which skips ValidateAll;
			// otherwise it validates and rewrites. The result is true only when the file exists
			// afterwards or the statement affected at least one row; exceptions are reported and
			// give false.
			String iSql = "";
			String iField1;
			int iRowsAffected = 0;
			bool iResult = false;
			try {
				if (this.HasRecord() == false) {
					iResult = this.InsertRecord();
				} else {
					if (this.ValidateAll()) {
						iField1 = Field1Encrypted();
						if (LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramCoreLang == "P") {
							LibCyretra.Base.LibIO.WriteLineInFile(mConnectionString, iField1, false);
							if (LibCyretra.Base.LibIO.FileExists(mConnectionString)) {
								iRowsAffected = 1;
							}
							iResult = (iRowsAffected > 0);
						} else {
							iField1 = this.ToSqlValue(iField1);
							// The UPDATE has no WHERE clause, so every row gets the new value,
							// which matches the single-row layout kept by InsertRecord.
							iSql = "UPDATE " + this.GetTableName() +
									" SET " +
									this.GetFN_Field1() + " = " + iField1;
							iRowsAffected = this.Execute(iSql);
							iResult = (iRowsAffected > 0);
						}
					} else {
						LibCyretra.Base.LibMsg.Programmer("Validacion dio false");
					}
				}
			} catch (Exception exc) {
				LibCyretra.Base.LibError.ShowProgrammer(exc, "GeneralInformation U");
			}
			return iResult;
		}
		//CSBLock(UpdateRecordFunction)


		//CSBLock(ExecuteFunction)
		private int Execute(string valSql) {
			// Runs a non-query on mConnection without opening it and returns the affected row
			// count; exceptions from ExecuteNonQuery are not caught here and reach the caller.
			int iResult;
			DbCommand iCommand = mFabrica.CreateCommand();
			iCommand.CommandType = CommandType.Text;
			iCommand.CommandText = valSql;
			iCommand.CommandTimeout = LibCyretra.DefGen.LibDefGen.ProgramInfo.CMTO;
			iCommand.Connection = mConnection;
			iResult = iCommand.ExecuteNonQuery();
			try {
				iCommand.Dispose();
			} catch {
			}
			return iResult;
		}
		//CSBLock(ExecuteFunction)


		//CSBLock(ToSqlValueFunction)
		private string ToSqlValue(string valValue) {
			// Builds a quoted SQL literal by turning each single quote into a concatenation with
			// the dialect's character function. On SQL Server a'b becomes 'a' +  CHAR(39)  + 'b';
			// on Access the pipe is also split out with CHR(124). For other types both helpers
			// return empty strings after a programmer message, so each quote becomes two quotes.
			String Value_ToSqlValueFunction;
			if (LibCyretra.Base.LibString.InStr(valValue, "'", 0) >= 0) {
				valValue = LibCyretra.Base.LibString.Replace(valValue, "'", "'" + CharConcat(mDbType) + Char(39) + CharConcat(mDbType) + "'");
			}
			if (mDbType == LibCyretra.DbAdo.eDataBaseType.DbAccess && LibCyretra.Base.LibString.InStr(valValue, "|", 0) >= 0) {
				valValue = LibCyretra.Base.LibString.Replace(valValue, "|", "'" + CharConcat(mDbType) + Char(124) + CharConcat(mDbType) + "'");
			}
			Value_ToSqlValueFunction = "'" + valValue + "'";
			return Value_ToSqlValueFunction;
		}
		//CSBLock(ToSqlValueFunction)

		//CSBLock(CharFunction)
		private string Char(byte valOrdinal) {
			// Returns the dialect's character function padded with spaces, e.g. " CHAR(39) " on
			// SQL Server; SQLite and other types fall to the default branch.
			switch (mDbType){	
				case LibCyretra.DbAdo.eDataBaseType.DbAccess:
					return " CHR(" + valOrdinal  + ") ";
				case LibCyretra.DbAdo.eDataBaseType.DbSqlServer:
					return " CHAR(" + valOrdinal  + ") ";
				default:
					LibCyretra.Base.LibMsg.Programmer("Falta programar");
					return "";
			} 
		}
		//CSBLock(CharFunction)

		//CSBLock(CharConcatFunction)
		private string CharConcat(LibCyretra.DbAdo.eDataBaseType valDbType) {
			// Returns the string concatenation operator: & on Access, + on SQL Server.
			switch (valDbType){
				case LibCyretra.DbAdo.eDataBaseType.DbAccess:
					return " & ";
				case LibCyretra.DbAdo.eDataBaseType.DbSqlServer:
					return " + ";
				default:
					LibCyretra.Base.LibMsg.Programmer("Falta programar");
					return "";
			}
		}
		//CSBLock(CharConcatFunction)

		//CSBLock(SearchGeneralInformationActualFunction)
		internal bool fSearchGeneralInformationActual() {
			// Public entry that asks for the programmer message when a table had to be created.
			return fSearchGeneralInformationActual(true);
		}

		//CSBLock(SearchGeneralInformationActualFunction1)
		private bool fSearchGeneralInformationActual(bool valShowMessageIfNotFound){		
			// On the first call per instance it attempts to create the table; if creation
			// succeeded it writes the default record and may show the ERROR 2525G message. It then
			// always reloads the record and returns true on every path, so callers' success
			// branches depend on later steps.
			if (this.mExistenceOfTheTableWasValidated == false) {
				mExistenceOfTheTableWasValidated = true;
				if (CreateTableIfNotExist(false)) {
					this.sInsertarElRecordDeGeneralInformation();
					if (valShowMessageIfNotFound) {
						LibCyretra.Base.LibMsg.Programmer("ERROR 2525G. Comuníquese con " + LibCyretra.DefGen.LibDefGen.CyretraName());
					}
				}
			}
			this.SetValuesWithDataSet();
			return true;			
		}
		//CSBLock(SearchGeneralInformationActualFunction1)
		//CSBLock(SearchGeneralInformationActualFunction)

		//CSBLock(fGetNuevaFechaTopeFunction)
		private DateTime fGetNuevaFechaTope() {
			// Starts from today plus one month; for credit programs it first recalculates the
			// credit dates and then uses the credit end date instead when today is already past it
			// or when the month-ahead date would go beyond it. Example: with credit ending 15 days
			// from today, the one-month date is later, so the credit end date is returned.
			DateTime iFechaTopeNueva;
			iFechaTopeNueva = LibCyretra.Base.LibDate.AddsNMonths(LibCyretra.Base.LibDate.Today(), 1, false);
			if (LibCyretra.DefGen.LibDefGen.IsCreditProgram) {
				gProteccion.sCalculaFechasDeCredito();
				if (LibCyretra.Base.LibDate.F1IsGreaterThanF2(LibCyretra.Base.LibDate.Today(), gProteccion.fGetFechaFinDeCredito())) {
					iFechaTopeNueva = gProteccion.fGetFechaFinDeCredito();
				} else if (LibCyretra.Base.LibDate.F1IsGreaterThanF2(iFechaTopeNueva, gProteccion.fGetFechaFinDeCredito())) {
					iFechaTopeNueva = gProteccion.fGetFechaFinDeCredito();
				}
			}
			return iFechaTopeNueva;
		}
		//CSBLock(fGetNuevaFechaTopeFunction)

		//CSBLock(fActualizaLaFechaDeLaTablaFunction)
		private bool fActualizaLaFechaDeLaTabla(bool valEsUsuarioMaster, bool valEstoyCorrigiendoFecha, out string refErrorMsg){		
			// Rejects only a clock that went back: when today is later than the stored last entry
			// the daily count resets and the date moves to today; when today is earlier, a master
			// outside credit mode (or one correcting the date) still resets, while anyone else
			// fails with AFDE: 524. Example: last entry tomorrow and an additional user gives
			// false. A master also refreshes the deadline, special value, multiuser flag and
			// master name before saving.
			bool fActualizaLaFechaDeLaTabla = false;
			refErrorMsg = "";
			if (this.fSearchGeneralInformationActual()) {
				if (LibCyretra.Base.LibDate.F1IsGreaterThanF2(LibCyretra.Base.LibDate.Today(), this.FechaUltimaEntrada)) {
					this.NumeroDeEntradasEnElDia = 0; // INICIALIZA EL NUMERO DE ENTRADAS EN UN DIA
					this.FechaUltimaEntrada = LibCyretra.Base.LibDate.Today();
				} else {
					if (valEsUsuarioMaster && (LibCyretra.DefGen.LibDefGen.IsCreditProgram == false || valEstoyCorrigiendoFecha)) {
						this.NumeroDeEntradasEnElDia = 0; // INICIALIZA EL NUMERO DE ENTRADAS EN UN DIA
						this.FechaUltimaEntrada = LibCyretra.Base.LibDate.Today();
					} else if (LibCyretra.Base.LibDate.F1IsEqualToF2(LibCyretra.Base.LibDate.Today(), this.FechaUltimaEntrada) == false) {
						refErrorMsg = "AFDE: 524.";
						return false;
					}
				}
				// The hour is stamped for every caller, including additional users, before the
				// record is written.
				this.HoraUltimaEntrada = LibCyretra.Base.LibDate.CurrentHourAsStr;
				if (valEsUsuarioMaster) {
					this.FechaTopeParaEjecutar = this.fGetNuevaFechaTope();
					this.ValorDeLaCaracteristicaEspecial = LibCyretra.DefGen.LibDefGen.ValorDeLaCaracteristicaEspecial;
					this.EsUnProgramaMultiusuario = gProteccion.fVerificaSiEsMultiusuario();
					this.NombreComputadorMaster = LibCyretra.Base.LibApp.MachineName();
				}
				if (this.UpdateRecord()) {
					fActualizaLaFechaDeLaTabla = true;		
					if (valEsUsuarioMaster) {						
						string filePath = "";
						try {
							// The file is deleted and then written, so Master.txt holds only the
							// current master name; an error here is shown but leaves the returned
							// value true.
							filePath = System.IO.Path.Combine(LibCyretra.DefGen.LibWorkPaths.LogicUnitDir, "Master.txt");
							LibCyretra.Base.LibIO.DeleteFile(filePath);
							LibCyretra.IOMng.LibFile.WriteLineInFile(filePath, "Nombre Computador Máster: " + this.NombreComputadorMaster);
						}catch (Exception exc){
							LibCyretra.Base.LibError.Show(exc,LibCyretra.DefGen.LibWorkPaths.LogicUnitDir + ";" + filePath);
						}							
					}
				} else {
					refErrorMsg = "AFDE: 542."; // Actualiza la Fecha de la Tabla
				}
			} else {
				refErrorMsg = "AFDE: 545."; // Actualiza la Fecha de la Tabla (si existe o nó)
			}
			return fActualizaLaFechaDeLaTabla;
		}
		//CSBLock(fActualizaLaFechaDeLaTablaFunction)
		//CSBLock(fActualizaTablaDeFechasDeEntradaFunction)
		internal bool fActualizaTablaDeFechasDeEntrada(bool valEsUnUsuarioMaster, bool valEstoyCorrigiendoFecha)
		{		
			// Makes sure the table exists before updating. On failure, additional users first get
			// the guidance message, the program is then marked as demo in LibDefGen, and a warning
			// shows the AFDE code when there is one.
			StringBuilder iMensajeFechaDeEjecucionErronea = new StringBuilder();			
			this.CreateTableIfNotExist(false);			
			bool fActualizaTablaDeFechasDeEntrada = false;
			string errorMsg;
			fActualizaTablaDeFechasDeEntrada = fActualizaLaFechaDeLaTabla(valEsUnUsuarioMaster, valEstoyCorrigiendoFecha, out errorMsg);
			if (fActualizaTablaDeFechasDeEntrada == false) {
				if (LibCyretra.DefGen.LibDefGen.IsAdditionalUser){
					sManejoDeFechasIncorrectasParaUsuarioAdicional();
				}
				LibCyretra.DefGen.LibDefGen.IsDemoProgram = true;
				iMensajeFechaDeEjecucionErronea.Append("Error al actualizar fechas de Ejecución. Comuníquese con ");
				iMensajeFechaDeEjecucionErronea.Append(LibCyretra.DefGen.LibDefGen.CyretraName());
				iMensajeFechaDeEjecucionErronea.AppendLine(".");
				if (errorMsg.Length > 0){
					iMensajeFechaDeEjecucionErronea.Append("\nCódigo: ");
					iMensajeFechaDeEjecucionErronea.AppendLine(errorMsg);
				}
				LibCyretra.Base.LibMsg.Warning(iMensajeFechaDeEjecucionErronea, "Validación de Licencia", LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramName);				
			}			
			return fActualizaTablaDeFechasDeEntrada;
		}
		//CSBLock(fActualizaTablaDeFechasDeEntradaFunction)

		//CSBLock(fActualizaFechasDeEjecucionComputadorMasterFunction)
		internal bool fActualizaFechasDeEjecucionComputadorMaster(){		
			// Master computers run the update without date correction.
			return fActualizaTablaDeFechasDeEntrada(true, false);			
		}
		//CSBLock(fActualizaFechasDeEjecucionComputadorMasterFunction)

		//CSBLock(fActualizaFechasDeEjecucionUsuarioAdicionalFunction)
		internal bool fActualizaFechasDeEjecucionUsuarioAdicional(){		
			// Additional users run the update as non-master, so only the daily fields and hour are
			// changed.
			return fActualizaTablaDeFechasDeEntrada(false, false);			
		}
		//CSBLock(fActualizaFechasDeEjecucionUsuarioAdicionalFunction)
		private string fCalculaLaHoraTope(){		
			// Reads the first two characters of the stored hour (MidVisualBasic is one-based) as
			// hours; above 1 it subtracts 4 and appends the rest from position 3. Example:
			// "10:25:30" gives 6, and the result is IntToStr2(6) followed by ":25:30". Hours 0 or
			// 1 give "00:00:00".
			string fCalculaLaHoraTope = "";
			int iHorasIntervaloDeTolerencia = LibCyretra.Base.LibConvert.ToInt(LibCyretra.Base.LibString.MidVisualBasic(this.HoraUltimaEntrada, 1, 2));
			if (iHorasIntervaloDeTolerencia > 1) {
				iHorasIntervaloDeTolerencia = iHorasIntervaloDeTolerencia - 4;
				fCalculaLaHoraTope = LibCyretra.Base.LibConvert.IntToStr2(iHorasIntervaloDeTolerencia) + LibCyretra.Base.LibString.MidVisualBasic(HoraUltimaEntrada, 3, 6);
			} else {
				fCalculaLaHoraTope = "00:00:00";
			}
			return fCalculaLaHoraTope;
		}
		/// <summary>
		/// Shared closing sentence for the date prompts built by
		/// fTextoFechaAnteriorAlaUltimaEjecucion and fMensajeInsertarFechaDelDiaDeHoy.
		/// </summary>
		private string fParteFinalDelMensajeDePeticionDefechas(){		
			return "Le estamos pidiendo la fecha para verificar la correctitud de la fecha de su computador.";}
		//CSBLock(fTextoFechaAnteriorAlaUltimaEjecucionFunction)
		private string fTextoFechaAnteriorAlaUltimaEjecucion(){		
			return "Parece ser que su computador tiene la fecha errada o, si está en red, algún computador tiene la fecha adelantada." + LibCyretra.Base.LibString.CRLF() + LibCyretra.Base.LibString.CRLF() + this.fParteFinalDelMensajeDePeticionDefechas();
		}
		//CSBLock(fTextoFechaAnteriorAlaUltimaEjecucionFunction)

		//CSBLock(sPeticionDeClaveParaCorregirLaFechaSub)
		private void sPeticionDeClaveParaCorregirLaFecha(string valSerialDeCorreccionDeFecha, DateTime valFechaDelComputadorQueSolicitoLaClave){		
			// Additional users never get the key dialog; they see the guidance message and return.
			// Others get LibFrmScreenUpdateDate in date-correction mode (true, false), the
			// opposite flags from the entry-count variant, and HasToExitApp copies the dialog's
			// answer.
			if(LibCyretra.DefGen.LibDefGen.IsAdditionalUser){
				sManejoDeFechasIncorrectasParaUsuarioAdicional();
				return;
			}
			LibFrmScreenUpdateDate iLibFrmScreenUpdateDateClass = new LibFrmScreenUpdateDate(gProteccion, this);
			iLibFrmScreenUpdateDateClass.InitLookAndFeel(valSerialDeCorreccionDeFecha, valFechaDelComputadorQueSolicitoLaClave, true, false);		
			iLibFrmScreenUpdateDateClass.ShowDialog();
			HasToExitApp = iLibFrmScreenUpdateDateClass.HasToExitApplication;
		}
		//CSBLock(sPeticionDeClaveParaCorregirLaFechaSub)

		//CSBLock(fActualizaValoresDeCambioDeFechaFunction)
		private bool fActualizaValoresDeCambioDeFecha(string valClaveDeValidacionCambioDeFecha, DateTime valFechaDelComputadorQueSolicitoLaClave){
			// After the search it reloads from the store. Only non-additional users change the
			// record: count set to 1, new key and request date; an additional user just rewrites
			// what was loaded. The result is UpdateRecord's.
			if (this.fSearchGeneralInformationActual()) {
				this.SetValuesWithDataSet();
				if(LibCyretra.DefGen.LibDefGen.IsAdditionalUser == false){
					this.NumeroDeEntradasEnElDia = 1;
					this.ClaveCambiarFechaTope = valClaveDeValidacionCambioDeFecha;
					this.FechaDePeticionDeClave = valFechaDelComputadorQueSolicitoLaClave;
				}				
				if (this.UpdateRecord()) {
					return true;
				}
			}
			return false;
		}
		//CSBLock(fActualizaValoresDeCambioDeFechaFunction)

		//CSBLock(sCambiaLosValoresDeCorreccionDeFechaSub)
		internal void sCambiaLosValoresDeCorreccionDeFecha(string valSerialDeCorreccionDeFecha, DateTime valFechaDelComputadorQueSolicitoLaClave){		
			// The boolean from fActualizaValoresDeCambioDeFecha is ignored here.
			this.fActualizaValoresDeCambioDeFecha(valSerialDeCorreccionDeFecha, valFechaDelComputadorQueSolicitoLaClave);
		}
		//CSBLock(sCambiaLosValoresDeCorreccionDeFechaSub)

		//CSBLock(sProcesoDeValidacionDeLaFechaDeEjecucionPorEnvioClaveSub)
		private void sProcesoDeValidacionDeLaFechaDeEjecucionPorEnvioClave(){
			// If a key was already requested today, the stored key and request date are reused and
			// no date prompt appears; otherwise the user must confirm today's date, a new serial
			// is generated and saved, and only then does the key dialog open. A rejected date
			// confirmation skips the dialog. Additional users only get the guidance message.
			bool iLasFechasDeHoyPorNumeroDeEntradasSonIguales;
			bool iTodoEstuvoBien;
			string iClaveCambiarFechaTope;
			DateTime iFechaDelComputadorQueSolicitoLaClave;			
			iFechaDelComputadorQueSolicitoLaClave = LibCyretra.Base.LibDate.Today();			
			iClaveCambiarFechaTope = "";
			iLasFechasDeHoyPorNumeroDeEntradasSonIguales = true;
			iTodoEstuvoBien = true;
			if(LibCyretra.DefGen.LibDefGen.IsAdditionalUser){
				sManejoDeFechasIncorrectasParaUsuarioAdicional();
				return;
			}
			// Equality with today is what marks an open request;
			// sLimpiaLosDatosDePeticionDeCorreccionDeFecha clears it by writing a past date.
			if (LibCyretra.Base.LibDate.F1IsEqualToF2(this.FechaDePeticionDeClave, LibCyretra.Base.LibDate.Today())) {
				iLasFechasDeHoyPorNumeroDeEntradasSonIguales = false;
				iClaveCambiarFechaTope = this.ClaveCambiarFechaTope;
				iFechaDelComputadorQueSolicitoLaClave = this.FechaDePeticionDeClave;
			}
			if (iLasFechasDeHoyPorNumeroDeEntradasSonIguales) {
				if (this.fIngresaUnaFechaDeHoyValida(fTextoFechaAnteriorAlaUltimaEjecucion(), true, true)) {					
					iClaveCambiarFechaTope = gProteccion.fGeneraSerialDeCorreccionDeFechaONumeroDeEntradas();
					iFechaDelComputadorQueSolicitoLaClave = LibCyretra.Base.LibDate.Today();					
					this.sCambiaLosValoresDeCorreccionDeFecha(iClaveCambiarFechaTope, iFechaDelComputadorQueSolicitoLaClave);
				} else {
					iTodoEstuvoBien = false;
				}
			}
			if (iTodoEstuvoBien) {			
				this.sPeticionDeClaveParaCorregirLaFecha(iClaveCambiarFechaTope, iFechaDelComputadorQueSolicitoLaClave);
			}
		}
		//CSBLock(sProcesoDeValidacionDeLaFechaDeEjecucionPorEnvioClaveSub)

		//CSBLock(fMensajeInsertarFechaDelDiaDeHoyFunction)
		private string fMensajeInsertarFechaDelDiaDeHoy(){		
			// Prompt text used when the day changed since the last entry or when the deadline
			// sentinel is found.
			return "Esta es la primera vez en el día que se usa el sistema o su computador tiene la fecha adelantada. " + LibCyretra.Base.LibString.CRLF() + LibCyretra.Base.LibString.CRLF() + this.fParteFinalDelMensajeDePeticionDefechas();
		}
		//CSBLock(fMensajeInsertarFechaDelDiaDeHoyFunction)
		
		//CSBLock(fIngresaUnaFechaDeHoyValidaFunction)
		private bool fIngresaUnaFechaDeHoyValida(string TextoDelMensajeEnLaPantalla, bool valTerminarPrograma, bool valConMensaje){		
			// When the special session parameter is active it first shows the stored dates and the
			// credit end date. The dialog's validity answer becomes the result; if the user did
			// not choose to exit and the date was rejected, an error may be shown and, with
			// valTerminarPrograma, HasToExitApp is forced true. Every caller in this class passes
			// true for both flags.
			StringBuilder iMensajeError = new StringBuilder();
			bool fIngresaUnaFechaDeHoyValida = false;
			if (LibCyretra.DefGen.LibSpecialSession.IsActiveShowLicensingDatesParameter()) {
				iMensajeError.Append("Fecha de Hoy: ");
				iMensajeError.Append(LibCyretra.Base.LibDate.Today());
				iMensajeError.Append("\nFecha Tope Ejecucion: ");
				iMensajeError.Append(LibCyretra.Base.LibConvert.ToStr(this.FechaTopeParaEjecutar));
				iMensajeError.Append("\nFecha Petición de clave: ");
				iMensajeError.Append(LibCyretra.Base.LibConvert.ToStr(this.FechaDePeticionDeClave));
				iMensajeError.Append("\nFecha Ultima Entrada: ");
				iMensajeError.Append(LibCyretra.Base.LibConvert.ToStr(this.FechaUltimaEntrada));
				iMensajeError.Append("\nFecha Fin credito: ");
				iMensajeError.Append(LibCyretra.Base.LibConvert.ToStr(gProteccion.fGetFechaFinDeCredito()));
				LibCyretra.Base.LibMsg.Warning(iMensajeError, "INFO PROGRAMADOR", LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramName);
			}
			LibFrmAskTodaysDate iLibFrmAskTodaysDateClass = new LibFrmAskTodaysDate(TextoDelMensajeEnLaPantalla);				
			iLibFrmAskTodaysDateClass.ShowDialog();
			fIngresaUnaFechaDeHoyValida = iLibFrmAskTodaysDateClass.EsUnaFechaValida;						
			HasToExitApp = iLibFrmAskTodaysDateClass.HasToExitApplication;
			if (HasToExitApp == false && fIngresaUnaFechaDeHoyValida == false) {
				if (valConMensaje) {										
					iMensajeError = new StringBuilder();
					iMensajeError.Append("La fecha que usted ingresó no se corresponde con la fecha del computador, por lo que el programa se cerrará. ");
					iMensajeError.Append(LibCyretra.Base.LibString.CRLF());
					iMensajeError.Append(LibCyretra.Base.LibString.CRLF());
					iMensajeError.Append("Verifique la fecha, corríjala y vuelva a entrar al programa. ");
					LibCyretra.Base.LibMsg.Error(iMensajeError, "Validación de Fecha", LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramName);
				}					
				if (valTerminarPrograma) {						
					fIngresaUnaFechaDeHoyValida = false;
					HasToExitApp = true;
				}
			}
			return fIngresaUnaFechaDeHoyValida;
		}
		//CSBLock(fIngresaUnaFechaDeHoyValidaFunction)
		
		//CSBLock(fLaFechaEsValidaFunction)
		private bool fLaFechaEsValida(){		
			// Three cases: a non-additional user whose deadline still equals the fixed date
			// literal here and who is within credit is asked for today's date; a date between the
			// last entry and the deadline is valid outright on the same day and prompts on a later
			// day; anything else starts the key-request process and returns false whatever the
			// dialog does. Example: last entry three days ago with the deadline ahead gives the
			// prompt.
			bool fLaFechaEsValida = false;
			if (LibCyretra.DefGen.LibDefGen.IsAdditionalUser == false && LibCyretra.Base.LibDate.F1IsEqualToF2(this.FechaTopeParaEjecutar, LibCyretra.Base.LibConvert.ToDate("1/1/1990")) && LibCyretra.Base.LibDate.F1IsLessOrEqualThanF2(LibCyretra.Base.LibDate.Today(), gProteccion.fGetFechaFinDeCredito())) {
				//Esto ocurre cuando se registra alguna licencia
				fLaFechaEsValida = fIngresaUnaFechaDeHoyValida(fMensajeInsertarFechaDelDiaDeHoy(), true, true);
			} else if (LibCyretra.Base.LibDate.F1IsGreaterOrEqualThanF2(LibCyretra.Base.LibDate.Today(), this.FechaUltimaEntrada) && LibCyretra.Base.LibDate.F1IsLessOrEqualThanF2(LibCyretra.Base.LibDate.Today(), this.FechaTopeParaEjecutar)) {
				if (LibCyretra.Base.LibDate.F1IsEqualToF2(LibCyretra.Base.LibDate.Today(), this.FechaUltimaEntrada)) {
					fLaFechaEsValida = true;
				} else {
					fLaFechaEsValida = fIngresaUnaFechaDeHoyValida(fMensajeInsertarFechaDelDiaDeHoy(), true, true);
				}
			} else {
				sProcesoDeValidacionDeLaFechaDeEjecucionPorEnvioClave();
			}
			return fLaFechaEsValida;
		}
		//CSBLock(fLaFechaEsValidaFunction)

		//CSBLock(falta_programarFunction)
		private bool fLaHoraEsValida(){
			return true;
		}
		//CSBLock(falta_programarFunction)

		//CSBLock(fLaFechaYlaHoraSonValidasFunction)
		private bool fLaFechaYlaHoraSonValidas(){		
			// The result comes from fLaFechaEsValida alone.
			bool fLaFechaYlaHoraSonValidas = fLaFechaEsValida();
			return fLaFechaYlaHoraSonValidas;
		}
		//CSBLock(fLaFechaYlaHoraSonValidasFunction)
		
		//CSBLock(fVerificaCorrectitudDeLasFechasDeEjecucionFunction)
		internal bool fVerificaCorrectitudDeLasFechasDeEjecucion(){		
			// On any failure the global flags are downgraded after the message: demo on, and
			// multiuser, additional user and credit off, so later code sees a demo program.
			bool fVerificaCorrectitudDeLasFechasDeEjecucion = this.fSearchGeneralInformationActual();
			if (fVerificaCorrectitudDeLasFechasDeEjecucion) {
				fVerificaCorrectitudDeLasFechasDeEjecucion = this.fLaFechaYlaHoraSonValidas();
				if (fVerificaCorrectitudDeLasFechasDeEjecucion == false) {
					LibProteccion.sMensajeFechasInvalidas();
				}
			}

			if (fVerificaCorrectitudDeLasFechasDeEjecucion == false) {
				LibCyretra.DefGen.LibDefGen.IsDemoProgram = true;
				LibCyretra.DefGen.LibDefGen.IsMultiUserVersion = false;
				LibCyretra.DefGen.LibDefGen.IsAdditionalUser = false;
				LibCyretra.DefGen.LibDefGen.IsCreditProgram = false;
			}
			return fVerificaCorrectitudDeLasFechasDeEjecucion;
		}
		//CSBLock(fVerificaCorrectitudDeLasFechasDeEjecucionFunction)
		private void sMensajeUsuarioAdicionalInvalido(){
			// Builds and shows the warning for a computer that may not run as an additional user;
			// it changes no state.
			StringBuilder iMensajeDeRespuesta = new StringBuilder();			
			iMensajeDeRespuesta.Append("No se cumplen las condiciones para permitir el acceso a un usuario adicional. ");
			iMensajeDeRespuesta.Append(LibCyretra.Base.LibString.CRLF());
			iMensajeDeRespuesta.Append(LibCyretra.Base.LibString.CRLF());
			iMensajeDeRespuesta.Append("Verifique que ha sido instalado un programa multiusuario antes de activar un usuario adicional.");
			iMensajeDeRespuesta.Append(LibCyretra.Base.LibString.CRLF());			
			iMensajeDeRespuesta.Append(LibCyretra.Base.LibString.CRLF());
			iMensajeDeRespuesta.Append("Si el sistema es multiusuario, ingrese al sistema desde el computador ");
			iMensajeDeRespuesta.Append("\"Master\" (el computador desde donde se instaló inicialmente el sistema) ");
			iMensajeDeRespuesta.Append("y luego pruebe ingresar de nuevo con este computador.");			
			iMensajeDeRespuesta.Append(LibCyretra.Base.LibString.CRLF());
			iMensajeDeRespuesta.Append(LibCyretra.Base.LibString.CRLF());
			iMensajeDeRespuesta.Append("Si ha probado todas estas alternativas y aun el programa aparece como demostrativo, comuníquese con ");
			iMensajeDeRespuesta.Append(LibCyretra.DefGen.LibDefGen.CyretraName());
			iMensajeDeRespuesta.Append(".");			
			LibCyretra.Base.LibMsg.Warning(iMensajeDeRespuesta, "Validación de Licencia", LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramName);
		}
		//CSBLock(sVerificaLasCondicionesDeUnUsuarioAdicionalSub)
		internal void sVerificaCondicionesDeUnUsuarioAdicional(){		
			// A computer may run as an additional user only when the stored record says the
			// program is multiuser; then the date check runs and downgrades flags itself on
			// failure. Otherwise the program is marked demo, the additional-user flag is cleared,
			// and the warning is shown.
			bool iSePermiteUnUsuarioAdicional = this.fSePermiteElUsoDeUnUsuarioAdicional();
			if (iSePermiteUnUsuarioAdicional){
				if (this.fVerificaCorrectitudDeLasFechasDeEjecucion()){
					return;					
				}
			} else {
				LibCyretra.DefGen.LibDefGen.IsDemoProgram = true;
				LibCyretra.DefGen.LibDefGen.IsAdditionalUser = false;				
				this.sMensajeUsuarioAdicionalInvalido();
			}				
		}
		//CSBLock(sVerificaLasCondicionesDeUnUsuarioAdicionalSub)

		//CSBLock(fSePermiteElUsoDeUnUsuarioAdicionalFunction)
		internal bool fSePermiteElUsoDeUnUsuarioAdicional(){		
			// Returns the stored multiuser flag after loading the record.
			bool fSePermiteElUsoDeUnUsuarioAdicional = this.fSearchGeneralInformationActual();		
			if (fSePermiteElUsoDeUnUsuarioAdicional) {
				fSePermiteElUsoDeUnUsuarioAdicional = this.EsUnProgramaMultiusuario;
			}
			return fSePermiteElUsoDeUnUsuarioAdicional;
		}
		//CSBLock(fSePermiteElUsoDeUnUsuarioAdicionalFunction)

		//CSBLock(fAumentaElNumeroDeEntradasAlSistemaEnElDiaFunction)
		internal bool fAumentaElNumeroDeEntradasAlSistemaEnElDia(){
			// Reloads, then increments the stored count; single-user programs outside credit mode
			// reset to 0 first, so they always save 1. Example: stored 3 gives 4 on a multiuser or
			// credit program and 1 otherwise.
			if (this.fSearchGeneralInformationActual()) {
				this.SetValuesWithDataSet();
				if(LibCyretra.DefGen.LibDefGen.IsMultiUserVersion == false && LibCyretra.DefGen.LibDefGen.IsCreditProgram == false){
					this.NumeroDeEntradasEnElDia = 0;
				}
				this.NumeroDeEntradasEnElDia = this.NumeroDeEntradasEnElDia + 1;
				if (this.UpdateRecord()) {
					return true;
				}
			}
			return false;
		}
		//CSBLock(fAumentaElNumeroDeEntradasAlSistemaEnElDiaFunction)

		//CSBLock(fInicializaElNumeroDeEntradasAlSistemaEnElDiaFunction)
		internal bool fInicializaElNumeroDeEntradasAlSistemaEnElDia(){
			// Reloads so the other fields come from the store, then saves with the count at 0.
			if (this.fSearchGeneralInformationActual()) {						
				this.SetValuesWithDataSet();
				this.NumeroDeEntradasEnElDia = 0;
				if (this.UpdateRecord()) {
					return true;
				}
			}
			return false;
		}
		//CSBLock(fInicializaElNumeroDeEntradasAlSistemaEnElDiaFunction)

		//CSBLock(fSetValorCampoEsMultiusuarioFunction)
		internal bool fSetValorCampoEsMultiusuario(bool valEsMultiusuario){
			// Returns UpdateRecord's result, so false means the flag was not written.
			bool fSetValorCampoEsMultiusuario = false;
			if (this.fSearchGeneralInformationActual()) {								
				this.EsUnProgramaMultiusuario = valEsMultiusuario;
				fSetValorCampoEsMultiusuario = this.UpdateRecord();
			}
			return fSetValorCampoEsMultiusuario;
		}
		//CSBLock(fSetValorCampoEsMultiusuarioFunction)

		//CSBLock(fSetMultiusuarioEnFalseFunction)
		internal bool fSetMultiusuarioEnFalse(){		
			return fSetValorCampoEsMultiusuario(false);
		}
		//CSBLock(fSetMultiusuarioEnFalseFunction)
		
		//CSBLock(fSetMultiusuarioEnTrueFunction)
		internal bool fSetMultiusuarioEnTrue(){		
			return fSetValorCampoEsMultiusuario(true);
		}
		//CSBLock(fSetMultiusuarioEnTrueFunction)
		
		//CSBLock(sLimpiaLosDatosDePeticionDeCorreccionDeFechaSub)
		internal void sLimpiaLosDatosDePeticionDeCorreccionDeFecha(){		
			// Writes a four-space key and a fixed past request date so the request date no longer
			// equals today; through fActualizaValoresDeCambioDeFecha a non-additional user also
			// gets the count set to 1.
			DateTime iFechaDelComputadorQueSolicitoLaClave;
			string iClaveCambiarFechaTope;
			iFechaDelComputadorQueSolicitoLaClave = LibCyretra.Base.LibConvert.ToDate("1/1/1980");
			iClaveCambiarFechaTope = "    ";
			this.fActualizaValoresDeCambioDeFecha(iClaveCambiarFechaTope, iFechaDelComputadorQueSolicitoLaClave);
		}
		//CSBLock(sLimpiaLosDatosDePeticionDeCorreccionDeFechaSub)

		//CSBLock(sProcesoDeValidacionDeEntradasAlSistemaSub)
		internal void sProcesoDeValidacionDeEntradasAlSistema(){		
			// If a key was already requested today, the stored key and date are reused. Otherwise
			// a warning is shown (not to additional users), a new serial is generated and saved
			// through ChangeValueOfCorrectingNumberOfEntries, and then the entry-count key dialog
			// is requested either way.
			StringBuilder iMensajeDeRespuesta = new StringBuilder();
			string iClaveCambiarFechaTope;
			DateTime iFechaDelComputadorQueSolicitoLaClave;
			if (LibCyretra.Base.LibDate.F1IsEqualToF2(this.FechaDePeticionDeClave, LibCyretra.Base.LibDate.Today())) {
				// CASO DE USO DOS (DISTINTO USUARIO = DISTINTO PROGRAMA)						
				iClaveCambiarFechaTope = this.ClaveCambiarFechaTope;
				iFechaDelComputadorQueSolicitoLaClave = this.FechaDePeticionDeClave;
			} else {
				// CASO DE USO 1 (MISMO USUARIO = MISMO PROGRAMA)						
				iMensajeDeRespuesta.Append("Se ha alcanzado el límite máximo de entradas al sistema en un día. ");
				iMensajeDeRespuesta.Append(LibCyretra.Base.LibString.CRLF());
				iMensajeDeRespuesta.Append(LibCyretra.Base.LibString.CRLF());
				iMensajeDeRespuesta.Append("A continuación le será solicitada cierta información para continuar con la ejecución de su programa.");				
				if (LibCyretra.DefGen.LibDefGen.IsAdditionalUser == false) {
					LibCyretra.Base.LibMsg.Warning(iMensajeDeRespuesta, "Validación de Licencia", LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramName);
				}
				iClaveCambiarFechaTope = gProteccion.fGeneraSerialDeCorreccionDeFechaONumeroDeEntradas();
				iFechaDelComputadorQueSolicitoLaClave = LibCyretra.Base.LibDate.Today();
				this.ChangeValueOfCorrectingNumberOfEntries(iClaveCambiarFechaTope, LibCyretra.Base.LibDate.Today());
			}
			this.sPeticionDeClaveParaCorregirElNumeroDeEntradas(iClaveCambiarFechaTope, iFechaDelComputadorQueSolicitoLaClave);
		}
		//CSBLock(sProcesoDeValidacionDeEntradasAlSistemaSub)

		//CSBLock(sPeticionDeClaveParaCorregirElNumeroDeEntradasSub)
		private void sPeticionDeClaveParaCorregirElNumeroDeEntradas(string valSerialDeCorreccionDeFecha, DateTime valFechaDelComputadorQueSolicitoLaClave){		
			// Additional users are handled by ManagementNumberOfEntriesForAdditionalUser; others
			// get LibFrmScreenUpdateDate in entry-count mode (false, true).
			if (LibCyretra.DefGen.LibDefGen.IsAdditionalUser) {
				this.ManagementNumberOfEntriesForAdditionalUser();
				return;
			}
			LibFrmScreenUpdateDate iLibFrmScreenUpdateDateClass = new LibFrmScreenUpdateDate(gProteccion, this);
			iLibFrmScreenUpdateDateClass.InitLookAndFeel(valSerialDeCorreccionDeFecha, valFechaDelComputadorQueSolicitoLaClave, false, true);
			iLibFrmScreenUpdateDateClass.ShowDialog();
			HasToExitApp = iLibFrmScreenUpdateDateClass.HasToExitApplication;
		}
		//CSBLock(sPeticionDeClaveParaCorregirElNumeroDeEntradasSub)

		
		//CSBLock(sManejoDeFechasIncorrectasParaUsuarioAdicionalSub)
		private void sManejoDeFechasIncorrectasParaUsuarioAdicional(){
			// The master name shown comes from LibDefGen.NameOfComputerMaster, set whenever a
			// record with a name slot is loaded; the method ends with mHasToExitApp false, so this
			// path alone never asks the application to close.
			StringBuilder iMensajeDeRespuesta = new StringBuilder();
			iMensajeDeRespuesta.Append("Parece haber un problema en la fecha de su computador. Haga lo siguiente: ");
			iMensajeDeRespuesta.Append("\n1. Verifique que la fecha de su computador esté correcta, si no lo está, corríjala e ingrese nuevamente al programa.");
			iMensajeDeRespuesta.Append("\n2. Ubique el computador 'MASTER' (computador desde el cual se instaló la licencia) e ingrese al programa");
			if (LibCyretra.DefGen.LibDefGen.NameOfComputerMaster.Length > 0) {
				iMensajeDeRespuesta.Append(". Según archivo, el nombre del computador MASTER es: " + LibCyretra.DefGen.LibDefGen.NameOfComputerMaster);
			}
			iMensajeDeRespuesta.Append(". Una vez que lo haya hecho, intente nuevamente entrar al programa en este computador.");
			iMensajeDeRespuesta.Append("\n3. Diríjase al Menú G y ejecute la opción 'Administre su Licencia...'. Una vez allí, desinstale la licencia del programa.");			
			LibCyretra.Base.LibMsg.Warning(iMensajeDeRespuesta, "Validación de Licencia", LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramName);
			mHasToExitApp = false;
		}
		//CSBLock(sManejoDeFechasIncorrectasParaUsuarioAdicionalSub)

		//CSBLock(fValidarLaFechaSiCambioRespectoALaUltimaEntradaMasterFunction)
		internal bool fValidarLaFechaSiCambioRespectoALaUltimaEntradaMaster(){		
			// Additional users always get false and single-user programs always true, without
			// loading anything. A multiuser master passes when the stored last entry is today and
			// is otherwise asked to confirm today's date.
			if (LibCyretra.DefGen.LibDefGen.IsAdditionalUser){
				return false;
			} else if (LibCyretra.DefGen.LibDefGen.IsMultiUserVersion == false) {
				return true;
			} else {
				if (this.fSearchGeneralInformationActual()) {
					if (LibCyretra.Base.LibDate.F1IsEqualToF2(this.FechaUltimaEntrada, LibCyretra.Base.LibDate.Today())) {
						return true;
					}
					return fIngresaUnaFechaDeHoyValida("Esta es la primera vez en el día que se usa el sistema o su computador tiene la fecha 'CAMBIADA'. " + LibCyretra.Base.LibString.CRLF() + LibCyretra.Base.LibString.CRLF() + fParteFinalDelMensajeDePeticionDefechas(), true, true);					
				} else {
					return false;
				}
			}				
		}
		//CSBLock(fValidarLaFechaSiCambioRespectoALaUltimaEntradaMasterFunction)

		//CSBLock(ChangeClaveCambiarFechaToepSub)
		internal void ChangeClaveCambiarFechaTope(string valNewKey){
			// Stores the new key and saves; UpdateRecord's result is ignored.
			if (this.fSearchGeneralInformationActual()) {				
				this.ClaveCambiarFechaTope = valNewKey;
				this.UpdateRecord();
			}
		}
		//CSBLock(ChangeClaveCambiarFechaToepSub)

		//CSBLock(ChangeValueOfCorrectingNumberOfEntriesSub)
		internal void ChangeValueOfCorrectingNumberOfEntries(string valNewSerialKey, DateTime valDateOfComputerThatRequestTheKey){
			this.UpgradeValuesOfChangeNumberOfEntries(valNewSerialKey, valDateOfComputerThatRequestTheKey);
		}
		//CSBLock(ChangeValueOfCorrectingNumberOfEntriesSub)
		//CSBLock(UpgradeValuesOfChangeNumberOfEntriesFunction)
		private bool UpgradeValuesOfChangeNumberOfEntries(string valNewSerialKey, DateTime valDateOfComputerThatRequestTheKey){		
			// The count is captured before the reload, so the new value is the in-memory count
			// plus one, not the stored one. Example: memory 2 and stored 5 saves 3. The fields
			// change unless the program is multiuser and this is an additional user; the record is
			// rewritten either way.
			int iActualNumbersOfEntries = this.NumeroDeEntradasEnElDia;
			if (this.fSearchGeneralInformationActual()) {
				this.SetValuesWithDataSet();				
				if(LibCyretra.DefGen.LibDefGen.IsMultiUserVersion == false || (LibCyretra.DefGen.LibDefGen.IsMultiUserVersion && LibCyretra.DefGen.LibDefGen.IsAdditionalUser == false)){
					//este seteo se realiza si no se esta en entornos multiusuario
					//este seteo se realiza si se esta en entorno multiusuario pero la entrada la realiza un USUARIO MASTER
					this.NumeroDeEntradasEnElDia = iActualNumbersOfEntries + 1;
					this.ClaveCambiarFechaTope = valNewSerialKey;
					this.FechaDePeticionDeClave = valDateOfComputerThatRequestTheKey;
				}				
				if (this.UpdateRecord()) {
					return true;
				}
			}
			return false;
		}
		//CSBLock(UpgradeValuesOfChangeNumberOfEntriesFunction)
		//CSBLock(ManagementNumberOfEntriesForAdditionalUserSub)
		private void ManagementNumberOfEntriesForAdditionalUser(){
			// Warns the user, then HasToExitApp takes the result of the license reactivation
			// process.
			StringBuilder iMensajeDeRespuesta = new StringBuilder();
			iMensajeDeRespuesta.Append("Parece haber un problema en el número de entradas del día. ");
			iMensajeDeRespuesta.Append("Trate de entrar desde el computador 'MASTER' (el computador desde el cual se registró este programa)");
			LibCyretra.Base.LibMsg.Warning(iMensajeDeRespuesta, "Validación de Licencia", LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramName);			
			HasToExitApp = LibProteccion.ExecuteProcessReactiveLicense(false);		
		}
		//CSBLock(ManagementNumberOfEntriesForAdditionalUserSub)

		//CSBLock(falta_programarFunction1)
		private bool ConectarABaseDeDatos(){
			// File mode succeeds at once and leaves mFabrica and mConnection unset, which is why
			// every database path first checks the provider or core language. On success the
			// connection stays open for the life of the instance; any exception is shown and gives
			// false.
			bool fLaConexionFueExitosa = false;
			if (mProviderName.Equals("NONE")) {
				return true;
			}
			try {
				mFabrica = DbProviderFactories.GetFactory(mProviderName);
				mConnection = mFabrica.CreateConnection();
				mConnection.ConnectionString = mConnectionString;
				mConnection.Open();
				if (mConnection.State != ConnectionState.Closed) {
					fLaConexionFueExitosa = true;
				}
			} catch (Exception exc) {
				LibCyretra.Base.LibError.Show(exc);
			}
			return fLaConexionFueExitosa;
		}
		//CSBLock(falta_programarFunction1)

		//CSBLock(falta_programarFunction2)
		private string CreateTable(string valTableName){
			// SQL Server tables are created in the dbo schema; Access and SQLite use the bare
			// name.
			switch (mDbType){
				case LibCyretra.DbAdo.eDataBaseType.DbAccess:
					return " CREATE TABLE " + valTableName;
				case LibCyretra.DbAdo.eDataBaseType.DbSqlServer:
					return " CREATE TABLE dbo." + valTableName;
				case LibCyretra.DbAdo.eDataBaseType.DbSQLite:
					return " CREATE TABLE " + valTableName;
				default:
					LibCyretra.Base.LibMsg.Programmer("Falta programar");
					return "";
			}
		}
		//CSBLock(falta_programarFunction2)

		public bool ResetDbAccessLocationAndReconnectIfRequired(string valNewPathOfDbFileName) {
			// Requires the new file to exist. It swaps the logic-unit database path inside the
			// connection string; when the string does not change it returns false. Otherwise the
			// connection is closed if needed, given the new string, and reopened only if it had
			// been open; true means the string was replaced and any reopened connection is not
			// closed.
			bool ResetDbAccessLocationAndReconnectIfRequired = false;
			bool mConnectionWasOpened = false;
			if (!LibCyretra.Base.LibIO.FileExists(valNewPathOfDbFileName)) {
				return ResetDbAccessLocationAndReconnectIfRequired;
			}
			string iLogicunitPath = LibCyretra.DefGen.LibWorkPaths.LogicUnitDir + LibCyretra.DefGen.LibProduct.DataBaseName(LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramInitials, true);
			string newConnectionString = "";
			newConnectionString = LibCyretra.Base.LibString.Replace(mConnectionString, iLogicunitPath,valNewPathOfDbFileName);
			//Es posible que no haya cambiado el destino en los.gwk
			//esta comprobacion y el esta asignacion es parte del valor agregado de este metodo
			try {
				if (LibCyretra.Base.LibString.S1IsEqualToS2(newConnectionString, mConnectionString) == false) {
					mConnectionString = newConnectionString;
					if (mConnection.State != ConnectionState.Closed) {
						mConnectionWasOpened = true;
						mConnection.Close();
					}
					mConnection.ConnectionString = mConnectionString;
					if (mConnectionWasOpened) {
						mConnection.Open();
						if (mConnection.State != ConnectionState.Closed) {
							ResetDbAccessLocationAndReconnectIfRequired = true;
						}
					} else {
						ResetDbAccessLocationAndReconnectIfRequired = true;
					}
				}
			} catch (Exception exc) {
				LibCyretra.Base.LibError.Show(exc);
			}
			return ResetDbAccessLocationAndReconnectIfRequired;
		}

		/// <summary>
		/// Any state other than Closed counts as opened, and a null connection counts as closed.
		/// </summary>
		private static bool IsOpened(DbConnection refConnection){	
			bool fIsOpened = false;
			if ((refConnection != null) && (refConnection.State != ConnectionState.Closed)) {			
				fIsOpened = true;
			}
			return fIsOpened;
		}

		/// <summary>
		/// DSN strings are left as they are and give false. Otherwise every Provider= segment is
		/// dropped (case-insensitive) and a 45-second connection timeout is appended. Example:
		/// "Provider=X;Data Source=srv;Initial Catalog=db" becomes "Data Source=srv;Initial
		/// Catalog=db;Connection TimeOut=45;".
		/// </summary>
		private static bool TryParseOleCnStrToNetCnStr(string valOleConnection, out string outConnectionString){
			int i;
			bool Result = false;
			string[] iConnectionElement = null;
			StringBuilder iNewConnection = new StringBuilder();
			outConnectionString = valOleConnection;
			if (LibCyretra.Base.LibString.IndexOf(valOleConnection, "DSN=")< 0) {
				iConnectionElement = valOleConnection.Split(';');
				for (i = 0; i < iConnectionElement.Length; i++) {
					if (iConnectionElement[i].StartsWith("Provider=", System.StringComparison.CurrentCultureIgnoreCase) == false) {
						iNewConnection.Append(iConnectionElement[i] + ";");
					}
				}
				// le agrego el timeout que se elimino por la equivalencia OLE DB <-> .NET
				iNewConnection.Append("Connection TimeOut=45;");
				outConnectionString = iNewConnection.ToString();
				Result = true;
			} 
			return Result;
		}
		
		private static bool TryParseOdbcCnStrToNetCnStr(string valOdbcConnection, out string outConnectionString){
			int i;
			bool Result = false;
			string[] iConnectionElement;
			StringBuilder iNewConnection = new StringBuilder();
			LibCyretra.Base.LibMsg.Error("RUTINA INCOMPLETA", "TryParseOdbcCnStrToNetCnStr");
			outConnectionString = valOdbcConnection;
			if (LibCyretra.Base.LibString.IndexOf(valOdbcConnection, "DSN=") >= 0) {
				iConnectionElement = valOdbcConnection.Split(';');
				for (i = 0; i < iConnectionElement.Length; i++) {
					if (iConnectionElement[i].StartsWith("DSN=", System.StringComparison.CurrentCultureIgnoreCase) == false) {
						iNewConnection.Append(iConnectionElement[i] + ";");
					} else {
						iNewConnection.Append("Driver={SQL Native Client};");
					}
				}				
				outConnectionString = iNewConnection.ToString();
				Result = true;
			}
			return Result;
		}
		/// <summary>
		/// Blocks parameterless construction, since every instance needs LibProteccion and a
		/// connection string.
		/// </summary>
		private LibGeneralInformationNav() {
		}

		/// <summary>
		/// The order matters: the connection string is decrypted before the provider is chosen. For
		/// "V" a string containing .JET. stays OleDb on Access; any other is tried as a SqlClient
		/// string, and the type is SQL Server either way. "C" uses SQLite and "P" file mode. A
		/// failed connection only shows a programmer message, and the instance is still built.
		/// </summary>
		public LibGeneralInformationNav(LibProteccion initProteccion, string valConnectionStringEncrypted){		
			this.gProteccion = initProteccion;
			mHasToExitApp = false;
			if (LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramCoreLang == "V") {
				mIsAccesingToOldVbaTableStructure = true;
			}
			mConnectionString = new LibCyretra.Encrypt.LibEncrypt().DecryptText(valConnectionStringEncrypted, "3");
			if (LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramCoreLang == "V") {
				mProviderName = "System.Data.OleDb";
				if (LibCyretra.Base.LibString.InStr(mConnectionString, ".JET.", 0, false) > 0) {
					mDbType = LibCyretra.DbAdo.eDataBaseType.DbAccess;
				} else {
					string xNewConnection;
					if (TryParseOleCnStrToNetCnStr(mConnectionString, out xNewConnection)) {
						mProviderName = "System.Data.SqlClient";
						mConnectionString = xNewConnection;
					}
					mDbType = LibCyretra.DbAdo.eDataBaseType.DbSqlServer;
				}
			} else if (LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramCoreLang == "C") {
				mProviderName = "Mono.Data.Sqlite";
				mDbType = LibCyretra.DbAdo.eDataBaseType.DbSQLite;
			} else if (LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramCoreLang == "P") {
				mProviderName = "NONE";
				mDbType = LibCyretra.DbAdo.eDataBaseType.NotAssigned;
			}
			if (ConectarABaseDeDatos() == false) {
				LibCyretra.Base.LibMsg.Programmer("No pude conectarme a la base de datos para abrir la conexion de la protección GI.");
			}
		}
	}

}
