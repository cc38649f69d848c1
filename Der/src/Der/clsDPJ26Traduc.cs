/*
 * Translates report special variables for the DPJ26 declaration: it reads the variable's
 * FieldName, and for some variables its RecordName and ArrayPosition, writes the matching content
 * into the variable passed by ref, and reports whether the name was recognized. TraduceVarEspecial
 * is the entry point. It tries the company translator, the three array translators here and the
 * accountant translator, then a long chain of field names, and it stops at the first one that
 * claims the variable. Values come from a clsDPJ26Nav instance and from the static state in
 * clsCompaniaActual and clsParametrosGeneralesActual, read at call time. Several helpers write a
 * fixed number of spaces instead of an empty date, text or amount.
 */
using System;
using Der;
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der {
    /// <summary>
    /// The class holds no fields and every member is static. Results depend only on the arguments
    /// and on the current values of clsCompaniaActual and clsParametrosGeneralesActual when the
    /// call is made. The caller keeps ownership of the LibObSpecialVar passed by ref; these methods
    /// only call its SetContent setters on it.
    /// </summary>
    public class clsDPJ26Traduc {
        #region Build

        #region Constructors

        /// <summary>
        /// Creating an instance has no effect because there is no instance state to set up.
        /// </summary>
        public clsDPJ26Traduc() {
            //This class only has static methods
        }

        #endregion
        #endregion
        #region Public Methods

        /// <summary>
        /// Writes the date when it is later than LibDate.EmptyDate(); otherwise it writes valSpaces
        /// spaces as string content. An unset date therefore prints as blanks, and the content type
        /// differs between the two cases. For example, TraduceVarEspecial passes 1 for
        /// FechaDeclSustitutiva, so an empty one becomes one space, and it passes 11 for
        /// Periodo1desde, which becomes eleven spaces.
        /// </summary>
        private static void HasElSetContentDeDateODeBlancos(ref LibObSpecialVar refVarEspecial, DateTime valFecha, byte valSpaces) {
            // Only a date strictly later than the empty date is printed; a date equal to it or
            // earlier takes the blank branch.
            if (LibDate.F1IsGreaterThanF2(valFecha, LibDate.EmptyDate())) {
                refVarEspecial.SetContentDate(valFecha); //SET CONTENT DATE
            } else {
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces)); //SET CONTENT STRING
            }
        }

        /// <summary>
        /// Writes the amount unchanged when it is zero or positive, and writes zero when it is
        /// negative, without the MostrarNegativoEntreParentesis flag. Example: -350.00 becomes 0
        /// and 1200.50 stays 1200.50. TraduceVarEspecial uses it for
        /// ImpuestoAPagarLuegoCompensacionPP, so that field never receives a negative amount.
        /// </summary>
        private static void HasElSetContentDeNumericODeBlancos(ref LibObSpecialVar refVarEspecial, decimal valNumeric) {
            if (valNumeric >= 0) {
                refVarEspecial.SetContentNumeric(valNumeric); //SET CONTENT NUMERIC
            } else {
                refVarEspecial.SetContentNumeric(0); //SET CONTENT NUMERIC
            }

        }

        /// <summary>
        /// Returns the filler text for the NUMEROBF706 variable, chosen first by form model and
        /// then by the company's rate category. Only the two F72006 model names give a non-empty
        /// result, and any other model name leaves resultado as the empty string. valInsDPJ26 is
        /// not read here, so the result depends only on valModeloPlanilla and clsCompaniaActual.
        /// </summary>
        public static string NumeroDeBlancosF706(clsDPJ26Nav valInsDPJ26, string valModeloPlanilla) {
            string resultado = "";
            // The model name is compared exactly with ==, so a different spelling or case falls
            // through to the empty result.
            if (valModeloPlanilla == "DPJ26_F72006_Grafibond") {
                // Tarifa2 is tested before Tarifa3, so a company for which both checks return true
                // gets the empty string. Example for this model: Tarifa2 gives "", Tarifa3 gives
                // 23 spaces and any other company gives one space.
                if (clsCompaniaActual.EsUnContribuyenteTarifa2()) { //Tarifa2
                    resultado = "";
                } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) { //Aunque se ponga la casilla en 1, 2 o 3 si el contribuyente NO es Tarifa3 se deben poner solo espacios en blanco
                    resultado = LibText.NSpaces(23); // 32-9 para empezar en la columna 10, La columna 4 empieza en b5  porque este campo es eliminado desde fuera
                } else { //Tarifa1
                    resultado = " ";
                }
            } else if (valModeloPlanilla == "DPJ26_F72006_Olivenca") {
                if (clsCompaniaActual.EsUnContribuyenteTarifa2()) { //Tarifa2
                    resultado = "";
                } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) { //Aunque se ponga la casilla en 1, 2 o 3 si el contribuyente NO es Tarifa3 se deben poner solo espacios en blanco
                    resultado = LibText.NSpaces(22); //27-5
                } else { //Tarifa1
                    resultado = " ";
                }
            }
            // Any model name other than the two compared above returns "" here, null included,
            // since == on strings returns false for null rather than throwing.
            return resultado;
        }

        /// <summary>
        /// Pregunta si el Contribuyente es Tarifa 2,3 o Tarifa1 y sus espacios en blanco
        /// </summary>
        /// <param name="valInsDPJ26"></param> 
        /// <returns></returns>
        public static string NumeroDeBlancos(clsDPJ26Nav valInsDPJ26) {
            // Makes the same rate-category choice as NumeroDeBlancosF706 but for every model, with
            // 25 spaces for Tarifa3. TraduceVarEspecial calls it for the NUMEROB variable. The
            // parameter is not read, so the result depends only on clsCompaniaActual.
            string resultado;
            // Tarifa2 wins when both checks are true and gives an empty string; a company that is
            // neither Tarifa2 nor Tarifa3 gets a single space.
            if (clsCompaniaActual.EsUnContribuyenteTarifa2()) { //Tarifa2
                resultado = "";
            } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) { //Aunque se ponga la casilla en 1, 2 o 3 si el contribuyente NO es Tarifa3 se deben poner solo espacios en blanco
                resultado = LibText.NSpaces(25); //34-9 para empezar en la columna 10
            } else { //Tarifa1
                resultado = " ";
            }
            return resultado;
        }

        /// <summary>
        /// Returns the negation of EsDeclSustitutiva: true for an original declaration and false
        /// for a substitute one. The if/else gives the same result as returning
        /// !valInsDPJ26.EsDeclSustitutiva.
        /// </summary>
        public static bool NoEsDeclaracionSustititiva(clsDPJ26Nav valInsDPJ26) {
            bool resultado;
            if (valInsDPJ26.EsDeclSustitutiva) {
                resultado = false;
            } else {
                resultado = true;
            }
            return resultado;
        }

        /// <summary>
        /// Writes the text as given unless LibString.S1IsEqualToS2 finds it equal to "0", in which
        /// case it writes valSpaces spaces instead. Every call in TraduceVarEspecial passes 15, so
        /// a CCP_, CCA_ or Res_ text field holding "0" prints as 15 blanks. Example: "A12" is
        /// written as "A12", and "0" becomes 15 spaces.
        /// </summary>
        private static void HasElSetContentDeStringODeBlancos(ref LibObSpecialVar refVarEspecial, string valString, byte valSpaces) {
            if (!LibString.S1IsEqualToS2(valString, "0")) {
                refVarEspecial.SetContentString(valString); //SET CONTENT STRING
            } else {
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces)); //SET CONTENT STRING
            }
        }

        /// <summary>
        /// This date helper is for the variables ending in F706 and for the FechaDesde/FechaHasta
        /// Ejercicio variables. A date later than the empty date is written as a date. An empty one
        /// becomes 17 spaces for the first F72006 model or 12 for the second, so the blank width
        /// depends on the model rather than on the field.
        /// </summary>
        private static void HasElSetContentDeDateODeBlancosParaF07(ref LibObSpecialVar refVarEspecial, DateTime valFecha, string valModeloPlanilla) {
            if (LibDate.F1IsGreaterThanF2(valFecha, LibDate.EmptyDate())) {
                refVarEspecial.SetContentDate(valFecha); //SET CONTENT DATE
            } else {
                // The model is matched exactly with ==, the same way as in NumeroDeBlancosF706.
                if (valModeloPlanilla == "DPJ26_F72006_Grafibond") {
                    refVarEspecial.SetContentString(LibText.NSpaces(17)); //SET CONTENT STRING
                } else if (valModeloPlanilla == "DPJ26_F72006_Olivenca") {
                    refVarEspecial.SetContentString(LibText.NSpaces(12)); //SET CONTENT STRING
                }
            }
        }

        /// <summary>
        /// Serves the inflation-adjustment rows from ArrayDPJReajustePorInflacion for three field
        /// names, treating ArrayPosition as a 1-based row number. It returns true only when the
        /// name matches and the position is positive. A matching name with position 0 or below
        /// returns false, so the caller tries the next translator. TraduceVarEspecial runs this
        /// before the demonstrative-statement translators, so a CONSECUTIVOPLANILLA request with a
        /// positive position is answered from this array.
        /// </summary>
        public static bool TraduceVarEspecialDPJReajustePorInflacion(ref LibObSpecialVar refVarEspecial, clsDPJ26Nav valInsDPJ26) {
            bool resultado = false;
            int posicionArray;
            // Names are compared with ==, so FieldName must arrive in exactly this upper-case
            // form.
            if (refVarEspecial.FieldName == "CONSECUTIVOPLANILLA") {
                resultado = true;
                posicionArray = refVarEspecial.ArrayPosition;
                // ArrayPosition counts from 1 while the array index counts from 0, so position 3
                // reads element 2. No upper bound is checked here, so the position must not exceed
                // the number of rows.
                if (posicionArray > 0) {
                    posicionArray -= 1;
                    refVarEspecial.SetContentNumeric((decimal)valInsDPJ26.ArrayDPJReajustePorInflacion[posicionArray].ConsecutivoPlanilla);
                } else {
                    // resultado was set to true above. It is reset here so that the variable is
                    // not claimed when there is no row to read; its content is left as it was.
                    resultado = false;
                }
            } else if (refVarEspecial.FieldName == "MONTOAREAJUSTAR") {
                resultado = true;
                posicionArray = refVarEspecial.ArrayPosition;
                if (posicionArray > 0) {
                    posicionArray -= 1;
                    // With MostrarNegativosDPJSeccionD on, the signed amount is written together
                    // with the MostrarNegativoEntreParentesis flag. With it off, the absolute
                    // value is written without that flag. Example: -4500 stays negative in the
                    // first case and becomes 4500 in the second. HasElSetContentSeccionD applies
                    // the same rule to the section D totals.
                    if (clsParametrosGeneralesActual.MostrarNegativosDPJSeccionD) {
                        refVarEspecial.SetContentNumeric(valInsDPJ26.ArrayDPJReajustePorInflacion[posicionArray].MontoAReajustar, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentNumeric(LibMath.Abs(valInsDPJ26.ArrayDPJReajustePorInflacion[posicionArray].MontoAReajustar));
                    }
                } else {
                    resultado = false;
                }
            } else if (refVarEspecial.FieldName == "MONTOREAJUSTEPORINFLACION") {
                // MONTOREAJUSTEPORINFLACION follows the same 1-based row rule and the same sign
                // rule as MONTOAREAJUSTAR, reading the adjustment amount of the same row.
                resultado = true;
                posicionArray = refVarEspecial.ArrayPosition;
                if (posicionArray > 0) {
                    posicionArray -= 1;
                    if (clsParametrosGeneralesActual.MostrarNegativosDPJSeccionD) {
                        refVarEspecial.SetContentNumeric(valInsDPJ26.ArrayDPJReajustePorInflacion[posicionArray].MontoReajustePorInflacion, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentNumeric(LibMath.Abs(valInsDPJ26.ArrayDPJReajustePorInflacion[posicionArray].MontoReajustePorInflacion));
                    }
                } else {
                    resultado = false;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Serves rows of ArrayDPJEstadoDemostrativo for CONSECUTIVOPLANILLA and DATOSCONTABLES. It
        /// uses the same 1-based ArrayPosition rule and returns false for a position of zero or
        /// below. In TraduceVarEspecial it is tried only after the inflation translator has
        /// declined the variable.
        /// </summary>
        public static bool TraduceVarEspecialDPJEstadoDemostrativo(ref LibObSpecialVar refVarEspecial, clsDPJ26Nav valInsDPJ26) {
            bool resultado = false;
            int posicionArray;
            if (refVarEspecial.FieldName == "CONSECUTIVOPLANILLA") {
                resultado = true;
                posicionArray = refVarEspecial.ArrayPosition;
                // Position 1 reads element 0; no upper bound is checked.
                if (posicionArray > 0) {
                    posicionArray -= 1;
                    refVarEspecial.SetContentNumeric((decimal)valInsDPJ26.ArrayDPJEstadoDemostrativo[posicionArray].ConsecutivoPlanilla);
                } else {
                    resultado = false;
                }
            } else if (refVarEspecial.FieldName == "DATOSCONTABLES") {
                resultado = true;
                posicionArray = refVarEspecial.ArrayPosition;
                if (posicionArray > 0) {
                    posicionArray -= 1;
                    // Unlike the inflation amounts, DatosContables keeps its sign whatever
                    // MostrarNegativosDPJSeccionD says; only the MostrarNegativoEntreParentesis
                    // flag is passed.
                    refVarEspecial.SetContentNumeric(valInsDPJ26.ArrayDPJEstadoDemostrativo[posicionArray].DatosContables, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else {
                    resultado = false;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Serves rows of ArrayDPJEstadoDemostrativoFET for CONSECUTIVOPLANILLA and
        /// FET_DATOSCONTABLES, again reading element ArrayPosition - 1. It also claims every
        /// variable whose RecordName is FExtraT, even when the field name matches neither branch.
        /// </summary>
        public static bool TraduceVarEspecialDPJEstadoDemostrativoFET(ref LibObSpecialVar refVarEspecial, clsDPJ26Nav valInsDPJ26) {
            bool resultado = false;
            int posicionArray;
            // If the field name matches neither branch below, this early true stays, so
            // TraduceVarEspecial stops here for any FExtraT variable that reaches this translator
            // and writes no content for it. A matching branch with a non-positive position still
            // turns the result back to false.
            if (refVarEspecial.RecordName == "FExtraT") {
                resultado = true;
            }
            // This if/else-if chain runs whatever the RecordName test found, so the FET field
            // names are also served for variables in other records.
            if (refVarEspecial.FieldName == "CONSECUTIVOPLANILLA") {
                resultado = true;
                posicionArray = refVarEspecial.ArrayPosition;
                if (posicionArray > 0) {
                    posicionArray -= 1;
                    refVarEspecial.SetContentNumeric((decimal)valInsDPJ26.ArrayDPJEstadoDemostrativoFET[posicionArray].ConsecutivoPlanilla);
                } else {
                    resultado = false;
                }
            } else if (refVarEspecial.FieldName == "FET_DATOSCONTABLES") {
                resultado = true;
                posicionArray = refVarEspecial.ArrayPosition;
                if (posicionArray > 0) {
                    posicionArray -= 1;
                    // The signed amount is written with the MostrarNegativoEntreParentesis flag,
                    // as for the ordinary demonstrative statement.
                    refVarEspecial.SetContentNumeric(valInsDPJ26.ArrayDPJEstadoDemostrativoFET[posicionArray].DatosContables, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else {
                    resultado = false;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Tries each translator in a fixed order and returns true as soon as one claims the
        /// variable; if none does, it matches FieldName against this form's own fields. The order
        /// matters because several translators accept the same names: CONSECUTIVOPLANILLA, for
        /// example, is accepted by the inflation, demonstrative and FET translators, and only the
        /// first to accept it is used. valFechaRepLegal feeds only FECHARL. valModeloPlanilla
        /// selects blank widths, and valImprimirDistribucion decides whether payment amounts print.
        /// </summary>
        public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, clsDPJ26Nav valInsDPJ26, DateTime valFechaRepLegal, string valModeloPlanilla, bool valImprimirDistribucion) {
            // Starts as true, so every branch of the chain reports the variable as handled,
            // including those that may write nothing, such as an unknown Moneda code; only the
            // final else turns it false.
            bool resp = true;
            // Company variables are resolved before any DPJ26 field, so a company variable with
            // the same name as a form field gets the company value.
            if (!clsCompaniaTraduc.TraduceVarEspecial(ref refVarEspecial)) {
                if (!TraduceVarEspecialDPJReajustePorInflacion(ref refVarEspecial, valInsDPJ26)) {
                    if (!TraduceVarEspecialDPJEstadoDemostrativo(ref refVarEspecial, valInsDPJ26)) {
                        if (!TraduceVarEspecialDPJEstadoDemostrativoFET(ref refVarEspecial, valInsDPJ26)) {
                            // Passes the accountant translator the name returned by
                            // GetFN_NombreContador together with NombreContador. If that
                            // translator declines, the same name can still match the
                            // NombreContador branch further down this chain.
                            if (!clsContadorTraduc.TraduceVarEspecial(ref refVarEspecial, valInsDPJ26.GetFN_NombreContador(), valInsDPJ26.NombreContador)) {
                                // Each form field is matched by upper-casing the name returned by
                                // its GetFN_ method, so FieldName must arrive upper-case. Branches
                                // are tested top to bottom and the first equal name wins. Most
                                // numeric fields pass
                                // clsParametrosGeneralesActual.MostrarNegativoEntreParentesis to
                                // the setter. The unit values, MN_/TR_ rebates, K_ amounts and
                                // excess amounts are written without it.
                                if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ConsecutivoCompania())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ConsecutivoCompania); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ConsecutivoPlanilla())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ConsecutivoPlanilla); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_EjercicioHasta())) {
                                    // The fiscal-year dates are written as dates directly, with no
                                    // blank substitution, unlike the optional dates below that go
                                    // through HasElSetContentDeDateODeBlancos.
                                    refVarEspecial.SetContentDate(valInsDPJ26.EjercicioHasta); //SET CONTENT DATE
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_EjercicioDesde())) {
                                    refVarEspecial.SetContentDate(valInsDPJ26.EjercicioDesde); //SET CONTENT DATE
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MontoUnidadTributaria())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.MontoUnidadTributaria); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TienePapelesDeTrabajo())) {
                                    // Boolean fields go through SetContentBoolean; how true and
                                    // false appear on the report is left to the variable.
                                    refVarEspecial.SetContentBoolean(valInsDPJ26.TienePapelesDeTrabajo); //SET CONTENT BOOLEAN
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_CompensarPerdidasTerr2002())) {
                                    refVarEspecial.SetContentBoolean(valInsDPJ26.CompensarPerdidasTerr2002); //SET CONTENT BOOLEAN
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_EsDeclSustitutiva())) {
                                    refVarEspecial.SetContentBoolean(valInsDPJ26.EsDeclSustitutiva); //SET CONTENT BOOLEAN
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AnteriorH())) {
                                    // Text fields such as AnteriorH are written as stored, without
                                    // the rule that turns "0" into blanks used for the CCP_, CCA_
                                    // and Res_ fields.
                                    refVarEspecial.SetContentString(valInsDPJ26.AnteriorH); //SET CONTENT STRING
                                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "Moneda")) {
                                    // Only these two currency codes are translated. For any other
                                    // CodigoMoneda nothing is written, and the variable is still
                                    // reported as handled because resp stays true.
                                    if (valInsDPJ26.CodigoMoneda == "VEB") {
                                        refVarEspecial.SetContentString("***Bolívares***"); //SET CONTENT STRING
                                    } else if (valInsDPJ26.CodigoMoneda == "VEF") {
                                        refVarEspecial.SetContentString("Bs.F"); //SET CONTENT STRING
                                    }
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_NoPlanilla())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.NoPlanilla); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_FechaDeclSustitutiva())) {
                                    // An empty substitute-declaration date prints as a single
                                    // space.
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.FechaDeclSustitutiva, 1);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ProrrogaParaDeclarar())) {
                                    refVarEspecial.SetContentBoolean(valInsDPJ26.ProrrogaParaDeclarar); //SET CONTENT BOOLEAN
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_NoResolucion())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.NoResolucion); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_FechaResolucion())) {
                                    // An empty resolution date prints as two spaces.
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.FechaResolucion, 2);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_EnriqoPerdidaFiscalTerritorial())) {
                                    // Tax amounts from here on keep their sign and pass the
                                    // MostrarNegativoEntreParentesis flag, so negative results
                                    // such as fiscal losses reach the report as negative values.
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.EnriqoPerdidaFiscalTerritorial, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalPerdidas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalPerdidas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_EnriqGravablePerdidaFiscal())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.EnriqGravablePerdidaFiscal, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_EnriqoPerdidaFiscalExtraTerrit())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.EnriqoPerdidaFiscalExtraTerrit, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_RentaMundialGravableoPerdidaFiscal())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.RentaMundialGravableoPerdidaFiscal, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpuestoSegunTarifas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpuestoSegunTarifas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpuestoAcredPagadoEnElExterior())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpuestoAcredPagadoEnElExterior, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalImpuestoDeterminado())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalImpuestoDeterminado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TBImp_EnriquecimientoGravable())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TBImp_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TImpB_EnriquecimientoGravable())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TImpB_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalEnriquecimientoGravable())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalEnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TBImp_GananciasFortuitas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TBImp_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TImpB_GananciasFortuitas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TImpB_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalGananciasFortuitas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalGananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ExBImp_EnriquecimientoGravable())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ExBImp_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ExImpB_EnriquecimientoGravable())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ExImpB_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Acr_EnriquecimientoGravable())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.Acr_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalEnriqGravableExtra())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalEnriqGravableExtra, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_BImp_DividendosMineros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.BImp_DividendosMineros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpB_DividendosMineros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpB_DividendosMineros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Acr_DividendosMineros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.Acr_DividendosMineros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpProp_DividendosMineros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpProp_DividendosMineros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_BImp_DividendosPetroleros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.BImp_DividendosPetroleros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpB_DividendosPetroleros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpB_DividendosPetroleros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Acr_DividendosPetroleros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.Acr_DividendosPetroleros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpProp_DividendosPetroleros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpProp_DividendosPetroleros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_BImp_OtrosDividendos())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.BImp_OtrosDividendos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpB_OtrosDividendos())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpB_OtrosDividendos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Acr_OtrosDividendos())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.Acr_OtrosDividendos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpProp_OtrosDividendos())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpProp_OtrosDividendos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ExBImp_GananciasFortuitas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ExBImp_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ExImpB_GananciasFortuitas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ExImpB_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ExAcr_GananciasFortuitas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ExAcr_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ExImpProp_GananciasFortuitas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ExImpProp_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalImpuestoProporcional())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalImpuestoProporcional, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalImpuestoAutoliqAntesRebajas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalImpuestoAutoliqAntesRebajas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_RebajasPorInversiones())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.RebajasPorInversiones, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_OtrasRebajas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.OtrasRebajas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalRebajasAlImptoAutoliquidado())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalRebajasAlImptoAutoliquidado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalImpuestoDelEjercicio())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalImpuestoDelEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpuestosRetenidosEnElEjercicio())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpuestosRetenidosEnElEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AnticipoPorEnajDeInmuebles())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.AnticipoPorEnajDeInmuebles, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AnticipoImpPlanillaNro())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.AnticipoImpPlanillaNro); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AnticipoPagadoEnEstimada())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.AnticipoPagadoEnEstimada, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpuestoPagadoEnDecSustituida())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpuestoPagadoEnDecSustituida, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalAnticipos())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalAnticipos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalImpuesto())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalImpuesto, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_CreditoDelEjercicio())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CreditoDelEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_CrImpuestoIAEAcumulado())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CrImpuestoIAEAcumulado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_CrImpuestoIAEDelEjercicio())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CrImpuestoIAEDelEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalImpuestoLuegoIAE())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalImpuestoLuegoIAE, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_CreditoIAETrasladable())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CreditoIAETrasladable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpPagadoExcesoEjercAnteriores())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpPagadoExcesoEjercAnteriores, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpPagadoExcesoACompensar())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpPagadoExcesoACompensar, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpuestoAPagarLuegoCompensacion())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpuestoAPagarLuegoCompensacion, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ImpPagadoExcesoNoCompensado())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ImpPagadoExcesoNoCompensado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Periodo1desde())) {
                                    // The loss-carryforward period dates become eleven spaces when
                                    // empty. The F706 variants further down use a width chosen by
                                    // model instead.
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.Periodo1desde, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Periodo1Hasta())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.Periodo1Hasta, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Perdida1())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.Perdida1, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Periodo2Desde())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.Periodo2Desde, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Periodo2Hasta())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.Periodo2Hasta, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Perdida2())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.Perdida2, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Periodo3Desde())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.Periodo3Desde, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Periodo3Hasta())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.Periodo3Hasta, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Perdida3())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.Perdida3, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ValorUT1())) {
                                    // The tax-unit values, the MN_ and TR_ rebate amounts and the
                                    // excedente figures below are written without the
                                    // MostrarNegativoEntreParentesis flag.
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ValorUT1); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ValorUT2())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ValorUT2); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ValorUT3())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ValorUT3); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MN_PorInvPetrolera())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.MN_PorInvPetrolera); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TR_PorInvPetrolera())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TR_PorInvPetrolera); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MN_PorNuevaInversion())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.MN_PorNuevaInversion); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TR_PorNuevaInversion())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TR_PorNuevaInversion); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ExcedenteOtraActividad())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ExcedenteOtraActividad); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MN_PorActIndustrial())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.MN_PorActIndustrial); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TR_PorActIndustrial())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TR_PorActIndustrial); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MN_PorServTuristico())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.MN_PorServTuristico); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TR_PorServTuristico())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TR_PorServTuristico); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MN_PorActAgricola())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.MN_PorActAgricola); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TR_PorActAgricola())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TR_PorActAgricola); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MN_PorMedioAmbiente())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.MN_PorMedioAmbiente); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TR_PorMedioAmbiente())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TR_PorMedioAmbiente); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalRebajasSeccionH())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalRebajasSeccionH); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AE_Desde1())) {
                                    // The AE_ dates use the same eleven-space blank as the Periodo
                                    // dates.
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.AE_Desde1, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AE_Hasta1())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.AE_Hasta1, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AE_Monto1())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.AE_Monto1, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AE_Desde2())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.AE_Desde2, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AE_Hasta2())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.AE_Hasta2, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AE_Monto2())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.AE_Monto2, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AE_Desde3())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.AE_Desde3, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AE_Hasta3())) {
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.AE_Hasta3, 11);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_AE_Monto3())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.AE_Monto3, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_UTexcedente1())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.UTexcedente1); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_UTexcedente2())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.UTexcedente2); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_UTexcedente3())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.UTexcedente3); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Ejercicio1())) {
                                    // Ejercicio, DeclH and PlanillaNo values are text and are
                                    // written as stored, with no blank substitution for "0".
                                    refVarEspecial.SetContentString(valInsDPJ26.Ejercicio1); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_DeclH1())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.DeclH1); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_PlanillaNo1())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.PlanillaNo1); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ExcesoMonto1())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ExcesoMonto1); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Ejercicio2())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.Ejercicio2); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_DeclH2())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.DeclH2); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_PlanillaNo2())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.PlanillaNo2); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_ExcesoMonto2())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.ExcesoMonto2); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_K_Regalias())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.K_Regalias); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_K_DividendosMineros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.K_DividendosMineros); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_K_DividendosPetroleros())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.K_DividendosPetroleros); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_K_OtrosDividendos())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.K_OtrosDividendos); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_K_GanaciasFortuitas())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.K_GanaciasFortuitas); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_K_EnriquecimientoNeto())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.K_EnriquecimientoNeto); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_Porciones())) {
                                    // Porciones is cast to decimal before it reaches the numeric
                                    // setter; the other numeric fields in this chain are passed
                                    // without a cast.
                                    refVarEspecial.SetContentNumeric((decimal)valInsDPJ26.Porciones); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MontoEnEfectivo())) {
                                    // Payment amounts go through
                                    // HasElSetContentDeMontosEnPlanillaDePago, which prints them
                                    // only when valImprimirDistribucion is true and otherwise
                                    // writes a number of spaces that depends on the model.
                                    HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPJ26.MontoEnEfectivo,valModeloPlanilla, valImprimirDistribucion);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MontoEnBonos())) {
                                    HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPJ26.MontoEnBonos, valModeloPlanilla, valImprimirDistribucion);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MontoEnCertificados())) {
                                    HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPJ26.MontoEnCertificados, valModeloPlanilla, valImprimirDistribucion);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_MontoEnChequeDeGerencia())) {
                                    HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPJ26.MontoEnChequeDeGerencia, valModeloPlanilla, valImprimirDistribucion);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_CiudadDePago())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.CiudadDePago); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_FechaDePago())) {
                                    // An empty payment date prints as one space.
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPJ26.FechaDePago, 1);
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_NumeroLiquidacion())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.NumeroLiquidacion); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_NombreContador())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.NombreContador); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalRentasExentasParaProduc())) {
                                    // Written without the MostrarNegativoEntreParentesis flag.
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalRentasExentasParaProduc); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_VarExtra())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.VarExtra); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_NombreOperador())) {
                                    refVarEspecial.SetContentString(valInsDPJ26.NombreOperador); //SET CONTENT STRING
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_FechaUltimaModificacion())) {
                                    // Written directly as a date, with no blank substitution.
                                    refVarEspecial.SetContentDate(valInsDPJ26.FechaUltimaModificacion); //SET CONTENT DATE
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalRebajasSeccionH())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalRebajasSeccionH); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalExcedenteActEmp())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalExcedenteActEmp, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase(valInsDPJ26.GetFN_TotalExcedente())) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalExcedente); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase("SubTotalDeActivos")) {
                                    HasElSetContentSeccionD(ref refVarEspecial, valInsDPJ26.SubTotalActivos());
                                } else if (refVarEspecial.FieldName == LibString.UCase("SubTotalDePasivos")) {
                                    HasElSetContentSeccionD(ref refVarEspecial, valInsDPJ26.SubTotalPasivos());
                                } else if (refVarEspecial.FieldName == LibString.UCase("SubTotalPatrimonio")) {
                                    HasElSetContentSeccionD(ref refVarEspecial, valInsDPJ26.SubTotalPatrimonio());
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotalReajustePorInflacion")) {
                                    HasElSetContentSeccionD(ref refVarEspecial, valInsDPJ26.TotalReajustePorInflacion());
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotalIngresosNetos")) {
                                    // The income-statement totals come from the navigation
                                    // object's Calcula methods and keep their sign, passing the
                                    // MostrarNegativoEntreParentesis flag. They do not follow the
                                    // section D sign rule.
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaTotalIngresosNetosFila11(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotalComprasNetas")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaTotalComprasNetasFila15(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotalMercanciasDisponibles")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaTotalMercanciaDisponibleFila16(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotalCostoVtasMercanciaVendida")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaTotalCostoDeVentasMercanciaVendidaFila18(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotalCostosPrimo")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaTotalCostoPrimoFila23(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotalCostosVtasPtoTErminados")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaTotalCostoDeVentasProductosTerminadosFila31(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotalCostoDeVentas")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaTotalCostoDeVentasFila34(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotaldeGastos")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaTotalGastosFila43(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("UtilidadOPerdidadEjercicioCont")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaUtilidadOPerdidaDelEjercicioContableFila44(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("ConciliacionRentasMasFila54")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaConciliacionRentasMasFila54(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CalculaConciliacionRentasMenosFila60")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaConciliacionRentasMenosFila60(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CalculoUtilidadOPerdida")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaUtilidadOPerdidaFiscal(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("UtilidadOPerdidaSeccionF")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaUtilidadOPerdidaSeccionF(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("EnriquecimientoOPerdidaSeccionF")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaEnriquecimientoOPerdidaSeccionF(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("RPIGanancia")) {
                                    // The total inflation adjustment is split by sign. RPIGanancia
                                    // takes only a positive total and RPIPerdida takes the size of
                                    // a negative one; each gets 0 for a total of the opposite sign
                                    // or for zero.
                                    refVarEspecial.SetContentNumeric(MontoRPIGanancia(valInsDPJ26), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("RPIPerdida")) {
                                    refVarEspecial.SetContentNumeric(MontoRPIPerdida(valInsDPJ26), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == ("SOCIEDADCAYSRL")) {
                                    refVarEspecial.SetContentString(TipoDeSociedadCAySRl());
                                } else if (refVarEspecial.FieldName == ("SOCIEDADCORPORACIONYASOCIACIONES")) {
                                    refVarEspecial.SetContentString(TipoDeSociedadCorporacionesYAsociaciones());
                                } else if (refVarEspecial.FieldName == ("SOCIEDADOTROS")) {
                                    refVarEspecial.SetContentString(TipoDeSociedadOtros());
                                } else if (refVarEspecial.FieldName == ("CEDULAVENEZOLANA")) {
                                    // The legal representative's ID goes only into the box that
                                    // matches RLNacionalidad, and the other box gets ten spaces,
                                    // so at least one of the two boxes is blank.
                                    if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Venezolana) {
                                        refVarEspecial.SetContentString(clsCompaniaActual.RLCedulaDeIdentidad);
                                    } else {
                                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                                    }
                                } else if (refVarEspecial.FieldName == ("CEDULAEXTRANJERA")) {
                                    if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Extranjera) {
                                        refVarEspecial.SetContentString(clsCompaniaActual.RLCedulaDeIdentidad);
                                    } else {
                                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                                    }
                                } else if (refVarEspecial.FieldName == ("CODIGOGEOGRAFICO")) {
                                    // The geographic code and the postal zone print only when
                                    // ImprCampoSombreadoEnPlanillas is on. Otherwise ten and eight
                                    // spaces hold their places.
                                    if (clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas) {
                                        refVarEspecial.SetContentString(clsCompaniaActual.CodigoGeografico);
                                    } else {
                                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                                    }
                                } else if (refVarEspecial.FieldName == ("ZONAPOSTAL")) {
                                    if (clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas) {
                                        refVarEspecial.SetContentString(clsCompaniaActual.ZonaPostal);
                                    } else {
                                        refVarEspecial.SetContentString(LibText.NSpaces(8));
                                    }
                                } else if (refVarEspecial.FieldName == ("BLANCOSALAIZQUIERDA")) {
                                    // A fixed two-space filler that takes no data.
                                    refVarEspecial.SetContentString(LibText.NSpaces(2));
                                } else if (refVarEspecial.FieldName == LibString.UCase("MONTONUEVASINVERSIONESREBAJAS")) {
                                    // These rebate figures are written without the
                                    // MostrarNegativoEntreParentesis flag.
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaMontoPorNuevasInversionesDeRebajas());
                                } else if (refVarEspecial.FieldName == LibString.UCase("TOTALNUEVASINVERSIONESREBAJAS")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaTotalPorNuevasInversionesDeRebajas());
                                } else if(refVarEspecial.FieldName == LibString.UCase("FECHARL")) {
                                    // FECHARL uses the date passed in by the caller, not a field
                                    // of valInsDPJ26, and becomes two spaces when empty.
                                    HasElSetContentDeDateODeBlancos(ref refVarEspecial, valFechaRepLegal, 2);
                                } else if (refVarEspecial.FieldName == LibString.UCase("NUMEROB")) {
                                    // NUMEROB does not depend on the form model, unlike
                                    // NUMEROBF706 further down, which passes valModeloPlanilla.
                                    refVarEspecial.SetContentString(NumeroDeBlancos(valInsDPJ26));
                                } else if (refVarEspecial.FieldName == LibString.UCase("CalculoDeEnriqoPerdidaFiscalTerritorial")) {
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.CalculaEnriqoPerdidaFiscalTerritorial());
                                } else if (refVarEspecial.FieldName == LibString.UCase("NroPlanillaSustitutiva")) {
                                    // NroPlanillaSustitutiva is written as stored, with no blank
                                    // rule, unlike the CCP_ fields that follow.
                                    refVarEspecial.SetContentString(valInsDPJ26.NroPlanillaSustitutiva);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCP_NroDeclaracion")) {
                                    // The compensation and resolution text fields go through
                                    // HasElSetContentDeStringODeBlancos, so a stored "0" prints as
                                    // 15 spaces. The Res_Fecha values are text here and follow the
                                    // same rule, not the date helper.
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCP_NroDeclaracion, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCP_Tributo")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCP_Tributo, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCP_Ejercicio")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCP_Ejercicio, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCP_Monto")) {
                                    // Compensation and resolution amounts pass through
                                    // clsLibDer.ValorRedondeadoOTruncado before they are written
                                    // with the MostrarNegativoEntreParentesis flag. Most other
                                    // amounts in this chain are written as stored.
                                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsDPJ26.CCP_Monto), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_RifCedente1")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCA_RifCedente1, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_NroDeclaracion1")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCA_NroDeclaracion1, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Tributo1")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCA_Tributo1, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Ejercicio1")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCA_Ejercicio1, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Monto1")) {
                                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsDPJ26.CCA_Monto1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_RifCedente2")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCA_RifCedente2, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_NroDeclaracion2")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCA_NroDeclaracion2, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Tributo2")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCA_Tributo2, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Ejercicio2")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.CCA_Ejercicio2, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Monto2")) {
                                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsDPJ26.CCA_Monto2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_TipoResolucion1")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_TipoResolucion1, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_RifCedente1")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_RifCedente1, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_NroResolucion1")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_NroResolucion1, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_Fecha1")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_Fecha1, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_Monto1")) {
                                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsDPJ26.Res_Monto1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_TipoResolucion2")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_TipoResolucion2, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_RifCedente2")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_RifCedente2, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_NroResolucion2")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_NroResolucion2, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_Fecha2")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_Fecha2, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_Monto2")) {
                                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsDPJ26.Res_Monto2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_TipoResolucion3")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_TipoResolucion3, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_RifCedente3")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_RifCedente3, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_NroResolucion3")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_NroResolucion3, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_Fecha3")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_Fecha3, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_Monto3")) {
                                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsDPJ26.Res_Monto3), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_TipoResolucion4")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_TipoResolucion4, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_RifCedente4")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_RifCedente4, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_NroResolucion4")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_NroResolucion4, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_Fecha4")) {
                                    HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPJ26.Res_Fecha4, 15);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Res_Monto4")) {
                                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsDPJ26.Res_Monto4), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("TotalCompensacion")) {
                                    // TotalCompensacion is written without the flag.
                                    refVarEspecial.SetContentNumeric(valInsDPJ26.TotalCompensacion); //SET CONTENT NUMERIC
                                } else if (refVarEspecial.FieldName == LibString.UCase("Periodo1desdeF706")) {
                                    // The F706 date variables reuse the same Periodo and AE dates
                                    // as the fields above. They become blanks through
                                    // HasElSetContentDeDateODeBlancosParaF07, whose width depends
                                    // on valModeloPlanilla.
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.Periodo1desde, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Periodo1HastaF706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.Periodo1Hasta, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Periodo2desdeF706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.Periodo2Desde, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Periodo2HastaF706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.Periodo2Hasta, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Periodo3desdeF706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.Periodo3Desde, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("Periodo3HastaF706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.Periodo3Hasta, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("AE_Desde1F706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.AE_Desde1, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("AE_Hasta1F706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.AE_Hasta1, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("AE_Desde2F706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.AE_Desde2, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("AE_Hasta2F706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.AE_Hasta2, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("AE_Desde3F706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.AE_Desde3, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("AE_Hasta3F706")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.AE_Hasta3, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("NUMEROBF706")) {
                                    // NUMEROBF706 depends on the model as well as on the rate
                                    // category; for a model other than the two F72006 names it is
                                    // the empty string.
                                    refVarEspecial.SetContentString(NumeroDeBlancosF706(valInsDPJ26, valModeloPlanilla));
                                } else if (refVarEspecial.FieldName == LibString.UCase("FechaDesdeEjercicio1")) {
                                    // The Ejercicio dates have only the F706 handling, so outside
                                    // the two F72006 models an empty one leaves the content unset.
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.FechaDesdeEjercicio1, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("FechaHastaEjercicio1")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.FechaHastaEjercicio1, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("FechaDesdeEjercicio2")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.FechaDesdeEjercicio2, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("FechaHastaEjercicio2")) {
                                    HasElSetContentDeDateODeBlancosParaF07(ref refVarEspecial, valInsDPJ26.FechaHastaEjercicio2, valModeloPlanilla);
                                } else if (refVarEspecial.FieldName == LibString.UCase("MontoBonosDPN")) {
                                    // MontoBonosDPN follows the same print-or-blank rule as the
                                    // other payment amounts.
                                    HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPJ26.MontoBonosDPN, valModeloPlanilla, valImprimirDistribucion);
                                } else if (refVarEspecial.FieldName == LibString.UCase("ImpuestoAPagarAntesCompensacion")) {
                                    // This amount is passed through
                                    // clsLibDer.ValorRedondeadoOTruncado and keeps its sign. The
                                    // PP variant below instead reads the after-compensation amount
                                    // and sets a negative value to zero.
                                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsDPJ26.ImpuestoAPagarAntesCompensacion), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                } else if (refVarEspecial.FieldName == LibString.UCase("ImpuestoAPagarLuegoCompensacionPP")) {
                                    HasElSetContentDeNumericODeBlancos(ref refVarEspecial, valInsDPJ26.ImpuestoAPagarLuegoCompensacion);
                                } else {
                                    // Only here does the method report that neither a translator
                                    // nor a branch recognized the name; the variable's content is
                                    // left as it was.
                                    resp = false;//NOT SPECIAL               
                                }
                            }
                        }
                    }
                }
            }
            // True means this method, or a translator it called, claimed the variable. That alone
            // does not mean content was written, as the Moneda case and the F706 date cases show.
            return resp;
        }

        /// <summary>
        /// Returns "x" to mark the box, or a space so the box stays blank. CA (Compañía Anónima) is marked
        /// in this box together with SRL and SociedadAnonima.
        /// </summary>
        public static string TipoDeSociedadCAySRl() {
            string resultado;
            // Three enum values mark this box. Any other TipoDeSociedad, including the values
            // checked by the other two group methods, gives a space.
            if (clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.CA ||
                clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.SRL ||
                clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.SociedadAnonima) {
                resultado = "x";
            } else {
                resultado = " ";
            }
            return resultado;
        }

        /// <summary>
        /// Six society types mark the second box; none of them is checked in TipoDeSociedadCAySRl
        /// or TipoDeSociedadOtros.
        /// </summary>
        public static string TipoDeSociedadCorporacionesYAsociaciones() {
            string resultado;
            if (clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.ComanditaPorAcciones ||
                clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Corporaciones ||
                clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Asociaciones ||
                clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Fundaciones ||
                clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.SociedadCorporacionUOtra ||
                clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Comunidad) {
                resultado = "x";
            } else {
                resultado = " ";
            }
            return resultado;
        }

        /// <summary>
        /// Only OtroTipo marks the third box.
        /// </summary>
        public static string TipoDeSociedadOtros() {
            string resultado;
            if (clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.OtroTipo) {
                resultado = "x";
            } else {
                resultado = " ";
            }
            return resultado;
        }

        /// <summary>
        /// Applies the section D sign rule. With MostrarNegativosDPJSeccionD on, the value keeps
        /// its sign and the MostrarNegativoEntreParentesis flag is passed; with it off, the
        /// absolute value is written without the flag. Example: a subtotal of -1500 is written as
        /// 1500 when the parameter is off. TraduceVarEspecial uses it for the four section D
        /// totals, and the inflation-row translator applies the same rule inline.
        /// </summary>
        public static void HasElSetContentSeccionD(ref LibObSpecialVar refVarEspecial, decimal valNumeric) {
            if (clsParametrosGeneralesActual.MostrarNegativosDPJSeccionD) {
                refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
            } else {
                refVarEspecial.SetContentNumeric(LibMath.Abs(valNumeric));
            }
        }

        /// <summary>
        /// Prints a payment amount only when valImprimirDistribucion is true. Otherwise it writes a
        /// number of spaces that depends on the model, and the amount itself is ignored.
        /// </summary>
        public static void HasElSetContentDeMontosEnPlanillaDePago(ref LibObSpecialVar refVarEspecial, decimal valNumeric, string valModeloPlanilla, bool valImprimirDistribucion) {
            if (!valImprimirDistribucion) {
                // Example: with printing off, the two F72006 models get 25 spaces and any other
                // model name gets 18.
                if (valModeloPlanilla == "DPJ26_F72006_Grafibond" || valModeloPlanilla == "DPJ26_F72006_Olivenca") {
                    refVarEspecial.SetContentString(LibText.NSpaces(25));
                } else {
                    refVarEspecial.SetContentString(LibText.NSpaces(18));
                }                
            } else {
                refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
            }
        }

        /// <summary>
        /// Returns the total inflation adjustment when it is positive, and 0 otherwise. Example: a
        /// total of 2500 gives 2500, and a total of -800 gives 0.
        /// </summary>
        public static decimal MontoRPIGanancia(clsDPJ26Nav valInsDPJ26) {
            decimal resultado = 0;
            if (valInsDPJ26.TotalReajustePorInflacion() > 0) {
                resultado = valInsDPJ26.TotalReajustePorInflacion();
            }
            return resultado;
        }

        /// <summary>
        /// Returns the size of a negative total inflation adjustment, and 0 otherwise. Example:
        /// -800 gives 800, while 2500 or 0 gives 0.
        /// </summary>
        public static decimal MontoRPIPerdida(clsDPJ26Nav valInsDPJ26) {
            decimal resultado = 0;
            if (valInsDPJ26.TotalReajustePorInflacion() < 0) {
                // Multiplying by -1 turns the negative total into a positive amount, so the loss
                // box receives a positive figure.
                resultado = valInsDPJ26.TotalReajustePorInflacion() * -1;
            }
            return resultado;
        }

        #endregion
    }
}
