/*
 * Decides at startup whether the program runs licensed, as an additional user or in demo mode, and
 * publishes the outcome through LibDefGen flags and a protection file. A serial number of the form
 * initials-validation key-version is read or created through gRegSoftware and split into fields,
 * and a stored registration key is cut into four four-digit blocks whose digits encode product,
 * user mode, credit mode, a base date and version. Validation compares those blocks against the
 * serial fields and dates, and then multiuser, credit and entry-count conditions are checked
 * against shared data through LibGeneralInformationNav. The instance fields are shared state:
 * fLeeYDistribuyeLaClave must run before any check that reads SiglasEnArchivo, ClaveDeValidacion
 * or VersionEnArchivo, and the date fields only hold values after the methods that compute them.
 * On every path through sChequeaSiEsUnProgramaEnDemostracion, EndOfCheckIfDemoPrograma writes the
 * resulting flags to the protection file.
 */
using System;
using System.Text;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace LibCyretra.Protection
{
    /// <summary>
    /// Holds one pass of license evaluation; a fresh instance starts with every key and date field
    /// unset, so the static entry points create their own instance rather than sharing one.
    /// </summary>
    internal class LibProteccion
    {
        /// <summary>
        /// Reads, writes and names the stored serial number, registration key and additional-user
        /// key for a given set of program initials.
        /// </summary>
        LibRegSoftware gRegSoftware;
        /// <summary>
        /// Performs the digit-only encryption and decryption used for the registration key, the
        /// transfer key and the correction keys.
        /// </summary>
        LibProNum gProNum;
        /// <summary>
        /// Filled by fLeeYDistribuyeLaClave from the stored serial; these three values are later
        /// joined again with dashes into LibDefGen.VersionSerial.
        /// </summary>
        String SiglasEnArchivo;
        String VersionEnArchivo;
        /// <summary>
        /// Four-digit key from the serial; CalculaLaClave derives the expected first registration
        /// block from it, and its first digit keys the transfer-key encryption.
        /// </summary>
        String ClaveDeValidacion;
        /// <summary>
        /// Base date obtained by adding the days in the second registration block to 1/1/2000; the
        /// other three dates are computed from it.
        /// </summary>
        DateTime FechaDelArchivo;
        /// <summary>
        /// Credit window, inclusive at both ends: starts on FechaDelArchivo and ends 92 days later.
        /// </summary>
        DateTime FechaDeInicioCredito;
        DateTime FechaFinDeCredito;
        /// <summary>
        /// One year after FechaDelArchivo; the program version date must be later than this, and
        /// the startup notices about the service policy compare it with today.
        /// </summary>
        DateTime FechaTopeDeActualizacion;
        /// <summary>
        /// Four-character slices of the decrypted registration key: block 1 is the check value,
        /// block 2 the day count, block 3 holds product ID (chars 1-2), multiuser digit (3) and
        /// credit digit (4), block 4 holds the special-feature digit (1) and version digits (2-4).
        /// </summary>
        String ClaveDeRegistro1Decripted;
        String ClaveDeRegistro2Decripted;
        String ClaveDeRegistro3Decripted;
        String ClaveDeRegistro4Decripted;
        /// <summary>
        /// Raw blocks as typed into the registration dialog through the sSetClaveDeRegistro
        /// setters; sDesencriptaElCodigo joins and decrypts them into the Decripted fields.
        /// </summary>
        String ClaveDeRegistro1;
        String ClaveDeRegistro2;
        String ClaveDeRegistro3;
        String ClaveDeRegistro4;
        /// <summary>
        /// Set by EndOfCheckIfDemoPrograma just before FillFile, which writes through it, so
        /// FillFile must not run before that assignment.
        /// </summary>
        LibProtecFileWriter insFile;
        /// <summary>
        /// Backing field for NewPathDbAccess; stays null unless a registration or additional-user
        /// dialog supplies a path.
        /// </summary>
        string mNewPathDbAccess;
        
        public LibProteccion()
        {
            gRegSoftware = new LibRegSoftware();
            gProNum = new LibProNum();
        }
        /// <summary>
        /// Número máximo de entradas por día para multiusuario 
        /// </summary>
        /// <returns></returns>
        private int NUMERO_MAXIMO_DE_ENTRADAS_EN_UN_DIA_MULTIUSUARIO()
        {
            return 100;
        }
        /// <summary>
        /// Número máximo de entradas por día para monoUsuario 
        /// </summary>
        /// <returns></returns>
        private int NUMERO_MAXIMO_DE_ENTRADAS_EN_UN_DIA_MONOUSUARIO()
        {
            return 25;
        }

        /// <summary>
        /// Determina el número máximo de entradas por día para multiusuario o monouuario
        /// dependiendo del tipo de licencia del programa 
        /// </summary>
        /// <returns></returns>
        private int GetNumeroMaximoDeEntradasEnUnDia()
        {
            return LibDefGen.IsMultiUserVersion ? NUMERO_MAXIMO_DE_ENTRADAS_EN_UN_DIA_MULTIUSUARIO() : NUMERO_MAXIMO_DE_ENTRADAS_EN_UN_DIA_MONOUSUARIO();
        }
        /// <summary>
        /// The four setters only store text; nothing is validated until sDesencriptaElCodigo and
        /// fLaClaveDeRegistroEsCorrecta run.
        /// </summary>
        internal void sSetClaveDeRegistro1(String NewValue)
        {
            ClaveDeRegistro1 = NewValue;
        }

        internal void sSetClaveDeRegistro2(String NewValue)
        {
            ClaveDeRegistro2 = NewValue;
        }

        internal void sSetClaveDeRegistro3(String NewValue)
        {
            ClaveDeRegistro3 = NewValue;
        }

        internal void sSetClaveDeRegistro4(String NewValue)
        {
            ClaveDeRegistro4 = NewValue;
        }

        internal string fGetClaveDeValidacion()
        {
            return ClaveDeValidacion;
        }

        internal void sSetClaveDeValidacion(string NewValue)
        {
            ClaveDeValidacion = NewValue;
        }

        internal string fGetSiglasEnArchivo()
        {
            return SiglasEnArchivo;
        }

        internal void sSetSiglasEnArchivo(string NewValue)
        {
            SiglasEnArchivo = NewValue;
        }

        internal string fGetVersionEnArchivo()
        {
            return VersionEnArchivo;
        }

        internal void sSetVersionEnArchivo(string NewValue)
        {
            VersionEnArchivo = NewValue;
        }

        /// <summary>
        /// Genera de manera aleatoria la clave de validación de cuatro dígitos
        /// que identifica al programa
        /// </summary>
        /// <returns></returns>
        private String fGeneraLaClaveDeValidacion()
        {
            String valText = "";
            int varValor;
            varValor = LibMath.GenerateRandomNumber();
            valText = varValor.ToString();
            valText = LibText.FillWithCharToLeft(valText, "0", 4);
            return valText;
        }

        /// <summary>
        /// Passes true so a missing serial is generated and written; returns true if a serial
        /// already existed or the write was confirmed.
        /// </summary>
        internal bool fSiNoExisteElNumeroSerialThenLoCrea()
        {
            bool varResul;
            varResul = fExisteElNumeroSerial(true);
            return varResul;
        }

        /// <summary>
        /// Asigna los valores apropiados al número de serial para
        /// poder revisar la información correspondiente contenida en
        /// dicho archivo
        /// </summary>
        /// <returns></returns>
        internal bool fLeeYDistribuyeLaClave(bool valShowMsg)
        {
            StringBuilder varTextoAAgregar = new StringBuilder();
            bool varResul = false;
            String varNumeroSerial;
            int Indice = 0;
            varNumeroSerial = gRegSoftware.fLeeElNumeroSerial(LibDefGen.ProgramInfo.ProgramInitials);
            if (varNumeroSerial.Length > 0)
            {
                // obtengo en la variable SiglasEnArchivo las siglas de Cyretra
                // obtengo en la variable ClaveDeValidacion la clave que permite generar el resto de la información.
                // la variable Indice guarda la longitud de la cadena y me ayuda a saltar hasta el próximo guión
                // obtengo en la variable Version la clave que refleja la versión del programa
                Indice = LibString.InStr(varNumeroSerial, "-") + 1;
                SiglasEnArchivo = LibString.MidVisualBasic(varNumeroSerial, 1, Indice - 1);
                ClaveDeValidacion = LibString.MidVisualBasic(varNumeroSerial, Indice + 1, 4);
                // Skips over initials, validation key and both dashes to reach the version part.
                Indice = LibString.Len(SiglasEnArchivo) + LibString.Len(ClaveDeValidacion) + 2;
                VersionEnArchivo = LibString.MidVisualBasic(varNumeroSerial, Indice + 1, 4);
                varResul = true;
            }
            else if (valShowMsg)
            {
                varTextoAAgregar.Append("No se pudo leer el Número Serial. ");
                varTextoAAgregar.Append(LibString.CRLF());
                varTextoAAgregar.Append("Comuníquese con ");
                varTextoAAgregar.Append(LibDefGen.CyretraName());
                varTextoAAgregar.Append(".");
                LibMsg.Error(varTextoAAgregar, "Validación de Licencia", 
                    LibDefGen.ProgramInfo.ProgramName);
            }
            return varResul;
        }

        /// <summary>
        /// Lee la clave de registro del programa y la desencripta para obtener
        /// la información de seguridad 
        /// </summary>
        /// <returns></returns>
        bool fLeeLaInformacionDeSeguridad()
        {
            bool varResul;
            String varTextoAuxiliar = "";
            varResul = false;
            varTextoAuxiliar = gRegSoftware.fReadRegistrationKey(LibDefGen.ProgramInfo.ProgramInitials, false);
            if (varTextoAuxiliar.Length > 0)
            {
                ClaveDeRegistro1Decripted = LibString.MidVisualBasic(varTextoAuxiliar, 1, 4);
                ClaveDeRegistro2Decripted = LibString.MidVisualBasic(varTextoAuxiliar, 5, 4);
                ClaveDeRegistro3Decripted = LibString.MidVisualBasic(varTextoAuxiliar, 9, 4);
                ClaveDeRegistro4Decripted = LibString.MidVisualBasic(varTextoAuxiliar, 13, 4);
                varResul = true;
            }
            return varResul;
        }

        /// <summary>
        /// Establece la clave de registro a partir de la primera clave
        /// </summary>
        /// <returns></returns>
        internal bool fGrabaLaInformacionDeSeguridad(String valProtectionKey)
        {
            StringBuilder varTextoAAgregar = new StringBuilder();
            bool varResul = false;
            if (gRegSoftware.fWriteRegistrationKey( gProNum.DesEncriptaSoloNumerico(valProtectionKey,3)))
            {
                varResul = true;
            }
            else
            {
                varTextoAAgregar.Append("No se pudo grabar la información de seguridad (3). ");
                varTextoAAgregar.Append(LibString.CRLF());
                varTextoAAgregar.Append("Comuníquese con ");
                varTextoAAgregar.Append(LibDefGen.CyretraName());
                varTextoAAgregar.Append(".");
                LibMsg.Error(varTextoAAgregar, "Instalación de Licencia",
                    LibDefGen.ProgramInfo.ProgramName);
            }
            return varResul;
        }

        /// <summary>
        /// Verifica que las siglas contenidas en la información del archivo de seguridad
        /// coincidan con las siglas del programa
        /// </summary>
        /// <returns></returns>
        bool fElCodigoDelProgramaEsElCorrecto(bool ShowMessage)
        {
            StringBuilder varTextoAAgregar = new StringBuilder();
            bool varResul = false;
            String valProductoNameStr2 = LibString.MidVisualBasic(ClaveDeRegistro3Decripted, 1, 2);
            short valProductoID = (short)LibConvert.ToInt(valProductoNameStr2);
            if (LibString.S1IsEqualToS2(LibProduct.ToInitials(valProductoID), SiglasEnArchivo))
            {
                varResul = true;
            }
            else if (ShowMessage)
            {
                varTextoAAgregar.Append("Está utilizando una Clave de Registro para ");
                varTextoAAgregar.Append("otro programa de ");
                varTextoAAgregar.Append(LibDefGen.CyretraName());
                varTextoAAgregar.Append(". Verifique que está introduciendo el código de programa correcto.");
                LibMsg.Warning(varTextoAAgregar, "Validación de Licencia",
                    LibDefGen.ProgramInfo.ProgramName);
            }
            return varResul;
        }

        /// <summary>
        /// Despliega mensaje indicando que la clave de registro es inválida
        /// comunicandose con el área de soporte en caso de considerar necesario 
        /// check clave de licencia
        /// </summary>
        private void sAlertClaveDeRegistroInvalida()
        {
            StringBuilder varTextoAAgregar = new StringBuilder();
            varTextoAAgregar.Append("Está utilizando una Clave de Registro inválida. ");
            varTextoAAgregar.Append("Verifique que está introduciendo la Clave correctamente o comuníquese con ");
            varTextoAAgregar.Append(LibDefGen.CyretraName());
            varTextoAAgregar.Append(".");
            LibMsg.Warning(varTextoAAgregar, "Validación de Licencia", 
                LibDefGen.ProgramInfo.ProgramName);
        }

        /// <summary>
        /// Derives the expected block 1 from ClaveDeValidacion and compares it with the decrypted
        /// block 1. Example: key "1234" gives CalculaLaClave "259", padded on the left to "0259",
        /// which must equal block 1 exactly.
        /// </summary>
        bool fLaClaveDeAccesoEsCorrecta(bool ShowMessage)
        {
            bool varResul = false;
            String varControlString;
            varControlString = CalculaLaClave(ClaveDeValidacion);
            // CalculaLaClave drops leading zeros by converting to an integer, so padding back to
            // four characters is needed for the string comparison.
            varControlString = LibText.FillWithChar(eAlignmentType.Left, varControlString, '0', 4);
            if (ClaveDeRegistro1Decripted == varControlString)
            {
                varResul = true;
            }
            else if (ShowMessage)
            {
                sAlertClaveDeRegistroInvalida();
            }
            return varResul;
        }

        /// <summary>
        /// Compares version digits with separators and zeros removed on both sides. Example:
        /// version "1.20" in the serial reduces to "12", and block 4 "5120" yields "120" from
        /// position 2, which also reduces to "12", so they match. Removing zeros means versions
        /// that differ only by zeros, such as 1.2 and 1.02, compare equal.
        /// </summary>
        bool fLaVersionDelProgramaEsCorrecta(bool ShowMessage)
        {
            bool varResul = false;
            String varVersionControl;
            varVersionControl = VersionEnArchivo;
            varVersionControl = LibString.EraseInvalidCharsFromText(varVersionControl, ".-*0");
            String varVersionAuxiliar = LibString.MidVisualBasic(ClaveDeRegistro4Decripted, 2, 3);
            varVersionAuxiliar = LibString.EraseInvalidCharsFromText(varVersionAuxiliar, "0");
            if (varVersionControl == varVersionAuxiliar)
            {
                varResul = true;
            }
            if (!varResul)
            {
                if (ShowMessage)
                {
                    sAlertClaveDeRegistroInvalida();
                }
            }
            return varResul;
        }

        /// <summary>
        /// Loads the stored key if block 3 is still empty, then treats any multiuser digit of 1 or
        /// above (third character of block 3) as multiuser; digit 0 or a non-numeric result gives
        /// false.
        /// </summary>
        internal bool fVerificaSiEsMultiusuario()
        {
            bool varResul = false;
            if (LibString.Len(ClaveDeRegistro3Decripted) == 0)
            {
                fLeeLaInformacionDeSeguridad();
            }
            string valIndicadorDeProducto = LibString.MidVisualBasic(ClaveDeRegistro3Decripted, 3, 1);
            if (LibConvert.ToInt(valIndicadorDeProducto) >= 1)
            {
                varResul = true;
            }
            return varResul;
        }

        /// <summary>
        /// Same lazy load as fVerificaSiEsMultiusuario; only the exact character "1" in position 4
        /// of block 3 marks a credit program.
        /// </summary>
        internal bool fVerificaSiEsUnProgramaACredito()
        {
            bool varResul = false;
            String varIndicadorDeProducto;
            if (LibString.Len(ClaveDeRegistro3Decripted) == 0)
            {
                fLeeLaInformacionDeSeguridad();
            }
            varIndicadorDeProducto = LibString.MidVisualBasic(ClaveDeRegistro3Decripted, 4, 1);
            if (varIndicadorDeProducto == "1")
            {
                varResul = true;
            }
            return varResul;
        }

        /// <summary>
        /// Copies the first digit of block 4 into the global special-feature value; Substring
        /// throws if block 4 is empty, so this is only called after validation has passed.
        /// </summary>
        void sBuscaValorDeLaCaracteristicaEspecial()
        {
            LibDefGen.ValorDeLaCaracteristicaEspecial = LibConvert.ToInt(ClaveDeRegistro4Decripted.Substring(0, 1));
        }

        /// <summary>
        /// Example: block 2 "0366" adds 366 days to 1/1/2000, giving 1/1/2001, since 2000 is a leap
        /// year.
        /// </summary>
        void sGetFechaDelArchivo()
        {
            if (LibString.Len(ClaveDeRegistro2Decripted) == 0)
            {
                fLeeLaInformacionDeSeguridad();
            }
            DateTime F = LibConvert.ToDate( "1/1/2000");
            int form = LibConvert.ToInt(ClaveDeRegistro2Decripted);
            F = F.AddDays(form);
            FechaDelArchivo = F;
        }

        /// <summary>
        /// Recomputes both credit dates from the stored block on every call. Example: base date
        /// 1/1/2001 gives an end date of 3/4/2001 (92 days: 31 in January, 28 in February, 31 in
        /// March, plus 2).
        /// </summary>
        internal void sCalculaFechasDeCredito()
        {
            sGetFechaDelArchivo();
            FechaDeInicioCredito = FechaDelArchivo;
            FechaFinDeCredito = (FechaDelArchivo.AddDays(92));
        }

        /// <summary>
        /// Recomputes before returning, so repeated calls in the expiry notice each re-derive the
        /// date.
        /// </summary>
        internal DateTime fGetFechaFinDeCredito()
        {
            sCalculaFechasDeCredito();
            return FechaFinDeCredito;
        }

        /// <summary>
        /// Example: base date 1/1/2001 sets the update cutoff to 1/1/2002.
        /// </summary>
        void sCalculaFechaTopeDeActualizacion()
        {
            sGetFechaDelArchivo();
            FechaTopeDeActualizacion = (FechaDelArchivo.AddYears(1));
        }

        /// <summary>
        /// Strictly later is required: a program version dated exactly on the cutoff is rejected,
        /// one dated the day before is accepted.
        /// </summary>
        bool fElPeriodoDeVigenciaEsValido()
        {
            bool varResul = false;
            if (LibDate.F1IsGreaterThanF2(FechaTopeDeActualizacion, LibDefGen.ProgramInfo.DateOfVersion))
            {
                varResul = true;
            }
            return varResul;
        }

        /// <summary>
        /// Requires fLeeYDistribuyeLaClave to have filled the serial fields first. Runs three
        /// silent structural checks and shows one combined message on failure, then checks the
        /// update cutoff against the version date, and only then sets the multiuser, credit and
        /// special-feature globals. A credit program whose date falls outside its window returns
        /// false, is marked demo and, if requested, has its protection information erased.
        /// </summary>
        internal bool fLaInformacionEnElArchivoDeSeguridadEsValida(bool valShowMsg, 
            bool valEraseProtectInfoIfInvalidCreditDates)
        {
            StringBuilder varMensaje = new StringBuilder();
            bool varResul = false;
            if (!fLeeLaInformacionDeSeguridad())
            {
                return false;
            }
            // Short-circuit order: product code, then access key, then version; the first failing
            // check skips the rest.
            varResul = fElCodigoDelProgramaEsElCorrecto(false) && 
                fLaClaveDeAccesoEsCorrecta(false) && 
                fLaVersionDelProgramaEsCorrecta(false);
            if (!varResul)
            {
                if (valShowMsg)
                {
                    varMensaje.Append("La información de seguridad recopilada por ");
                    varMensaje.Append("el programa es inconsistente. Comuníquese con ");
                    varMensaje.Append(LibDefGen.CyretraName());
                    varMensaje.Append(".");
                    LibMsg.Error(varMensaje, "Validación de Licencia",
                        LibDefGen.ProgramInfo.ProgramName);
                }
            }
            else
            {
                // Runs only after the structural checks pass, so FechaTopeDeActualizacion is left
                // unset whenever the key is inconsistent.
                sCalculaFechaTopeDeActualizacion();
                varResul = fElPeriodoDeVigenciaEsValido();
                if (!varResul)
                {
                    if (valShowMsg)
                    {
                        varMensaje.Append("El periodo de actualizaciones ha expirado. Comuníquese con ");
                        varMensaje.Append(LibDefGen.CyretraName());
                        varMensaje.Append(" para renovar su contrato de mantenimiento de licencias o ");
                        varMensaje.Append("re-instale en su computador un programa de ");
                        varMensaje.Append(LibDefGen.ProgramInfo.ProgramName);
                        varMensaje.Append(" de versión anterior a la ");
                        varMensaje.Append(LibDefGen.ProgramInfo.ProgramVersion);
                        LibMsg.Warning(varMensaje, "Validación de Licencia",
                            LibDefGen.ProgramInfo.ProgramName);
                    }
                }
                else
                {
                    LibDefGen.IsMultiUserVersion = fVerificaSiEsMultiusuario();
                    LibDefGen.IsCreditProgram = fVerificaSiEsUnProgramaACredito();
                    sBuscaValorDeLaCaracteristicaEspecial();
                    // The date check shows its own message when valShowMsg is true; the erase step
                    // then also clears multiuser state and rewrites the protection file.
                    if (LibDefGen.IsCreditProgram && !fLaFechaDelComputadorEstaEntreElInicioYfinDeCredito(valShowMsg))
                    {
                        varResul = false;
                        if (valEraseProtectInfoIfInvalidCreditDates)
                        {
                            EraseProtectionInformation(true);
                        }
                        LibDefGen.IsDemoProgram = true;
                    }
                }
            }

            return varResul;
        }
        /// <summary>
        /// Builds a space-separated argument list from the three stored value names and asks the
        /// external helper to delete them. Only if the helper reports success does it optionally
        /// reset the multiuser flag in the database, confirm that everything is gone, delete
        /// Master.txt, reset the globals to demo and write the protection file with the exit flag
        /// set. Returns false if the helper or the confirmation fails.
        /// </summary>
        internal bool EraseProtectionInformation(bool valSetProgramInMonoUser)
        {
            bool varResul = false;
            string varSerialNumberToErase = "";
            string varRegistrationKeyToErase = "";
            string varNumberOfUsersKeyToErase = "";
            string switches;

            varSerialNumberToErase = gRegSoftware.SerialNumberToErase(LibDefGen.ProgramInfo.ProgramInitials);
            varRegistrationKeyToErase = gRegSoftware.RegistrationKeyOfOneProductToErase(LibDefGen.ProgramInfo.ProgramInitials);
            varNumberOfUsersKeyToErase = gRegSoftware.KeyCodeAdditionalUserToErase(LibDefGen.ProgramInfo.ProgramInitials);

            switches = varSerialNumberToErase + " " + varRegistrationKeyToErase + " " + varNumberOfUsersKeyToErase;
            if (LibPShell.ExecuteCALLANOR(eActionToInvokeCALLANOR.DelRk, switches))
            {
                LibGeneralInformationNav varGeneralInformation;
                varGeneralInformation = new LibGeneralInformationNav(this, clsDefProg.ConnectionString);
                if (valSetProgramInMonoUser)
                {
                    // The database flag is only touched when the current session was multiuser or
                    // credit; a plain mono-user license has nothing to reset there.
                    if (LibDefGen.IsMultiUserVersion || LibDefGen.IsCreditProgram)
                    {
                        varGeneralInformation.fSetMultiusuarioEnFalse();
                    }
                }
                varResul = ConfirmProtectionInfoDoesntExists(valSetProgramInMonoUser,varGeneralInformation);
                if (varResul)
                {
                    // Removing Master.txt matters because LeeLaInformacionDeLaLicenciaActual
                    // treats a demo installation that still finds that file as an additional user.
                    LibIO.DeleteFile(TextFileNameOfComputerMaster());
                    sInicializaValoresDeSeguridadDelSistema();
                    EndOfCheckIfDemoPrograma(true);//valWriteExitApplication
                }
            }
            return varResul;
       }
       
       /// <summary>
       /// Checks in a fixed order, serial, registration key, additional-user key, then the database
       /// multiuser flag, and remembers the stage in varPart so the error message names the first
       /// one still present. Stage 4 is only checked when valSetProgramInMonoUser is true; if the
       /// database row cannot be found there, the result stays true.
       /// </summary>
       bool ConfirmProtectionInfoDoesntExists(bool valSetProgramInMonoUser, LibGeneralInformationNav refInsGralInfo)
       {
            bool varResul = true;
            string varPart = "";
            varResul = (gRegSoftware.fLeeElNumeroSerial(LibDefGen.ProgramInfo.ProgramInitials).Length == 0);
            if (varResul)
            {
                varPart = "(2)";
                varResul = (gRegSoftware.fReadRegistrationKey(LibDefGen.ProgramInfo.ProgramInitials, false).Length == 0);
            }
            else
            {
                varPart = "(1)";
            }
            if (varResul)
            {
                varPart = "(3)";
                varResul = (gRegSoftware.fLeeKeyCodeUsuarioAdicional(LibDefGen.ProgramInfo.ProgramInitials).Length == 0);
            }
            if (varResul)
            {
                if (valSetProgramInMonoUser)
                {
                    varPart = "(4)";
                    if (LibDefGen.IsMultiUserVersion || LibDefGen.IsCreditProgram)
                    {
                        if (refInsGralInfo.fSearchGeneralInformationActual())
                        {
                            varResul = (!refInsGralInfo.EsUnProgramaMultiusuario);
                        }
                    }
                    else
                    {
                        varResul = true;
                    }
                }
            }
            if (!varResul)
            {
                StringBuilder varMensaje = new StringBuilder();
                varMensaje.Append("No se pudo trasladar la licencia. ");
                varMensaje.Append("Reinicie su computador como Administrador y vuelva a intentarlo. ");
                varMensaje.Append("Si no le funciona comuníquese con ");
                varMensaje.Append(LibDefGen.CyretraName());
                varMensaje.Append(" e indique que ocurrió el error 2 Sección ");
                varMensaje.Append(varPart);
                varMensaje.Append(".");
                LibMsg.Error(varMensaje, "Desinstalar Licencia",
                    LibDefGen.ProgramInfo.ProgramName);
            }
            return varResul;
        }

        /// <summary>
        /// Shows the demo dialog and acts on its choice. Registration and additional-user
        /// activation both ensure a serial exists and is parsed before opening their form, and skip
        /// the form if the serial still cannot be read. Both pass the database path chosen in the
        /// form to refGeneralInformation for reconnection. outExitApplication is set by the exit
        /// choice or by the additional-user form.
        /// </summary>
        private void sPantallaDeIntroduccion(out bool outExitApplication, ref LibGeneralInformationNav refGeneralInformation)
        {
            outExitApplication = false;
            LibFrmDemo varPantalla = new LibFrmDemo(this);
            varPantalla.ShowDialog();
            if (varPantalla.SelectedAction == LibFrmDemo.eDemoScreenAction.ExitApplication)
            {
                outExitApplication = true;
            }
            else if (varPantalla.SelectedAction == LibFrmDemo.eDemoScreenAction.RegisterProgram)
            {
                // Creating the serial first matters because the registration form works against
                // ClaveDeValidacion and VersionEnArchivo, which fLeeYDistribuyeLaClave fills.
                if (fSiNoExisteElNumeroSerialThenLoCrea())
                {
                    fLeeYDistribuyeLaClave(true);
                }
                if (fExisteElNumeroSerial(false))
                {
                    LibFrmRegister varRegisterScreen = new LibFrmRegister(this, refGeneralInformation);
                    varRegisterScreen.ShowDialog();
                    NewPathDbAccess = varRegisterScreen.NewPathForSharedDbAccess;
                    refGeneralInformation.ResetDbAccessLocationAndReconnectIfRequired(NewPathDbAccess);
                    varRegisterScreen.Dispose();
                }
            }
            else if (varPantalla.SelectedAction == LibFrmDemo.eDemoScreenAction.ActivateAdditionalUser)
            {
                if (fSiNoExisteElNumeroSerialThenLoCrea())
                {
                    fLeeYDistribuyeLaClave(true);
                }
                if (fExisteElNumeroSerial(false))
                {
                    LibFrmActivateAdditionalUser varFrmActivAdditionUser = new LibFrmActivateAdditionalUser();
                    varFrmActivAdditionUser.ShowDialog();
                    outExitApplication = varFrmActivAdditionUser.HasToExitApp;
                    if (!outExitApplication)
                    {
                        NewPathDbAccess = varFrmActivAdditionUser.NewPathForSharedDbAccess;
                        refGeneralInformation.ResetDbAccessLocationAndReconnectIfRequired(NewPathDbAccess);
                    }
                    varFrmActivAdditionUser.Dispose();
                }
            }
        }

        /// <summary>
        /// Resets every license global to the demo, single-user state so each evaluation starts
        /// from a known baseline rather than from a previous run's flags.
        /// </summary>
        private void sInicializaValoresDeSeguridadDelSistema()
        {
            LibDefGen.IsDemoProgram = true;
            LibDefGen.ProgramIsInAdvancedWay = false;
            LibDefGen.IsCreditProgram = false;
            LibDefGen.IsMultiUserVersion = false;
            LibDefGen.ValorDeLaCaracteristicaEspecial = 0;
            LibDefGen.IsAdditionalUser = false;
            LibDefGen.EstoyInstalandoUnUsuarioAdicional = false;
        }

        /// <summary>
        /// Main startup check. An installation marked as additional user skips serial validation
        /// entirely; otherwise a stored, parsable and valid key leaves demo mode. Demo
        /// installations see the introduction dialog. Licensed masters record the machine name,
        /// build VersionSerial and may get one notice: policy expired, policy ending within 30
        /// days, or credit ending within 7 days, checked in that order. Exceptions are shown rather
        /// than rethrown, and the finally block always writes the protection file.
        /// </summary>
        public void sChequeaSiEsUnProgramaEnDemostracion()
        {
            StringBuilder varMensaje = new StringBuilder();
            bool varExitApplication = false;
            try
            {
                LibGeneralInformationNav varGeneralInformation = new LibGeneralInformationNav(this, clsDefProg.ConnectionString);
                sInicializaValoresDeSeguridadDelSistema();
                if (gRegSoftware.fVerificaSiEsUnUsuarioAdicional(LibDefGen.ProgramInfo.ProgramInitials))
                {
                    LibDefGen.IsAdditionalUser = true;
                    LibDefGen.IsDemoProgram = false;
                }
                else
                {
                    if (this.fExisteElNumeroSerial(false))
                    {
                        if (this.fLeeYDistribuyeLaClave(true))
                        {
                            if (this.fLaInformacionEnElArchivoDeSeguridadEsValida(true, true))
                            {
                                LibDefGen.IsDemoProgram = false;
                            }
                        }
                    }
                }
                if (LibDefGen.IsDemoProgram)
                {
                    sPantallaDeIntroduccion(out varExitApplication, ref varGeneralInformation);
                }
                if (!LibDefGen.IsDemoProgram && !LibDefGen.IsAdditionalUser)
                {
                    // Only the licensed master machine records its name; additional users rely on
                    // the file created by the master.
                    IfNameIsNotEmptyAndFileComputerMasterNotExistsCreateIt(Environment.MachineName);
                    LibDefGen.VersionSerial = SiglasEnArchivo + "-" + ClaveDeValidacion + "-" + VersionEnArchivo + "   MASTER";
                    if (LibDate.F1IsLessThanF2(FechaTopeDeActualizacion, LibDate.Today()))
                    {
                        varMensaje.Append("Su Póliza de Asistencia y Servicios ha expirado. Llame al ");
                        varMensaje.Append(LibDefGen.CyretraPhoneNumber());
                        varMensaje.Append(" y renueve su póliza  para continuar disfrutando de sus numerosas ventajas.");
                        LibMsg.Information(varMensaje, "Póliza de Asistencia y Servicios",
                            LibDefGen.ProgramInfo.ProgramName);
                    }
                    else if (LibDate.DaysBetween2Dates(LibDate.Today(), FechaTopeDeActualizacion) < 31)
                    {
                        varMensaje.Append("El día ");
                        varMensaje.Append(LibConvert.ToStr(FechaTopeDeActualizacion, "dd/MM/yyyy"));
                        varMensaje.Append(" vence su Póliza de Asistencia y Servicios. Faltan ");
                        varMensaje.Append(LibDate.DaysBetween2Dates(LibDate.Today(), FechaTopeDeActualizacion));
                        varMensaje.Append(" días para su vencimiento. Llame al ");
                        varMensaje.Append(LibDefGen.CyretraPhoneNumber());
                        varMensaje.Append(" y renueve su póliza para continuar disfrutando de sus numerosas ventajas.");
                        LibMsg.Information(varMensaje, "Póliza de Asistencia y Servicios",
                            LibDefGen.ProgramInfo.ProgramName);
                    }
                    else if (LibDefGen.IsCreditProgram && 
                        LibDate.DaysBetween2Dates(LibDate.Today(), fGetFechaFinDeCredito()) <= 7 &&
                        LibDate.F1IsLessOrEqualThanF2(LibDate.Today(),fGetFechaFinDeCredito()))
                    {
                        varMensaje.Append("El día ");
                        varMensaje.Append(LibConvert.ToStr(fGetFechaFinDeCredito(), "dd/MM/yyyy"));
                        varMensaje.Append(" vence su programa a Crédito . Faltan ");
                        varMensaje.Append(LibDate.DaysBetween2Dates(LibDate.Today(), fGetFechaFinDeCredito()));
                        varMensaje.Append(" días para su vencimiento. Llame al ");
                        varMensaje.Append(LibDefGen.CyretraPhoneNumber());
                        varMensaje.Append(" y cancele su cuota para continuar utilizando este programa.");
                        LibMsg.Warning(varMensaje, "Vencimiento de Crédito",
                            LibDefGen.ProgramInfo.ProgramName);
                    }
                }
                // Skipped when the user already chose to exit; otherwise a failed
                // initial-conditions check turns into an exit request written to the protection
                // file.
                if (!varExitApplication && !VerifyInitialConditionsOfProgram(true, varExitApplication, varGeneralInformation))
                {
                    varExitApplication = true;
                } 
            }
            catch (Exception e)
            {
                LibError.Show(e);
            }
            finally
            {
                EndOfCheckIfDemoPrograma(varExitApplication);
            }
        }

        /// <summary>
        /// Always writes the protection file, even after errors earlier in the check; failures are
        /// shown and swallowed, so the caller cannot tell whether the file was written.
        /// </summary>
        private void EndOfCheckIfDemoPrograma(bool valWriteExitApplication)
        {
            try
            {
                insFile = new LibProtecFileWriter(clsDefProg.ProtectFileName);
                FillFile(valWriteExitApplication);
                insFile.Close();
            }
            catch (Exception e)
            {
                LibError.Show(e);
            }
        }

        /// <summary>
        /// Returns true only when the user count is correct, the daily entry limit is respected and
        /// the general-information object does not request an exit. Before the entry count it runs
        /// either the additional-user installation checks or the credit, multiuser and
        /// additional-user checks, depending on LibDefGen.EstoyInstalandoUnUsuarioAdicional.
        /// </summary>
        private bool VerifyInitialConditionsOfProgram(bool valCheckProtection, bool refExitApplication, LibGeneralInformationNav refGeneralInformation)
        {
            bool varResul = false;
            bool varIsOk = true;
            if (valCheckProtection)
            {
                varIsOk = MonoUserApplicationHasNumberOfUsersCorrect();
            }
            if (varIsOk)
            {
                if (LibDefGen.EstoyInstalandoUnUsuarioAdicional)
                {
                    sVerificaCondicionesInstalacionUsuarioAdicional(refGeneralInformation);
                }
                else
                {
                    sVerificaCondicionesCreditoMultiusuarioUsuarioAdicional(refGeneralInformation);
                }
                if (!fCumpleConElNumeroDeEntradasAlSistema(refGeneralInformation))
                {
                    refExitApplication = true;
                }
                else
                {
                    if (refGeneralInformation.HasToExitApp)
                    {
                        refExitApplication = true;
                    }
                    else
                    {
                        varResul = true;
                    }
                }
            }
            else
            {
                refExitApplication = true;
            }
            return varResul;
        }

        /// <summary>
        /// Uses string IndexOf, so a digit gives true, and so does an empty string, because
        /// IndexOf("") returns 0.
        /// </summary>
        bool fEsUnCaracterValidoParaCodigoDeSeguridad(String varChar)
        {
            if ("0123456789".IndexOf(varChar) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joins the four typed blocks, decrypts the whole 16-character string with the fixed digit
        /// 3 and slices it into the same four blocks that fLeeLaInformacionDeSeguridad reads from
        /// storage, so all later checks work the same on typed and stored keys.
        /// </summary>
        internal void sDesencriptaElCodigo()
        {
            String varCodigoControl = ClaveDeRegistro1 + ClaveDeRegistro2 + ClaveDeRegistro3 + ClaveDeRegistro4;
            varCodigoControl = gProNum.DesEncriptaSoloNumerico(varCodigoControl, 3);
            ClaveDeRegistro1Decripted = LibString.MidVisualBasic(varCodigoControl, 1, 4);
            ClaveDeRegistro2Decripted = LibString.MidVisualBasic(varCodigoControl, 5, 4);
            ClaveDeRegistro3Decripted = LibString.MidVisualBasic(varCodigoControl, 9, 4);
            ClaveDeRegistro4Decripted = LibString.MidVisualBasic(varCodigoControl, 13, 4);
        }

        /// <summary>
        /// Static warning that combines today's date with the support contact; it needs no instance
        /// state.
        /// </summary>
        internal static void sMensajeFechasInvalidas()
        {
            StringBuilder varMensaje = new StringBuilder();
            varMensaje.Append("Incompatibilidad con la fecha de ejecución: La fecha de ejecución del programa (");
            varMensaje.Append(LibConvert.ToStr(LibDate.Today(), "dd/MM/yyyy"));
            varMensaje.Append(") es menor que la fecha de activación de la clave o, se ");
            varMensaje.Append("ha vencido la fecha de vigencia de su Licencia (programas a Crédito). ");
            varMensaje.Append(LibString.CRLF());
            varMensaje.Append(LibString.CRLF());
            varMensaje.Append("Es posible que la pila de su computador esté defectuosa. Consulte ");
            varMensaje.Append("con su personal de servicio técnico o comuníquese con ");
            varMensaje.Append(LibDefGen.CyretraName());
            varMensaje.Append(".");
            LibMsg.Warning(varMensaje,"Validación de Licencia",
                LibDefGen.ProgramInfo.ProgramName);
        }

        /// <summary>
        /// Verifica que la fecha del computador esta ubicada entre
        /// la fecha de inicio de crédito y la fecha de fin de crédito
        /// </summary>
        /// <returns></returns>
        internal bool fLaFechaDelComputadorEstaEntreElInicioYfinDeCredito(bool valShowMsg)
        {
            StringBuilder varMensaje = new StringBuilder();
            bool varResul = false;
            sCalculaFechasDeCredito();
            if (LibDate.F1IsGreaterOrEqualThanF2(LibDate.Today(), FechaDeInicioCredito)
                && LibDate.F1IsGreaterOrEqualThanF2((FechaFinDeCredito.Date), LibDate.Today()))
            {
                varResul = true;
            }
            else if (valShowMsg)
            {
                varMensaje.Append("Se ha vencido la fecha de vigencia de su Programas a Crédito o ");
                varMensaje.Append("la validez de su Licencia Temporal ha expirado.");
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append("La fecha de su computador (");
                varMensaje.Append(LibConvert.ToStr(LibDate.Today(), "dd/MM/yyyy"));
                varMensaje.Append(") está fuera de los límites de fecha de inicio (");
                varMensaje.Append(LibConvert.ToStr(FechaDeInicioCredito, "dd/MM/yyyy"));
                varMensaje.Append(") y finalización (");
                varMensaje.Append(LibConvert.ToStr(FechaFinDeCredito, "dd/MM/yyyy"));
                varMensaje.Append(") del Crédito o de su Licencia Temporal.");
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append("Comuníquese con ");
                varMensaje.Append(LibDefGen.CyretraName());
                varMensaje.Append(" a fin de renovar su licencia.");
                LibMsg.Warning(varMensaje, "Vencimiento de Crédito",
                    LibDefGen.ProgramInfo.ProgramName);
            }
            return varResul;
        }

        /// <summary>
        /// Retorna true si la clave de registro es correcta. 
        /// Llamar luego de sDesencriptaElCodigo();
        /// </summary>
        /// <returns></returns>
        internal bool fLaClaveDeRegistroEsCorrecta()
        {
            bool varResul = fElCodigoDelProgramaEsElCorrecto(true);
            if (varResul)
            {
                varResul = fLaClaveDeAccesoEsCorrecta(true);
            }
            if (varResul)
            {
                varResul = fLosValoresDeMonousuarioCreditoSonCorrectos();
            }
            if (varResul)
            {
                varResul = fLaVersionDelProgramaEsCorrecta(true);
            }
            if (varResul)
            {
                varResul = fLosValoresDeFechaSonValidos();
            }
            return varResul;
        }

        /// <summary>
        /// Block 3 must carry a multiuser digit of 0, 1 or 2 and a credit digit of 0 or 1; for
        /// "0521" both pass, while "0531" fails on the 3. One combined warning is shown for either
        /// failure.
        /// </summary>
        bool fLosValoresDeMonousuarioCreditoSonCorrectos()
        {
            bool varResul = true;
            String valProductoMultiusuario = LibString.MidVisualBasic(ClaveDeRegistro3Decripted, 3, 1);
            String varProgramoACredito = LibString.MidVisualBasic(ClaveDeRegistro3Decripted, 4, 1);
            if (valProductoMultiusuario != "0" &&
                valProductoMultiusuario != "1" &&
                valProductoMultiusuario != "2")
            {
                varResul = false;
            }
            if (varProgramoACredito != "0" && varProgramoACredito != "1")
            {
                varResul = false;
            }
            if (!varResul)
            {
                sAlertClaveDeRegistroInvalida();
            }
            return varResul;
        }

        bool fLosValoresDeFechaSonValidos()
        {
            return true;
        }

        /// <summary>
        /// Does nothing for demo sessions. An additional user runs the database checks and, if
        /// still licensed afterwards, refreshes its run dates and takes the special-feature value
        /// from the database. A multiuser master without credit validates that the date has not
        /// moved relative to its last entry; credit programs, multiuser or not, check that run
        /// dates are consistent. Both then update the master's run dates. A mono-user non-credit
        /// license needs no date tracking.
        /// </summary>
        public void sVerificaCondicionesCreditoMultiusuarioUsuarioAdicional(LibGeneralInformationNav gGeneralInformation)
        {
            if (!LibDefGen.IsDemoProgram)
            {
                if (LibDefGen.IsAdditionalUser)
                {
                    gGeneralInformation.sVerificaCondicionesDeUnUsuarioAdicional();
                    if (!LibDefGen.IsDemoProgram)
                    {
                        if (gGeneralInformation.fActualizaFechasDeEjecucionUsuarioAdicional())
                        {
                            LibDefGen.IsMultiUserVersion = true;
                            LibDefGen.ValorDeLaCaracteristicaEspecial = gGeneralInformation.ValorDeLaCaracteristicaEspecial;
                        }
                    }
                }
                else if (LibDefGen.IsMultiUserVersion)
                {
                    if (!LibDefGen.IsCreditProgram)
                    {
                        if (gGeneralInformation.fValidarLaFechaSiCambioRespectoALaUltimaEntradaMaster())
                        {
                            gGeneralInformation.fActualizaFechasDeEjecucionComputadorMaster();
                        }
                    }
                    else
                    {
                        if (gGeneralInformation.fVerificaCorrectitudDeLasFechasDeEjecucion())
                        {
                            gGeneralInformation.fActualizaFechasDeEjecucionComputadorMaster();
                        }
                    }
                }
                else if (LibDefGen.IsCreditProgram)
                {
                    if (gGeneralInformation.fVerificaCorrectitudDeLasFechasDeEjecucion())
                    {
                        gGeneralInformation.fActualizaFechasDeEjecucionComputadorMaster();
                    }
                }
            }
        }

        /// <summary>
        /// Construye la clave de traslado a partir de la clave de validación y la versión
        /// </summary>
        /// <returns></returns>
        internal String ArmaLaClaveDeTraslado()
        {
            String varSerialObtenido = "";
            String varVersion = VersionEnArchivo;
            varVersion = LibString.EraseInvalidCharsFromText(varVersion, ".");
            varSerialObtenido = ClaveDeValidacion + LibText.FillWithCharToRight(varVersion, "0", 4);
            varSerialObtenido = gProNum.EncriptaSoloNumerico(varSerialObtenido, LibConvert.ToInt(LibString.MidVisualBasic(ClaveDeValidacion, 1, 1)));
            varSerialObtenido = LibString.MidVisualBasic(varSerialObtenido, 1, 4) + "-" +
                LibString.MidVisualBasic(varSerialObtenido, 5, 4);
            return varSerialObtenido;
        }

        /// <summary>
        /// The transfer file always sits in the database directory, so a new machine reading the
        /// shared data directory can find it.
        /// </summary>
        string fNombreFileDeTrasladoDelPrograma()
        {
            return LibWorkPaths.DataBaseDir + "TRASLADO.TXT";
        }

        /// <summary>
        /// Overwrites any previous TRASLADO.TXT, writing the old serial and the transfer key
        /// separated by blank lines; any I/O exception propagates to the caller, otherwise it
        /// returns true.
        /// </summary>
        internal bool fCreaElArchivoDeTrasladoDelPrograma(String valNumeroSerialAnterior, String valClaveDeTraslado)
        {
            System.IO.StreamWriter varArchivoDeTraslado = new System.IO.StreamWriter(fNombreFileDeTrasladoDelPrograma(), false, Encoding.Default);
            varArchivoDeTraslado.WriteLine("");
            varArchivoDeTraslado.WriteLine(valNumeroSerialAnterior);
            varArchivoDeTraslado.WriteLine("");
            varArchivoDeTraslado.WriteLine(valClaveDeTraslado);
            varArchivoDeTraslado.WriteLine("");
            varArchivoDeTraslado.Flush();
            varArchivoDeTraslado.Close();
            return true;
        }

        /// <summary>
        /// Clears the multiuser flag first so it ends true only when the additional-user key was
        /// newly written; a session already marked as additional user keeps it false here.
        /// </summary>
        void sMarcaLaInstalacionComoUsuarioAdicional()
        {
            StringBuilder varMensaje = new StringBuilder();
            LibDefGen.IsMultiUserVersion = false;
            if (!LibDefGen.IsAdditionalUser)
            {
                if (gRegSoftware.fWriteKeyCodeUsuarioAdicional(LibDefGen.ProgramInfo.ProgramInitials))
                {
                    LibDefGen.IsDemoProgram = false;
                    LibDefGen.IsAdditionalUser = true;
                    LibDefGen.IsMultiUserVersion = true;
                }
                else
                {
                    varMensaje.Append("No pudo ser agregado el usuario adicional. Comuníquese con ");
                    varMensaje.Append(LibDefGen.CyretraName());
                    varMensaje.Append(".");
                    LibMsg.Error(varMensaje, "Instalación de Licencia",
                         LibDefGen.ProgramInfo.ProgramName);
                }
            }
        }

        /// <summary>
        /// If the shared database permits another user, this marks the installation and, when run
        /// dates are consistent, refreshes them; a failed refresh drops back to demo. If the
        /// database refuses, a message listing possible causes is shown and the session becomes
        /// demo.
        /// </summary>
        public void sVerificaCondicionesInstalacionUsuarioAdicional(LibGeneralInformationNav gGeneralInformation)
        {
            StringBuilder varMensaje = new StringBuilder();
            if (gGeneralInformation.fSePermiteElUsoDeUnUsuarioAdicional())
            {
                sMarcaLaInstalacionComoUsuarioAdicional();
                if (gGeneralInformation.fVerificaCorrectitudDeLasFechasDeEjecucion())
                {
                    if (!gGeneralInformation.fActualizaFechasDeEjecucionUsuarioAdicional())
                    {
                        LibDefGen.IsDemoProgram = true;
                    }
                    else
                    {
                        LibDefGen.IsMultiUserVersion = true;
                        LibDefGen.ValorDeLaCaracteristicaEspecial = gGeneralInformation.ValorDeLaCaracteristicaEspecial;
                    }
                }
            }
            else
            {
                varMensaje.Append("La base de datos utilizada no permite el uso de más de ");
                varMensaje.Append("un usuario. Esto puede deberse a varias causas:");
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append("1.-Es posible que su licencia multiusuario haya sido desactivada.");
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append("2.-Usted es un usuario adicional y la licencia multiusuario ya fue desactivada.");
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append("3.-Es posible que usted haya escogido incorrectamente el directorio donde se encuentra la base de datos compartida.");
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append("4.-Es posible que no se esté conectando con el servicio de datos apropiado. Copie el archivo ");
                varMensaje.Append(LibDefGen.ProgramInfo.NombreFileIni());
                varMensaje.Append(" que se encuentra en el directorio del programa '");
                varMensaje.Append(LibDefGen.ProgramInfo.ProgramName);
                varMensaje.Append("' en el computador Master.");
                varMensaje.Append(LibString.CRLF());
                varMensaje.Append("5.-Es posible que la licencia registrada sea para aplicación Monousuario.");
                LibMsg.Warning(varMensaje, "Validación de Licencia",
                    LibDefGen.ProgramInfo.ProgramName);
                LibDefGen.IsDemoProgram = true;
            }
        }

        /// <summary>
        /// A correction serial is just another random four-digit value, so it shares the zero
        /// padding of the validation key.
        /// </summary>
        internal String fGeneraSerialDeCorreccionDeFechaONumeroDeEntradas()
        {
            return fGeneraLaClaveDeValidacion();
        }

        /// <summary>
        /// Encrypts the correction serial using its own last digit as the key, falling back to
        /// digit 1 for an empty serial.
        /// </summary>
        String fObtieneLaClaveDeValidacion1DeCorreccionDeFechas(String valSerialDeCorreccion)
        {
            int varClaveDeValidacion1;
            if (valSerialDeCorreccion.Length > 0)
            {
                varClaveDeValidacion1 = LibConvert.ToInt(LibString.MidVisualBasic(valSerialDeCorreccion, valSerialDeCorreccion.Length, 1));
            }
            else
            {
                varClaveDeValidacion1 = 1;
            }
            return gProNum.EncriptaSoloNumerico(valSerialDeCorreccion, varClaveDeValidacion1);
        }

        /// <summary>
        /// Uses the last digit of the first key to encrypt a six-digit date. DateTime.ToString
        /// follows the current culture: with a dd/MM/yyyy pattern, positions 1, 4 and 9 pick day,
        /// month and the last two year digits, so 25/03/2024 becomes "250324". Returns empty text
        /// when the first key is empty.
        /// </summary>
        String fObtieneLaClaveDeValidacion2DeCorreccionDeFechas(DateTime valFechaDeOtorgamiento, ref string refClaveDeValidacion1)
        {
            int varClaveDeValidacion1;
            string varNumeroParaEncriptar = "";
            if (refClaveDeValidacion1.Length > 0)
            {
                varClaveDeValidacion1 = LibConvert.ToInt(LibString.MidVisualBasic(refClaveDeValidacion1, refClaveDeValidacion1.Length, 1));
                varNumeroParaEncriptar = valFechaDeOtorgamiento.ToString();
                varNumeroParaEncriptar = LibString.MidVisualBasic(varNumeroParaEncriptar, 1, 2) +
                        LibString.MidVisualBasic(varNumeroParaEncriptar, 4, 2) +
                        LibString.MidVisualBasic(varNumeroParaEncriptar, 9, 2);
                return gProNum.EncriptaSoloNumerico(varNumeroParaEncriptar, varClaveDeValidacion1);
            }
            return "";
        }

        /// <summary>
        /// Fills both keys in order; the second depends on the first, so the order cannot be
        /// swapped.
        /// </summary>
        void sBuscaLaClaveDeValidacionDeCorreccionDeFechas(String valSerialDeCorreccion, DateTime valFechaDeOtorgamiento,
            ref string refClaveDeValidacion1, ref string refClaveDeValidacion2)
        {
            refClaveDeValidacion1 = fObtieneLaClaveDeValidacion1DeCorreccionDeFechas(valSerialDeCorreccion);
            refClaveDeValidacion2 = fObtieneLaClaveDeValidacion2DeCorreccionDeFechas(valFechaDeOtorgamiento, ref refClaveDeValidacion1);
        }

        /// <summary>
        /// Recomputes both keys from the serial and the grant date and accepts only if both match
        /// the supplied keys exactly.
        /// </summary>
        internal bool fLaClaveDeValidacionDeCorreccionDeFechasEstaCorrecta(string valSerialDeCorreccion, DateTime valFechaDeOtorgamiento,
            string valClaveDeValidacion1, string valClaveDeValidacion2)
        {
            string varClaveDeValidacion1;
            string varClaveDeValidacion2;
            bool varResul = false;
            varClaveDeValidacion1 = fObtieneLaClaveDeValidacion1DeCorreccionDeFechas(valSerialDeCorreccion);
            varClaveDeValidacion2 = fObtieneLaClaveDeValidacion2DeCorreccionDeFechas(valFechaDeOtorgamiento, ref varClaveDeValidacion1);
            if (varClaveDeValidacion1 == valClaveDeValidacion1 && varClaveDeValidacion2 == valClaveDeValidacion2)
            {
                varResul = true;
            }
            return varResul;
        }

        /// <summary>
        /// Demo sessions always pass the count check; others pass while today's entries are at or
        /// below the daily limit. Over the limit, the general-information object starts its
        /// validation process and false is returned. Entries are only counted up when the last
        /// recorded entry is today.
        /// </summary>
        public bool fCumpleConElNumeroDeEntradasAlSistema(LibGeneralInformationNav gGeneralInformation)
        {
            bool varResul = false;
            if (LibDefGen.IsDemoProgram || gGeneralInformation.NumeroDeEntradasEnElDia <= GetNumeroMaximoDeEntradasEnUnDia())
            {
                varResul = true;
            }
            else
            {
                gGeneralInformation.sProcesoDeValidacionDeEntradasAlSistema();                
            }
            if (varResul)
            {
                if (LibDate.F1IsEqualToF2(gGeneralInformation.FechaUltimaEntrada, LibDate.Today()))
                {
                    if (gGeneralInformation.fAumentaElNumeroDeEntradasAlSistemaEnElDia())
                    {
                        varResul = true;
                    }
                }
            }
            return varResul;
        }

        /// <summary>
        /// Reverses fObtieneLaClaveDeValidacion2DeCorreccionDeFechas: decrypts the second key with
        /// the first key's last digit and rebuilds "xx/xx/xx" from the six digits. If the first key
        /// is empty or the text is not a valid date, the result stays 01/01/1980 with
        /// refClaveInvalida true.
        /// </summary>
        internal void sFechaEnLaClaveDeFechasYEntradasAlSistema(String valClaveDeValidacion1, String valClaveDeValidacion2,
            out DateTime refFecha, out bool refClaveInvalida)
        {
            refClaveInvalida = true;
            refFecha = LibConvert.ToDate("01/01/1980");
            if (valClaveDeValidacion1.Length > 0)
            {
                string varFechaEnTexto;
                int varClaveDeValidacion1;
                String varClaveDeValidacion2;
                varClaveDeValidacion1 = LibConvert.ToInt(LibString.MidVisualBasic(valClaveDeValidacion1, valClaveDeValidacion1.Length, 1));
                varClaveDeValidacion2 = gProNum.DesEncriptaSoloNumerico(valClaveDeValidacion2, varClaveDeValidacion1);
                varFechaEnTexto = LibString.MidVisualBasic(varClaveDeValidacion2, 1, 2) + '/' +
                     LibString.MidVisualBasic(varClaveDeValidacion2, 3, 2) + '/' +
                     LibString.MidVisualBasic(varClaveDeValidacion2, 5, 2);
                if (LibDate.IsValidTextForDate(varFechaEnTexto))
                {
                    refFecha = LibConvert.ToDate(varFechaEnTexto);
                    refClaveInvalida = false;
                }
            }
        }

        /// <summary>
        /// Result is the same as fVerificaSiEsMultiusuario, including its lazy load of the stored
        /// key.
        /// </summary>
        bool fVerificaSiEsSQLServer()
        {
            return this.fVerificaSiEsMultiusuario();
        }

        /// <summary>
        /// Only the presence of Master.txt is checked, not its contents.
        /// </summary>
        bool fEsMultiusuarioYElMasterSeRegistro()
        {
            if (LibIO.FileExists(TextFileNameOfComputerMaster()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Multiplies by the constant, truncates, keeps at most the first four digits, left-pads to
        /// four, then reorders them as third, first, fourth, second. Example: 1234 gives 2905.5764,
        /// truncated to 2905, reordered to "0259", returned as 259, so the leading zero is lost
        /// here.
        /// </summary>
        int ConstruyeElNumeroClave(int valNumeroClave)
        {
            valNumeroClave = (int)(2.3546 * valNumeroClave);
            string str = valNumeroClave.ToString().Trim();
            str = LibString.MidVisualBasic(str, 1, 4);
            if (str.Length < 4)
            {
                str = LibText.FillWithCharToLeft(str, "0", 4);
            }
            str = LibString.MidVisualBasic(str, 3, 1) +
                LibString.MidVisualBasic(str, 1, 1) +
                LibString.MidVisualBasic(str, 4, 1) +
                LibString.MidVisualBasic(str, 2, 1);
            return LibConvert.ToInt(str);
        }

        /// <summary>
        /// Returns the derived number without padding; fLaClaveDeAccesoEsCorrecta pads it back to
        /// four digits.
        /// </summary>
        string CalculaLaClave(string valNumeroClave)
        {
            return ConstruyeElNumeroClave(LibConvert.ToInt(valNumeroClave)).ToString().Trim();
        }

        /// <summary>
        /// After confirmation, erases the protection data using a fresh instance; additional users
        /// pass false so the shared database multiuser flag is left untouched.
        /// </summary>
        public static bool ExecuteProcessReactiveLicense(bool valCallExitApp)
        {
            bool varResul = false;
            StringBuilder Msg = new StringBuilder();
            Msg.Append("¿Desea reactivar la licencia del programa ");
            Msg.Append(LibDefGen.ProgramInfo.ProgramName + "?");
            if (LibMsg.YesNoMsg(Msg.ToString(), "Confirmar"))
            {
                LibProteccion varProteccion = new LibProteccion();
                varResul = varProteccion.EraseProtectionInformation(!LibDefGen.IsAdditionalUser);
            }
            return varResul;
        }

        /// <summary>
        /// Only shows the move-license form after confirmation; returns nothing either way.
        /// </summary>
        public static void ExecuteProcessMoveLicense()
        {
            StringBuilder varMensaje = new StringBuilder();
            varMensaje.Append("Este proceso elimina la protección en este computador ");
            varMensaje.Append("para que la misma sea colocada en otro computador.");
            varMensaje.Append(LibString.CRLF());
            varMensaje.Append(LibString.CRLF());
            varMensaje.Append("¿Está seguro que desea ejecutar el proceso de Trasladar la Licencia del programa ");
            varMensaje.Append(LibDefGen.ProgramInfo.ProgramName);
            varMensaje.Append("? ");
            if (LibMsg.YesNoMsg(varMensaje.ToString(), "Confirmar"))
            {
                LibFrmMoveLicense Net = new LibFrmMoveLicense();
                Net.ShowDialog();
            }
        }
        /// <summary>
        /// The file lives in LibWorkPaths.LogicUnitDir, so every installation resolving that path
        /// sees the same marker.
        /// </summary>
        static string TextFileNameOfComputerMaster()
        {
            return LibWorkPaths.LogicUnitDir + "Master.txt";
        }

        /// <summary>
        /// Always records the name in LibDefGen when it is non-empty, but writes Master.txt only if
        /// the file is missing, so an existing file keeps its original name. Errors are swallowed
        /// so startup continues.
        /// </summary>
        void IfNameIsNotEmptyAndFileComputerMasterNotExistsCreateIt(string valNameOfComputerMaster)
        {
            try
            {
                if (LibString.Len(valNameOfComputerMaster) > 0)
                {
                    LibDefGen.NameOfComputerMaster = valNameOfComputerMaster;
                    if (!LibIO.FileExists(TextFileNameOfComputerMaster()))
                    {
                        LibIO.WriteLineInFile(TextFileNameOfComputerMaster(), "Nombre Computador Máster: " + valNameOfComputerMaster, true);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Delegates to LibCheckUsersInUse and returns its verdict unchanged.
        /// </summary>
        public static bool MonoUserApplicationHasNumberOfUsersCorrect()
        {
            bool varResul = false;
            LibCheckUsersInUse varCheckUsersInUse = new LibCheckUsersInUse();
            if (varCheckUsersInUse.NumberOfUsersIsCorrect())
            {
                varResul = true;
            }
            return varResul;
        }
        /// <summary>
        /// Silent variant of sChequeaSiEsUnProgramaEnDemostracion: it shows no messages, never
        /// erases on failed credit dates and opens no dialogs. A demo result that still finds
        /// Master.txt is treated as an additional user, and only a licensed master records its
        /// machine name and VersionSerial.
        /// </summary>
        public void LeeLaInformacionDeLaLicenciaActual()
        {
            sInicializaValoresDeSeguridadDelSistema();
            if (gRegSoftware.fVerificaSiEsUnUsuarioAdicional(LibDefGen.ProgramInfo.ProgramInitials))
            {
                LibDefGen.IsAdditionalUser = true;
                LibDefGen.IsDemoProgram = false;
            }
            else
            {
                if (fExisteElNumeroSerial(false))
                {
                    if (fLeeYDistribuyeLaClave(false))
                    {
                        if (fLaInformacionEnElArchivoDeSeguridadEsValida(false, false))
                        {
                            LibDefGen.IsDemoProgram = false;
                        }
                        if (LibDefGen.IsDemoProgram)
                        {
                            if (fEsMultiusuarioYElMasterSeRegistro())
                            {
                                LibDefGen.IsAdditionalUser = true;
                            }
                        }
                        if (!LibDefGen.IsDemoProgram && !LibDefGen.IsAdditionalUser)
                        {
                            LibDefGen.NameOfComputerMaster = LibApp.MachineName();
                        }
                    }
                }
            }
            if (!LibDefGen.IsDemoProgram && !LibDefGen.IsAdditionalUser)
            {
                LibDefGen.VersionSerial = SiglasEnArchivo + "-" + ClaveDeValidacion + "-" + VersionEnArchivo + "   MASTER";
            }
        }

        /// <summary>
        /// Reports whether a serial is stored. When asked to create one, it writes initials, a new
        /// random validation key and the current program version joined by dashes, and succeeds
        /// only if the write can be read back; otherwise it alerts that administrator rights may be
        /// needed.
        /// </summary>
        bool fExisteElNumeroSerial(bool valCrealoSiEsNecesario)
        {
            string varNumeroSerial;
            bool varResul = false;
            varNumeroSerial = gRegSoftware.fLeeElNumeroSerial(LibDefGen.ProgramInfo.ProgramInitials);
            if (varNumeroSerial.Length > 0)
            {
                varResul = true;
            }
            else
            {
                if (valCrealoSiEsNecesario)
                {
                    string varNumeroSerialACrear;
                    varNumeroSerialACrear = LibDefGen.ProgramInfo.ProgramInitials + "-" +
                        fGeneraLaClaveDeValidacion() + "-" +
                        LibDefGen.ProgramInfo.ProgramVersion;
                    if (fWriteSerial(LibDefGen.ProgramInfo.ProgramInitials, varNumeroSerialACrear))
                    {
                        varResul = true;
                    }
                    else
                    {
                        StringBuilder varMensaje = new StringBuilder();
                        varMensaje.Append("No se pudo obtener el Número de Serial.");
                        varMensaje.Append(LibString.CRLF());
                        varMensaje.Append("Si el usuario actual no es \"Administrador del Equipo\", ingrese con un usuario Administrador e intente nuevamente.");
                        varMensaje.Append(LibString.CRLF());
                        varMensaje.Append(LibString.CRLF());
                        varMensaje.Append("NOTA: El Administrador del Equipo es aquel que tiene permiso para crear usuarios y accesar todos los discos y accesorios del computador para crear, modificar y eliminar todos los archivos y/o servicios.");
                        LibMsg.Alert(varMensaje, "Instalación de Licencia", 
                            LibDefGen.ProgramInfo.ProgramName);
                    }
                }
            }
            return varResul;
        }

        /// <summary>
        /// Writes one property per global flag as S/N text, plus product, master name,
        /// special-feature value and serial. The database path is added only when it is non-empty
        /// and points to an existing file.
        /// </summary>
        void FillFile(bool valWriteCallExitApp)
        {
            insFile.AddProperty("PRODUCTO", LibDefGen.ProgramInfo.ProgramName);
            insFile.AddProperty("SALIR", LibConvert.BoolToSN(valWriteCallExitApp));
            insFile.AddProperty("DEMO", LibConvert.BoolToSN(LibDefGen.IsDemoProgram));
            insFile.AddProperty("CREDITO", LibConvert.BoolToSN(LibDefGen.IsCreditProgram));
            insFile.AddProperty("MULTIUSUARIO", LibConvert.BoolToSN(LibDefGen.IsMultiUserVersion));
            insFile.AddProperty("ESUA", LibConvert.BoolToSN(LibDefGen.IsAdditionalUser));
            insFile.AddProperty("MASTER", LibDefGen.NameOfComputerMaster);
            insFile.AddProperty("CARACTERISTICAESPECIAL", LibDefGen.ValorDeLaCaracteristicaEspecial.ToString());
            insFile.AddProperty("SERIAL", LibDefGen.VersionSerial);
            if (LibString.Len(NewPathDbAccess) > 0 && LibIO.FileExists(NewPathDbAccess))
            {
                insFile.AddProperty("RUTABDDACCESS",NewPathDbAccess);
            }
        }

        /// <summary>
        /// Saves through the external helper and then confirms by reading the serial back with a
        /// new LibRegSoftware. The read-back uses the program's own initials, not
        /// valProductNameStr3.
        /// </summary>
        internal bool fWriteSerial(String valProductNameStr3, String valSerialNumber)
        {
            bool varResul = false;
            string varInput = gRegSoftware.SerialNumberToWrite(valProductNameStr3,valSerialNumber);
            string salida = varInput;
            if (LibPShell.ExecuteCALLANOR(eActionToInvokeCALLANOR.SaveRk, salida ))
            {
                LibRegSoftware varRegSoftware = new LibRegSoftware();
                varResul = varRegSoftware.fLeeElNumeroSerial(LibDefGen.ProgramInfo.ProgramInitials).Length > 0;                
            }            
            return varResul;
        }

        /// <summary>
        /// Set from the registration or additional-user dialogs; FillFile publishes it only if it
        /// names an existing file.
        /// </summary>
        string NewPathDbAccess
        {
            get
            {
                return mNewPathDbAccess;
            }
            set
            {
                mNewPathDbAccess = value;
            }
        }
    }
}
