/*
 * Splits a digit-only protection key into seven slices, pairs each with a fixed HKEY_CLASSES_ROOT
 * path, and passes all seven encrypted path==value pairs to LibPShell.ExecuteCALLANOR in a single
 * SaveRk call. A write is then confirmed by reading the same paths back through LibRegistry and
 * comparing the rejoined digits with the key. Reads and the erase builders reuse the same
 * path-setting methods, so the path fields and the current product initials are instance state
 * that each public method refreshes before use. A serial number and an additional-user code have
 * their own paths and are handled separately. The erase and serial-write methods return encrypted
 * strings for the caller to pass on, while the additional-user write runs the helper itself.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace LibCyretra.Protection {
    /// <summary>
    /// Maps each product to a set of registry entries under HKEY_CLASSES_ROOT, and builds the
    /// encrypted "path==value" strings that the CALLANOR helper tool writes or erases. Almost every
    /// method sets varProductoActualStr3 first, because fAppNameDelProducto reads it to choose the
    /// AppName segment.
    /// </summary>
    internal class LibRegSoftware {
        /// <summary>
        /// Used only for reads through GetSetting. Every write goes through LibPShell and the
        /// CALLANOR helper, so a value written there is visible here only after that helper has
        /// run.
        /// </summary>
        LibRegistry gClsRegistry;
        /// <summary>
        /// The raw two-character product number cut from ProtectionKey by
        /// sDeterminaElProductoQueSeEstaInstalando, kept before it is converted to
        /// varProductoInteger.
        /// </summary>
        string varNumeroProductoStr;
        /// <summary>
        /// The current product initials. Every assign method reads them through
        /// fAppNameDelProducto, so they must be set before any path is built. Each public method
        /// sets them first, either from its argument or from the key.
        /// </summary>
        string varProductoActualStr3;
        int varProductoInteger;
        /// <summary>
        /// The digit-only key that the seven assign methods slice into values.
        /// RegistrationKeyOfOneProductToErase sets it to empty, so the slices taken there are
        /// replaced by the values read from the registry.
        /// </summary>
        string ProtectionKey;
        /// <summary>
        /// Each registry entry is held as six fields: root (0 is noted as HKEY_CLASSES_ROOT),
        /// subkey, AppName, section, key name and value. The seven groups from here to
        /// CaracteristicaEspecial make up the registration key. Path strings join the first five
        /// with backslashes and add "==" and the value for writes.
        /// </summary>
        long RootKeyClaveValidacion;
        string RootSubKeyClaveValidacion;
        string AppNameClaveValidacion;
        string SectionClaveValidacion;
        string KeyNameClaveValidacion;
        string ClaveValidacionKeyValue;
        long RootKeyFechaDeInstalacion;
        string RootSubKeyFechaDeInstalacion;
        string AppNameFechaDeInstalacion;
        string SectionFechaDeInstalacion;
        string KeyNameFechaDeInstalacion;
        string FechaDeInstalacionKeyValue;
        long RootKeyProducto;
        string RootSubKeyProducto;
        string AppNameProducto;
        string SectionProducto;
        string KeyNameProducto;
        string ProductoKeyValue;
        long RootKeyMonoMultiUsuario;
        string RootSubKeyMonoMultiUsuario;
        string AppNameMonoMultiUsuario;
        string SectionMonoMultiUsuario;
        string KeyNameMonoMultiUsuario;
        string MonoMultiUsuarioKeyValue;
        long RootKeyContadoCredito;
        string RootSubKeyContadoCredito;
        string AppNameContadoCredito;
        string SectionContadoCredito;
        string KeyNameContadoCredito;
        string ContadoCreditoKeyValue;
        long RootKeyVersionDelProducto;
        string RootSubKeyVersionDelProducto;
        string AppNameVersionDelProducto;
        string SectionVersionDelProducto;
        string KeyNameVersionDelProducto;
        string VersionDelProductoKeyValue;
        long RootKeyCaracteristicaEspecial;
        string RootSubKeyCaracteristicaEspecial;
        string AppNameCaracteristicaEspecial;
        string SectionCaracteristicaEspecial;
        string KeyNameCaracteristicaEspecial;
        string CaracteristicaEspecialKeyValue;
        /// <summary>
        /// The serial-number entry is not part of the seven-value registration key. It is never
        /// filled by sAsignaLosVaLoresAlasVariables and has its own read, write and erase methods.
        /// </summary>
        long RootKeyNumeroSerial;
        string RootSubKeyNumeroSerial;
        string AppNameNumeroSerial;
        string SectionNumeroSerial;
        string KeyNameNumeroSerial;
        string NumeroSerialKeyValue;
        /// <summary>
        /// The additional-user entry is also outside the registration key. Its value is always set
        /// from ValorPorDefectoUsuarioAdicional, not from any caller input.
        /// </summary>
        long RootKeyUsuarioAdicional;
        string RootSubKeyUsuarioAdicional;
        string AppNameUsuarioAdicional;
        string SectionUsuarioAdicional;
        string KeyNameUsuarioAdicional;
        string UsuarioAdicionalKeyValue;
        /// <summary>
        /// The one value written for the additional-user entry. Reads are compared with it to
        /// decide whether the write worked and whether the installation counts as an additional
        /// user.
        /// </summary>
        string ValorPorDefectoUsuarioAdicional = "A003";

        /// <summary>
        /// Only the registry reader is created here. All path and value fields stay null until an
        /// assign method runs, so public methods must go through those methods before building or
        /// reading paths.
        /// </summary>
        public LibRegSoftware() {
            gClsRegistry = new LibRegistry();
        }

        /// <summary>
        /// Sets the first of the seven entries. Its AppName depends on varProductoActualStr3 at the
        /// moment of the call, so changing the product afterwards leaves this path stale until the
        /// method is called again.
        /// </summary>
        private void sAsignaValoresDeLaClavesDeValidacion() {
            this.RootKeyClaveValidacion = 0;   //HKEY_CLASSES_ROOT
            this.RootSubKeyClaveValidacion = ".417";
            this.AppNameClaveValidacion = this.fAppNameDelProducto();   //Nombre del producto
            this.SectionClaveValidacion = "MPH.Last";
            this.KeyNameClaveValidacion = "(Void)";
            // Slices taken with MidVisualBasic: start 0 and length 4 here, then the other assign
            // methods take lengths 4, 2, 1, 1, 3 and 1 at starts 5, 9, 11, 12, 13 and 16. From 5
            // onward each start follows the previous slice with no overlap, so the seven values
            // cover at most 16 digits.
            this.ClaveValidacionKeyValue = LibString.MidVisualBasic(this.ProtectionKey, 0, 4);   //Los primeros 4 caracteres
        }

        /// <summary>
        /// Expects sAsignaLosVaLoresAlasVariables to have run, because it only concatenates the
        /// current field values. It writes all seven entries in one helper call rather than one
        /// call per entry.
        /// </summary>
        private void sGrabaLosValoresDeLasClaves() {
            string sSourceFile;

            string sEncryptedText;
            

            // Builds a string such as "0\.417\<AppName>\MPH.Last\(Void)==1234". The long root 0
            // becomes "0" in the concatenation. Each of the seven strings is encrypted separately
            // before they are joined.
            sSourceFile = this.RootKeyClaveValidacion + "\\" + this.RootSubKeyClaveValidacion + "\\" + this.AppNameClaveValidacion + "\\" + this.SectionClaveValidacion +
                                   "\\" + this.KeyNameClaveValidacion + "==" + this.ClaveValidacionKeyValue;
            sSourceFile = LibPShell.EncryptTextForCALLANOR(sSourceFile);
            string LibEncStrNumero = this.RootKeyFechaDeInstalacion + "\\" + this.RootSubKeyFechaDeInstalacion + "\\" + this.AppNameFechaDeInstalacion + "\\" + this.SectionFechaDeInstalacion +
                                   "\\" + this.KeyNameFechaDeInstalacion + "==" + this.FechaDeInstalacionKeyValue;
            LibEncStrNumero = LibPShell.EncryptTextForCALLANOR(LibEncStrNumero);
            string LibEncStrNombre = this.RootKeyProducto + "\\" + this.RootSubKeyProducto + "\\" + this.AppNameProducto + "\\" + this.SectionProducto +
                                   "\\" + this.KeyNameProducto + "==" + this.ProductoKeyValue;
            LibEncStrNombre = LibPShell.EncryptTextForCALLANOR(LibEncStrNombre);
            string LibEncStrApellido = this.RootKeyMonoMultiUsuario + "\\" + this.RootSubKeyMonoMultiUsuario + "\\" + this.AppNameMonoMultiUsuario + "\\" + this.SectionMonoMultiUsuario +
                                   "\\" + this.KeyNameMonoMultiUsuario + "==" + this.MonoMultiUsuarioKeyValue;
            LibEncStrApellido = LibPShell.EncryptTextForCALLANOR(LibEncStrApellido);
            string LibEncStrObra = this.RootKeyContadoCredito + "\\" + this.RootSubKeyContadoCredito + "\\" + this.AppNameContadoCredito + "\\" + this.SectionContadoCredito +
                                   "\\" + this.KeyNameContadoCredito + "==" + this.ContadoCreditoKeyValue;
            LibEncStrObra = LibPShell.EncryptTextForCALLANOR(LibEncStrObra);
            string LibEncStrComprador = this.RootKeyVersionDelProducto + "\\" + this.RootSubKeyVersionDelProducto + "\\" + this.AppNameVersionDelProducto + "\\" + this.SectionVersionDelProducto +
                                   "\\" + this.KeyNameVersionDelProducto + "==" + this.VersionDelProductoKeyValue;
            LibEncStrComprador = LibPShell.EncryptTextForCALLANOR(LibEncStrComprador);
            string LibEncStrNumSerial = this.RootKeyCaracteristicaEspecial + "\\" + this.RootSubKeyCaracteristicaEspecial + "\\" + this.AppNameCaracteristicaEspecial + "\\" + this.SectionCaracteristicaEspecial +
                                   "\\" + this.KeyNameCaracteristicaEspecial + "==" + this.CaracteristicaEspecialKeyValue;
            LibEncStrNumSerial = LibPShell.EncryptTextForCALLANOR(LibEncStrNumSerial);

            // The encrypted pairs are separated by single spaces in a fixed order: validation,
            // installation date, product, mono/multi-user, cash/credit, version, special feature.
            sEncryptedText = sSourceFile + " " +
                             LibEncStrNumero + " " +
                             LibEncStrNombre + " " +
                             LibEncStrApellido + " " +
                             LibEncStrObra + " " +
                             LibEncStrComprador + " " +
                             LibEncStrNumSerial;

            // Runs the helper with SaveRk for all seven pairs at once. Nothing is returned here,
            // so success is judged only afterwards by reading the values back in
            // fWriteRegistrationKey.
            LibPShell.ExecuteCALLANOR(eActionToInvokeCALLANOR.SaveRk, sEncryptedText);
        }

        /// <summary>
        /// Compares the current initials against each product's initials in turn with
        /// LibString.S1IsEqualToS2 and returns the first match's fixed AppName. The order only
        /// matters if two products share initials.
        /// </summary>
        private string fAppNameDelProducto() {
            string fAppNameDelProducto;
            if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsDer())) {
                fAppNameDelProducto = "IOProcs";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsIva())) {
                fAppNameDelProducto = "PersistentHandler";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsAxi())) {
                fAppNameDelProducto = "ShellNew";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsInfoCont())) {
                fAppNameDelProducto = "ShellEx";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsDpn())) {
                fAppNameDelProducto = "OpenWithList";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsDpj())) {
                fAppNameDelProducto = "DefaultIcon";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsFacturacion())) {
                fAppNameDelProducto = "clsID";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsAxp())) {
                fAppNameDelProducto = "ShellOld";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsNomina())) {
                fAppNameDelProducto = "CompiledScriptFile";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsRet())) {
                fAppNameDelProducto = "ProjectFile";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsWinCont())) {
                fAppNameDelProducto = "Msi.Package";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsIsv())) {
                fAppNameDelProducto = "Wise.Module";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsAdmInterno())) {
                fAppNameDelProducto = "Wise.Transform";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsSaw())) {
                fAppNameDelProducto = "Office.Binder";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsPresupuesto())) {
                fAppNameDelProducto = "TeyIP";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsWinNomina())) {
                fAppNameDelProducto = "Innz3";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsWinAxi())) {
                fAppNameDelProducto = "Xiz9h";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsWinIvaEcuador())) {
                fAppNameDelProducto = "Ieo0k";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsContEcuador())) {
                fAppNameDelProducto = "CoIea2k";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsAdmEcuador())) {
                fAppNameDelProducto = "AdIea4k";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsIvaPeru())) {
                fAppNameDelProducto = "IvIea5k";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsContPeru())) {
                fAppNameDelProducto = "CoIea6k";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsAdmPeru())) {
                fAppNameDelProducto = "AdIea8";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsGanadero())) {
                fAppNameDelProducto = "GaIea9v";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsAutoriza())) {
                fAppNameDelProducto = "aut0vv";
            } else if (LibString.S1IsEqualToS2(varProductoActualStr3, LibProduct.GetInitialsSoporteInterno())) {
                fAppNameDelProducto = "sopk2v1";
            } else {
                fAppNameDelProducto = "";
            }
            return fAppNameDelProducto;
        }

        /// <summary>
        /// Metodo que escribe registrationKey, solo hace falta mandarle la clave del sistema que se esta instalando y ya.
        /// </summary>
        /// <param name="valProtectionKey">Clave de protección del producto a instalar.</param>
        /// <returns>true si la clave se instalo correctamente.</returns>
        public bool fWriteRegistrationKey(string valProtectionKey) {
            const bool Validos2 = true;
            var RegistrationKeyEstaBienInstalada = false;
            // Keeps only the characters from the ten-digit set given, so separators typed in the
            // key do not shift the slice positions used later.
            this.ProtectionKey = LibString.EraseCharactersNotInSet(valProtectionKey, "0123456789".ToCharArray());
            //determina el producto que se esta instalando
            this.sDeterminaElProductoQueSeEstaInstalando();
            //Asigna rootKey, rootSubKey, appName, section, Keyname, ValueKeyname para cada producto, ademas de
            //la clave de validacion y la fecha de instalacion
            this.sAsignaLosVaLoresAlasVariables();
            // The write uses the field values just assigned from ProtectionKey. This is the only
            // place the seven registration entries are saved.
            this.sGrabaLosValoresDeLasClaves();
            // Reads back without hyphens for the current product and compares as plain strings.
            // The result is true only when the stored values, joined in order, spell the whole
            // filtered key. Any digit beyond the seven slices, or a missing or different stored
            // value, gives false.
            if (this.ProtectionKey == this.fReadRegistrationKey(this.varProductoActualStr3, !Validos2))
                RegistrationKeyEstaBienInstalada = true;

            return RegistrationKeyEstaBienInstalada;
        }

        //LEE LA CLAVE DE PROTECCION. Los 4 primeros caracteres corresponden a la clave de validacion,
        //los 4 siguientes a la fecha de instalacion del producto, luego el producto, mono/multiusuario,
        //contado/credito, la version y la caracteristica especial.
        //El primer parametro se va assignar al variable VarProductoActualStr3
        public string fReadRegistrationKey(string valNombreDelProductoStr3, bool valConGuiones) {
            // The product comes from the argument, not from ProtectionKey, so this can read any
            // product's key regardless of what was installed last.
            this.varProductoActualStr3 = valNombreDelProductoStr3;
            // Needed only for the path fields. The values it slices from the current ProtectionKey
            // are cleared right after, so stale key digits cannot leak into the result.
            this.sAsignaLosVaLoresAlasVariables();
            // Clears all key values, including the additional-user value, so the result is built
            // only from what the registry reads return.
            this.sInitializeKeyValues();
            this.sLeeLosValoresDeLasClaves();
            string fReadRegistrationKey = "";
            // Joins the values in fixed order with hyphens after the validation part, after the
            // date, and after the cash/credit digit. For example, stored "1234", "5678", "07",
            // "1", "2", "345" and "6" give "1234-5678-0712-3456".
            fReadRegistrationKey = this.ClaveValidacionKeyValue + "-" +
                                  this.FechaDeInstalacionKeyValue + "-" +
                                  this.ProductoKeyValue +
                                  this.MonoMultiUsuarioKeyValue +
                                  this.ContadoCreditoKeyValue + "-" +
                                  this.VersionDelProductoKeyValue + //Version
                                  this.CaracteristicaEspecialKeyValue;

            // With valConGuiones false the text goes through EraseInvalidCharsFromText with "-".
            // fWriteRegistrationKey uses this form, e.g. "1234567807123456", to compare against
            // the digit-only key.
            if (!valConGuiones) {
                fReadRegistrationKey = LibString.EraseInvalidCharsFromText(fReadRegistrationKey, "-");
            }
            return fReadRegistrationKey;
        }

        /// <summary>
        /// Only fWriteRegistrationKey calls this, so only a write derives the product from the key.
        /// Every other public method takes initials from its caller.
        /// </summary>
        private void sDeterminaElProductoQueSeEstaInstalando() {
            // Uses LibString.Mid with start 8 and length 2, not MidVisualBasic as the value slices
            // do. These two characters are the product number that picks the initials.
            this.varNumeroProductoStr = LibString.Mid(this.ProtectionKey, 8, 2);
            // An empty slice is treated as product 0 rather than being passed to LibConvert.ToInt.
            if (this.varNumeroProductoStr == "") {
                this.varProductoInteger = 0;
            } else {
                this.varProductoInteger = LibConvert.ToInt(this.varNumeroProductoStr);
            }
            // The two-digit number fits in a short without loss (at most 99). For example, "07"
            // becomes 7, and LibProduct.ToInitials(7) gives the initials that fAppNameDelProducto
            // then matches.
            this.varProductoActualStr3 = LibProduct.ToInitials((short)this.varProductoInteger);
        }

        //Ubicacion Validacion, Var: ProtectionKey. Regresa Root,Root,Appname,Section,KeyValue,Keyname
        //clave de vallidacion
        private void sAsignaLosVaLoresAlasVariables() {
            // Fills path fields and sliced values for the seven registration entries only. The
            // serial and additional-user entries have their own assign methods and are not touched
            // here.
            this.sAsignaValoresDeLaClavesDeValidacion();
            this.sAsignaValoresDeLaFechaDeInstalacion();
            this.sAsignaValoresDelProductoQueSeEstaInstalando();
            this.sAsignaValoresDeMonoMultiUsuario();
            this.sAsignaValoresDeContadoCredito();
            this.sAsignaValoresDeLaVersionDelProducto();
            this.sAsignaValoresDeLaCaracteristicaEspecial();
        }

        /// <summary>
        /// The installation-date entry. Its value is the second four-character slice, starting at
        /// 5.
        /// </summary>
        private void sAsignaValoresDeLaFechaDeInstalacion() {
            this.RootKeyFechaDeInstalacion = 0;   //HKEY_CLASSES_ROOT
            this.RootSubKeyFechaDeInstalacion = ".auf";
            this.AppNameFechaDeInstalacion = this.fAppNameDelProducto();
            this.SectionFechaDeInstalacion = "MPH.First";
            this.KeyNameFechaDeInstalacion = "(Default)";
            this.FechaDeInstalacionKeyValue = LibString.MidVisualBasic(this.ProtectionKey, 5, 4);
        }

        /// <summary>
        /// The product entry. Its value is the two-character slice at 9, which is written as part
        /// of the registration key.
        /// </summary>
        private void sAsignaValoresDelProductoQueSeEstaInstalando() {
            this.RootKeyProducto = 0;   //HKEY_CLASSES_ROOT
            this.RootSubKeyProducto = ".elr";
            this.AppNameProducto = this.fAppNameDelProducto();
            this.SectionProducto = "Config";
            this.KeyNameProducto = "NoExtension";
            this.ProductoKeyValue = LibString.MidVisualBasic(this.ProtectionKey, 9, 2);
        }


        /// <summary>
        /// The mono/multi-user entry. It stores the single character at 11.
        /// </summary>
        private void sAsignaValoresDeMonoMultiUsuario() {
            this.RootKeyMonoMultiUsuario = 0;   //HKEY_CLASSES_ROOT
            this.RootSubKeyMonoMultiUsuario = ".jgc";
            this.AppNameMonoMultiUsuario = this.fAppNameDelProducto();
            this.SectionMonoMultiUsuario = "{BB4E578C-0754-17m2-4685-25R97685DC1D}";
            this.KeyNameMonoMultiUsuario = "LoadStream";
            this.MonoMultiUsuarioKeyValue = LibString.MidVisualBasic(this.ProtectionKey, 11, 1);
        }

        /// <summary>
        /// The cash/credit entry. It stores the single character at 12.
        /// </summary>
        private void sAsignaValoresDeContadoCredito() {
            this.RootKeyContadoCredito = 0;   //HKEY_CLASSES_ROOT
            this.RootSubKeyContadoCredito = ".jac";
            this.AppNameContadoCredito = this.fAppNameDelProducto();
            this.SectionContadoCredito = "Shell";
            this.KeyNameContadoCredito = "Content Type";
            this.ContadoCreditoKeyValue = LibString.MidVisualBasic(this.ProtectionKey, 12, 1);
        }

        /// <summary>
        /// The version entry. It stores the three characters starting at 13.
        /// </summary>
        private void sAsignaValoresDeLaVersionDelProducto() {
            this.RootKeyVersionDelProducto = 0;   //HKEY_CLASSES_ROOT
            this.RootSubKeyVersionDelProducto = ".vts";
            this.AppNameVersionDelProducto = this.fAppNameDelProducto();
            this.SectionVersionDelProducto = "List Flags";
            this.KeyNameVersionDelProducto = "(Default)";
            this.VersionDelProductoKeyValue = LibString.MidVisualBasic(this.ProtectionKey, 13, 3);
        }

        /// <summary>
        /// The special-feature entry. It stores the single character at 16, the last of the slices,
        /// and uses no leading dot in its subkey, unlike the first six entries.
        /// </summary>
        private void sAsignaValoresDeLaCaracteristicaEspecial() {
            this.RootKeyCaracteristicaEspecial = 0;   //HKEY_CLASSES_ROOT
            this.RootSubKeyCaracteristicaEspecial = "iftFile";
            this.AppNameCaracteristicaEspecial = this.fAppNameDelProducto();
            this.SectionCaracteristicaEspecial = "CurVer";
            this.KeyNameCaracteristicaEspecial = "Edit Flags";
            this.CaracteristicaEspecialKeyValue = LibString.MidVisualBasic(this.ProtectionKey, 16, 1);
        }

        /// <summary>
        /// Unlike the key slices, the serial value comes from the argument. Readers pass an empty
        /// string, since only the path fields matter to them.
        /// </summary>
        private void sAsignaValoresDelNumeroSerial(string valNumeroSerial) {
            this.RootKeyNumeroSerial = 0;   //HKEY_CLASSES_ROOT
            this.RootSubKeyNumeroSerial = "iglFile";
            this.AppNameNumeroSerial = this.fAppNameDelProducto();
            this.SectionNumeroSerial = "CurVer";
            this.KeyNameNumeroSerial = "Content Type";
            this.NumeroSerialKeyValue = valNumeroSerial;
        }

        /// <summary>
        /// The value is reset to the default on every call, so any value read earlier is replaced.
        /// </summary>
        private void sAsignaValoresDelUsuarioAdicional() {
            this.RootKeyUsuarioAdicional = 0;   //HKEY_CLASSES_ROOT
            this.RootSubKeyUsuarioAdicional = "usrReg";
            this.AppNameUsuarioAdicional = this.fAppNameDelProducto();
            this.SectionUsuarioAdicional = "List Flags";
            this.KeyNameUsuarioAdicional = "Edit Flags";
            this.UsuarioAdicionalKeyValue = this.ValorPorDefectoUsuarioAdicional;
        }

        /// <summary>
        /// Leaves paths untouched and only empties the values, so a following read has the same
        /// paths and a clean value set.
        /// </summary>
        private void sInitializeKeyValues() {
            this.ClaveValidacionKeyValue = "";
            this.FechaDeInstalacionKeyValue = "";
            this.ProductoKeyValue = "";
            this.MonoMultiUsuarioKeyValue = "";
            this.ContadoCreditoKeyValue = "";
            this.VersionDelProductoKeyValue = "";
            this.CaracteristicaEspecialKeyValue = "";
            this.UsuarioAdicionalKeyValue = "";
        }

        /// <summary>
        /// Empties the values through sInitializeKeyValues and every subkey, AppName, section and
        /// key-name field of all nine entries. Root fields keep their numbers.
        /// </summary>
        private void sInitializeVariables() {
            this.sInitializeKeyValues();
            this.RootSubKeyClaveValidacion = "";
            this.AppNameClaveValidacion = "";
            this.SectionClaveValidacion = "";
            this.KeyNameClaveValidacion = "";
            this.RootSubKeyFechaDeInstalacion = "";
            this.AppNameFechaDeInstalacion = "";
            this.SectionFechaDeInstalacion = "";
            this.KeyNameFechaDeInstalacion = "";
            this.RootSubKeyProducto = "";
            this.AppNameProducto = "";
            this.SectionProducto = "";
            this.KeyNameProducto = "";
            this.RootSubKeyMonoMultiUsuario = "";
            this.AppNameMonoMultiUsuario = "";
            this.SectionMonoMultiUsuario = "";
            this.KeyNameMonoMultiUsuario = "";
            this.RootSubKeyContadoCredito = "";
            this.AppNameContadoCredito = "";
            this.SectionContadoCredito = "";
            this.KeyNameContadoCredito = "";
            this.RootSubKeyVersionDelProducto = "";
            this.AppNameVersionDelProducto = "";
            this.SectionVersionDelProducto = "";
            this.KeyNameVersionDelProducto = "";
            this.RootSubKeyCaracteristicaEspecial = "";
            this.AppNameCaracteristicaEspecial = "";
            this.SectionCaracteristicaEspecial = "";
            this.KeyNameCaracteristicaEspecial = "";
            this.RootSubKeyNumeroSerial = "";
            this.AppNameNumeroSerial = "";
            this.SectionNumeroSerial = "";
            this.KeyNameNumeroSerial = "";
            this.RootSubKeyUsuarioAdicional = "";
            this.AppNameUsuarioAdicional = "";
            this.SectionUsuarioAdicional = "";
            this.KeyNameUsuarioAdicional = "";
        }
        /// <summary>
        /// Lee los valores de las claves uno por uno
        /// </summary>
        private void sLeeLosValoresDeLasClaves() {
            // Each read uses the path fields as they stand, so an assign method must have run for
            // the current product first. The values replace whatever slices or earlier reads were
            // there.
            this.ClaveValidacionKeyValue = this.gClsRegistry.GetSetting(this.RootKeyClaveValidacion, this.RootSubKeyClaveValidacion, this.AppNameClaveValidacion,
                                                                        this.SectionClaveValidacion, this.KeyNameClaveValidacion);
            this.FechaDeInstalacionKeyValue = this.gClsRegistry.GetSetting(this.RootKeyFechaDeInstalacion, this.RootSubKeyFechaDeInstalacion, this.AppNameFechaDeInstalacion,
                                                                        this.SectionFechaDeInstalacion, this.KeyNameFechaDeInstalacion);
            this.ProductoKeyValue = this.gClsRegistry.GetSetting(this.RootKeyProducto, this.RootSubKeyProducto, this.AppNameProducto,
                                                                        this.SectionProducto, this.KeyNameProducto);
            this.MonoMultiUsuarioKeyValue = this.gClsRegistry.GetSetting(this.RootKeyMonoMultiUsuario, this.RootSubKeyMonoMultiUsuario, this.AppNameMonoMultiUsuario,
                                                                        this.SectionMonoMultiUsuario, this.KeyNameMonoMultiUsuario);
            this.ContadoCreditoKeyValue = this.gClsRegistry.GetSetting(this.RootKeyContadoCredito, this.RootSubKeyContadoCredito, this.AppNameContadoCredito,
                                                                        this.SectionContadoCredito, this.KeyNameContadoCredito);
            this.VersionDelProductoKeyValue = this.gClsRegistry.GetSetting(this.RootKeyVersionDelProducto, this.RootSubKeyVersionDelProducto, this.AppNameVersionDelProducto,
                                                                        this.SectionVersionDelProducto, this.KeyNameVersionDelProducto);
            this.CaracteristicaEspecialKeyValue = this.gClsRegistry.GetSetting(this.RootKeyCaracteristicaEspecial, this.RootSubKeyCaracteristicaEspecial, this.AppNameCaracteristicaEspecial,
                                                                        this.SectionCaracteristicaEspecial, this.KeyNameCaracteristicaEspecial);
        }

        /// <summary>
        /// Returns a space-separated list of encrypted paths, with no "==" value part, for the
        /// entries of this product that currently hold a value. It does not run the helper. An
        /// empty string means nothing was found to erase.
        /// </summary>
        public string RegistrationKeyOfOneProductToErase(string valProductNameStr3) {
            string RegistrationKeyOfOneProductToErase = "";
            string SourceFileKey;
            // Emptying the key makes the assign step slice an empty string. Only the path fields
            // matter here, since the read right after replaces every value.
            this.ProtectionKey = "";
            this.varProductoActualStr3 = valProductNameStr3;

            //Asigna rootKey, rootSubKey, appName, section, Keyname, ValueKeyname para cada producto, ademas de
            //la clave de validacion y la fecha de instalacion
            this.sAsignaLosVaLoresAlasVariables();
            //lee los valores de las claves respectivas
            this.sLeeLosValoresDeLasClaves();
            #region Axi Viejo
            // An entry is listed only when its stored value is non-empty. For example, if just the
            // product and version entries hold values, the result has two encrypted paths, each
            // followed by a space.
            if (this.ClaveValidacionKeyValue.Length > 0) {
                SourceFileKey = this.RootKeyClaveValidacion + "\\" + this.RootSubKeyClaveValidacion + "\\" + this.AppNameClaveValidacion + "\\" + this.SectionClaveValidacion +
                                      "\\" + this.KeyNameClaveValidacion;
                RegistrationKeyOfOneProductToErase = RegistrationKeyOfOneProductToErase + LibPShell.EncryptTextForCALLANOR(SourceFileKey) + " ";
            }
            if (this.FechaDeInstalacionKeyValue.Length > 0) {
                SourceFileKey = this.RootKeyFechaDeInstalacion + "\\" + this.RootSubKeyFechaDeInstalacion + "\\" + this.AppNameFechaDeInstalacion + "\\" + this.SectionFechaDeInstalacion +
                                      "\\" + this.KeyNameFechaDeInstalacion;
                RegistrationKeyOfOneProductToErase = RegistrationKeyOfOneProductToErase + LibPShell.EncryptTextForCALLANOR(SourceFileKey) + " ";
            }
            if (this.ProductoKeyValue.Length > 0) {
                SourceFileKey = this.RootKeyProducto + "\\" + this.RootSubKeyProducto + "\\" + this.AppNameProducto + "\\" + this.SectionProducto +
                                      "\\" + this.KeyNameProducto;
                RegistrationKeyOfOneProductToErase = RegistrationKeyOfOneProductToErase + LibPShell.EncryptTextForCALLANOR(SourceFileKey) + " ";
            }
            if (this.MonoMultiUsuarioKeyValue.Length > 0) {
                SourceFileKey = this.RootKeyMonoMultiUsuario + "\\" + this.RootSubKeyMonoMultiUsuario + "\\" + this.AppNameMonoMultiUsuario + "\\" + this.SectionMonoMultiUsuario +
                                      "\\" + this.KeyNameMonoMultiUsuario;
                RegistrationKeyOfOneProductToErase = RegistrationKeyOfOneProductToErase + LibPShell.EncryptTextForCALLANOR(SourceFileKey) + " ";
            }
            if (this.ContadoCreditoKeyValue.Length > 0) {
                SourceFileKey = this.RootKeyContadoCredito + "\\" + this.RootSubKeyContadoCredito + "\\" + this.AppNameContadoCredito + "\\" + this.SectionContadoCredito +
                                      "\\" + this.KeyNameContadoCredito;
                RegistrationKeyOfOneProductToErase = RegistrationKeyOfOneProductToErase + LibPShell.EncryptTextForCALLANOR(SourceFileKey) + " ";
            }
            if (this.VersionDelProductoKeyValue.Length > 0) {
                SourceFileKey = this.RootKeyVersionDelProducto + "\\" + this.RootSubKeyVersionDelProducto + "\\" + this.AppNameVersionDelProducto + "\\" + this.SectionVersionDelProducto +
                                      "\\" + this.KeyNameVersionDelProducto;
                RegistrationKeyOfOneProductToErase = RegistrationKeyOfOneProductToErase + LibPShell.EncryptTextForCALLANOR(SourceFileKey) + " ";
            }
            if (this.CaracteristicaEspecialKeyValue.Length > 0) {
                SourceFileKey = this.RootKeyCaracteristicaEspecial + "\\" + this.RootSubKeyCaracteristicaEspecial + "\\" + this.AppNameCaracteristicaEspecial + "\\" + this.SectionCaracteristicaEspecial +
                                      "\\" + this.KeyNameCaracteristicaEspecial;
                RegistrationKeyOfOneProductToErase = RegistrationKeyOfOneProductToErase + LibPShell.EncryptTextForCALLANOR(SourceFileKey) + " ";
            }
            #endregion
            return RegistrationKeyOfOneProductToErase;
        }

        //LEE EL NUMERO SERIAL
        public string fLeeElNumeroSerial(string valNombreDelProductoStr3) {
            string valSerialAux = "";
            this.varProductoActualStr3 = valNombreDelProductoStr3;
            this.NumeroSerialKeyValue = "";
            this.sAsignaValoresDelNumeroSerial(valSerialAux);
            this.NumeroSerialKeyValue = this.gClsRegistry.GetSetting(this.RootKeyNumeroSerial, this.RootSubKeyNumeroSerial, this.AppNameNumeroSerial,
                                                                        this.SectionNumeroSerial, this.KeyNameNumeroSerial);
            return this.NumeroSerialKeyValue;
        }

        //GRABA EL NUMERO SERIAL
        public string SerialNumberToWrite(string valProductNameStr3, string valSerialNumber) {
            // Builds "0\iglFile\<AppName>\CurVer\Content Type==<serial>", encrypts it and returns
            // it. The caller must pass it to the helper, because this method writes nothing
            // itself.
            string SerialNumberToWrite = "";
            this.varProductoActualStr3 = valProductNameStr3;
            this.sAsignaValoresDelNumeroSerial(valSerialNumber);
            SerialNumberToWrite = this.RootKeyNumeroSerial + "\\" + this.RootSubKeyNumeroSerial + "\\" + this.AppNameNumeroSerial + "\\" + this.SectionNumeroSerial +
                                   "\\" + this.KeyNameNumeroSerial + "==" + this.NumeroSerialKeyValue;
            SerialNumberToWrite = LibPShell.EncryptTextForCALLANOR(SerialNumberToWrite);
            return SerialNumberToWrite;
        }

        //BORRA EL NUMERO SERIAL
        public string SerialNumberToErase(string valProductNameStr3) {
            string SerialNumberToErase = "";
            string NumSerialAux = "";
            this.varProductoActualStr3 = valProductNameStr3;
            this.sAsignaValoresDelNumeroSerial(NumSerialAux);
            // fLeeElNumeroSerial sets the same product and path again, so the check and the path
            // below refer to the same entry. The path is built only when a serial is stored.
            if (LibString.Len(this.fLeeElNumeroSerial(this.varProductoActualStr3), false) > 0) {
                SerialNumberToErase = this.RootKeyNumeroSerial + "\\" + this.RootSubKeyNumeroSerial + "\\" + this.AppNameNumeroSerial + "\\" + this.SectionNumeroSerial +
                                       "\\" + this.KeyNameNumeroSerial;
            }
            // The encryption runs whether or not a path was built. When no serial is stored, the
            // result is the encryption of an empty string rather than an empty string.
            SerialNumberToErase = LibPShell.EncryptTextForCALLANOR(SerialNumberToErase);
            return SerialNumberToErase;
        }

        //LEE EL CODIGO DDEL USUARIO ADICIONAL
        public string fLeeKeyCodeUsuarioAdicional(string valNombreDelProductoStr3) {
            this.varProductoActualStr3 = valNombreDelProductoStr3;
            this.sAsignaValoresDelUsuarioAdicional();
            // Clears the default value the assign step just set, so the returned value comes only
            // from the registry read.
            this.UsuarioAdicionalKeyValue = "";
            this.UsuarioAdicionalKeyValue = this.gClsRegistry.GetSetting(this.RootKeyUsuarioAdicional, this.RootSubKeyUsuarioAdicional, this.AppNameUsuarioAdicional,
                                                                        this.SectionUsuarioAdicional, this.KeyNameUsuarioAdicional);
            return this.UsuarioAdicionalKeyValue;
        }

        //ESCRIBE EL CODIGE DDEL USUARIO ADICIONAL
        public bool fWriteKeyCodeUsuarioAdicional(string valNombreDelProductoStr3) {
            // Writes the fixed default value through the helper, then reads it back. The result is
            // true only when the read returns exactly ValorPorDefectoUsuarioAdicional.
            bool fWriteKeyCodeUsuarioAdicional = false;
            string KeyCodeAdicionalUsuario;
            this.varProductoActualStr3 = valNombreDelProductoStr3;
            this.sAsignaValoresDelUsuarioAdicional();
            KeyCodeAdicionalUsuario = this.RootKeyUsuarioAdicional + "\\" + this.RootSubKeyUsuarioAdicional + "\\" + this.AppNameUsuarioAdicional + "\\" + this.SectionUsuarioAdicional + "\\"
                                       + this.KeyNameUsuarioAdicional + "==" + this.UsuarioAdicionalKeyValue;
            KeyCodeAdicionalUsuario = LibPShell.EncryptTextForCALLANOR(KeyCodeAdicionalUsuario);
            LibPShell.ExecuteCALLANOR(eActionToInvokeCALLANOR.SaveRk, KeyCodeAdicionalUsuario);
            // The read goes through fLeeKeyCodeUsuarioAdicional, which reassigns the path and
            // resets the value field. This leaves UsuarioAdicionalKeyValue holding what the
            // registry returned.
            if (this.ValorPorDefectoUsuarioAdicional == fLeeKeyCodeUsuarioAdicional(this.varProductoActualStr3)) {
                fWriteKeyCodeUsuarioAdicional = true;
            }
            return fWriteKeyCodeUsuarioAdicional;
        }

        //BORRA EL CODIGO DDEL USUARIO ADICIONAL
        public string KeyCodeAdditionalUserToErase(string valProductNameStr3) {
            string KeyCodeAdditionalUserToErase = "";
            this.varProductoActualStr3 = valProductNameStr3;
            this.sAsignaValoresDelUsuarioAdicional();
            // Checks for any stored value, not only the default. The path is built and encrypted
            // only when something is stored, and otherwise an empty string is returned.
            if (this.fLeeKeyCodeUsuarioAdicional(valProductNameStr3).Length != 0) {
                KeyCodeAdditionalUserToErase = this.RootKeyUsuarioAdicional + "\\" + this.RootSubKeyUsuarioAdicional + "\\" + this.AppNameUsuarioAdicional + "\\" + this.SectionUsuarioAdicional + "\\"
                                               + this.KeyNameUsuarioAdicional;
                KeyCodeAdditionalUserToErase = LibPShell.EncryptTextForCALLANOR(KeyCodeAdditionalUserToErase);
            }
            return KeyCodeAdditionalUserToErase;
        }

        //VERIFICA SI ES UN USUARIO ADICIONAL
        public bool fVerificaSiEsUnUsuarioAdicional(string valNombreDelProductoStr3) {
            bool fVerificaSiEsUnUsuarioAdicional = false;
            // A stored value other than the default, or no value at all, counts as not an
            // additional user.
            if (this.fLeeKeyCodeUsuarioAdicional(valNombreDelProductoStr3) == this.ValorPorDefectoUsuarioAdicional) {
                fVerificaSiEsUnUsuarioAdicional = true;
            }
            return fVerificaSiEsUnUsuarioAdicional;
        }
    }
}
