/*
 * Translates a report's special print variables into values from one asset-declaration navigator
 * record, the current company and the general parameters. TraduceVarEspecial is the entry point.
 * It first offers the variable to the company translator, then the accountant translator, then the
 * two array helpers in this file. Only a name that none of them claims is matched against this
 * record's own fields and a few literal names. Each branch writes content into the variable passed
 * by ref, and the boolean result says whether the name was recognized. The array helpers read one
 * row of the tangible or intangible asset arrays, chosen by the variable's 1-based ArrayPosition.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der {
    /// <summary>
    /// Has only static members; the public constructor makes an instance that holds no state.
    /// </summary>
    public class clsActivoEmpresarialTraduc {
        public clsActivoEmpresarialTraduc() {
        }

        #region Herramientas para acceso a variables especiales de impresión
        /// <summary>
        /// Returns true when a delegated translator or a branch below set the variable's content,
        /// and false only when the name matched nothing. mReturn starts as true, so a variable
        /// claimed by a delegated translator returns true without entering the field chain.
        /// valFechaRepLegal and valCiudadRepLegal are used only for the FECHAREPLEGAL and
        /// CIUDADREPLEGAL names. Numeric fields read
        /// clsParametrosGeneralesActual.MostrarNegativoEntreParentesis on each call, so a change to
        /// that setting applies from the next variable translated.
        /// </summary>
        public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, clsActivoEmpresarialNav valInsActivoEmpresarial, DateTime valFechaRepLegal, string valCiudadRepLegal) {
            bool mReturn = true;
            LibConvert.ToStr(valInsActivoEmpresarial.FechaDeclSustitutiva, "dd/MM/yyyy");
            LibConvert.ToStr(valInsActivoEmpresarial.FechaDesde, "dd/MM/yyyy");
            LibConvert.ToStr(valInsActivoEmpresarial.FechaHasta, "dd/MM/yyyy");
            LibText.FillWithChar(eAlignmentType.Left, clsCompaniaActual.NumeroDeRIF, ' ', 10);
            // The negated && chain short-circuits, so the first translator that returns true stops
            // the rest. Order therefore decides who owns a name that two of them recognize:
            // company variables come first, then accountant variables, then the AT_ and AI_ array
            // names. Only names none of them claims reach the comparisons below.
            if (!clsCompaniaTraduc.TraduceVarEspecial(ref refVarEspecial)
                && !clsContadorTraduc.TraduceVarEspecial(ref refVarEspecial, valInsActivoEmpresarial.GetFN_NombreContador(), valInsActivoEmpresarial.NombreContador)
                && !TraduceVarEspecialAEActivoTangible(ref refVarEspecial, valInsActivoEmpresarial)
                && !TraduceVarEspecialAEActivoIntangible(ref refVarEspecial, valInsActivoEmpresarial)) {
                // Field names are built by upper-casing the record's field-name getters and
                // compared with ==, an ordinal, case-sensitive match, so FieldName must arrive in
                // upper case for these branches to hit. The flag itself prints as "S" or blank.
                // The three substitute-declaration fields after it print their value only when
                // EsDeclSustitutiva is true, and a blank string otherwise.
                if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_EsDeclSustitutiva())) {
                    if (valInsActivoEmpresarial.EsDeclSustitutiva) {
                        refVarEspecial.SetContentString("S");
                    } else {
                        refVarEspecial.SetContentString("");
                    }

                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_FechaDeclSustitutiva())) {
                    if (valInsActivoEmpresarial.EsDeclSustitutiva) {
                        refVarEspecial.SetContentDate(valInsActivoEmpresarial.FechaDeclSustitutiva);
                    } else {
                        refVarEspecial.SetContentString("");
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_HDeclSustitutiva())) {
                    if (valInsActivoEmpresarial.EsDeclSustitutiva) {
                        refVarEspecial.SetContentNumeric(valInsActivoEmpresarial.HDeclSustitutiva);
                    } else {
                        refVarEspecial.SetContentString("");
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_NumeroDeclaracionSustitutiva())) {
                    if (valInsActivoEmpresarial.EsDeclSustitutiva) {
                        refVarEspecial.SetContentString(valInsActivoEmpresarial.NumeroDeclaracionSustitutiva);
                    } else {
                        refVarEspecial.SetContentString("");
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_FechaDesde())) {
                    refVarEspecial.SetContentDate(valInsActivoEmpresarial.FechaDesde);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_FechaHasta())) {
                    refVarEspecial.SetContentDate(valInsActivoEmpresarial.FechaHasta);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_TotalRentasExentasParaProduc())) {
                    // TotalRentasExentasParaProduc and the two capital fields pass their raw value
                    // to SetContentNumeric. The amounts from TangibleAlInicio onward first go
                    // through clsLibDer.ValorRedondeadoOTruncado, so a new amount field has to
                    // follow one pattern or the other on purpose.
                    refVarEspecial.SetContentNumeric(valInsActivoEmpresarial.TotalRentasExentasParaProduc, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_CapitalInicioEjercicio())) {
                    refVarEspecial.SetContentNumeric(valInsActivoEmpresarial.CapitalInicioEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_CapitalFinalEjercicio())) {
                    refVarEspecial.SetContentNumeric(valInsActivoEmpresarial.CapitalFinalEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_NumeroResolucion())) {
                    refVarEspecial.SetContentString(valInsActivoEmpresarial.NumeroResolucion);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_FechaResolucion())) {
                    // The resolution date follows the resolution number. An empty NumeroResolucion
                    // prints a blank instead of FechaResolucion, whatever date the record holds.
                    if (valInsActivoEmpresarial.NumeroResolucion == "") {
                        refVarEspecial.SetContentString("");
                    } else {
                        refVarEspecial.SetContentDate(valInsActivoEmpresarial.FechaResolucion);
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_TangibleAlInicio())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.TangibleAlInicio), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_TangibleAlCierre())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.TangibleAlCierre), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_TotalTangibles())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.TotalTangibles), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_IntangibleAlInicio())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.IntangibleAlInicio), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_IntangibleAlCierre())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.IntangibleAlCierre), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_TotalIntangibles())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.TotalIntangibles), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_TotalDeLosValores())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.TotalDeLosValores), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_PromedioAnualNeto())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.PromedioAnualNeto), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_TotalDesgravamen())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.TotalDesgravamen), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_BaseImponibleNeta())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.BaseImponibleNeta), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == "LITERALPARARENTASEXENTASOPRORRATEO") {
                    if (clsCompaniaActual.ExentoIaeSN) {
                        refVarEspecial.SetContentString("RENTAS EXENTAS");
                    } else if (LibDate.F1IsGreaterOrEqualThanF2(valInsActivoEmpresarial.FechaHasta, clsLibDer.FechaDerogacionIAE()) && valInsActivoEmpresarial.CasillaDeProrrateoIAE == eCasillaDeProrrateoIAE.Casillas7y8 && valInsActivoEmpresarial.IAECausadoDelEjercicio > 0 && clsParametrosGeneralesActual.ImprimirMensajeProrrateoIAE) {
                        refVarEspecial.SetContentString("Prorrateado");
                    } else {
                        refVarEspecial.SetContentString("");
                    }
                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "LITERALPARAPRORRATEOCASILLAS7Y8")) {
                    if (LibDate.F1IsGreaterOrEqualThanF2(valInsActivoEmpresarial.FechaHasta, clsLibDer.FechaDerogacionIAE()) && valInsActivoEmpresarial.CasillaDeProrrateoIAE == eCasillaDeProrrateoIAE.Casillas7y8 && valInsActivoEmpresarial.ISLRCausadoEnElEjercicio > 0 && clsParametrosGeneralesActual.ImprimirMensajeProrrateoIAE) {
                        refVarEspecial.SetContentString("Prorrateado");
                    } else {
                        refVarEspecial.SetContentString("");
                    }
                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "LITERALPARAPRORRATEOCASILLA9")) {
                    if (LibDate.F1IsGreaterOrEqualThanF2(valInsActivoEmpresarial.FechaHasta, clsLibDer.FechaDerogacionIAE()) && valInsActivoEmpresarial.CasillaDeProrrateoIAE == eCasillaDeProrrateoIAE.Casilla9 && valInsActivoEmpresarial.ImpuestoDelEjercicio7_8 > 0 && clsParametrosGeneralesActual.ImprimirMensajeProrrateoIAE) {
                        refVarEspecial.SetContentString("Prorrateado");
                    } else {
                        refVarEspecial.SetContentString("");
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_IAECausadoDelEjercicio())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.IAECausadoDelEjercicio), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_ISLRCausadoEnElEjercicio())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.ISLRCausadoEnElEjercicio), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_ImpuestoDelEjercicio7_8())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.ImpuestoDelEjercicio7_8), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_IAEAnticipadoEnDozavos())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.IAEAnticipadoEnDozavos), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_IAEPagadoEnSustituida())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.IAEPagadoEnSustituida), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_TotalAnticiposAplicables())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.TotalAnticiposAplicables), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_IAEPagadoEnExceso())) {
                    // The excess payment prints only when it is positive; zero or a negative
                    // amount gives a blank string, not a number.
                    if (valInsActivoEmpresarial.IAEPagadoEnExceso > 0) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.IAEPagadoEnExceso), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString("");
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_ImpuestoPorPagar())) {
                    // Unlike the excess branch, a non-positive amount due prints as numeric 0
                    // rather than blank. For example, an ImpuestoPorPagar of -50 and one of 0 both
                    // come out as 0, and that 0 is written without the parentheses flag.
                    if (valInsActivoEmpresarial.ImpuestoPorPagar > 0) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.ImpuestoPorPagar), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentNumeric(0);
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_IngresosPorBienesServicios())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.IngresosPorBienesServicios), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_TotalDeIngresosBienesServicios())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.TotalDeIngresosBienesServicios), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_ProporcionBienesServicios())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.ProporcionBienesServicios), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_MontoEnEfectivo())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.MontoEnEfectivo), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_MontoEnChequeDeGerencia())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.MontoEnChequeDeGerencia), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_MontoEnBonos())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.MontoEnBonos), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_MontoEnCertificados())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsActivoEmpresarial.MontoEnCertificados), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_Porciones())) {
                    // Porciones is written as is, without clsLibDer.ValorRedondeadoOTruncado and
                    // without the negative-format flag.
                    refVarEspecial.SetContentNumeric(valInsActivoEmpresarial.Porciones);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_CiudadDePago())) {
                    refVarEspecial.SetContentString(valInsActivoEmpresarial.CiudadDePago);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_FechaDePago())) {
                    // The payment date goes through HasElSetContentDeFechaODeBlancos, so an unset
                    // date prints as one space instead of a date.
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsActivoEmpresarial.FechaDePago, 1);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsActivoEmpresarial.GetFN_FechaHastaEnPlanilla())) {
                    // FechaHastaEnPlanilla goes straight to SetContentDate, so it gets no
                    // empty-date check.
                    refVarEspecial.SetContentDate(valInsActivoEmpresarial.FechaHastaEnPlanilla);
                } else if (refVarEspecial.FieldName == "FECHAREPLEGAL") {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valFechaRepLegal, 1);
                } else if (refVarEspecial.FieldName == "CIUDADREPLEGAL") {
                    refVarEspecial.SetContentString(valCiudadRepLegal);
                } else {
                    // No branch matched the name, so the method reports false and does not set the
                    // variable's content.
                    mReturn = false;
                }
            }
            return mReturn;
        }

        /// <summary>
        /// Handles only AT_VALORINICIAL and AT_VALORFINAL, reading ValorInicialAjustado or
        /// ValorFinalAjustado from one row of ArrayAEActivoTangible. Any other name returns false,
        /// so the caller's chain moves on.
        /// </summary>
        public static bool TraduceVarEspecialAEActivoTangible(ref LibObSpecialVar refVarEspecial, clsActivoEmpresarialNav valInsActivoEmpresarial) {
            bool mReturn;
            int mPosition;
            decimal mValor = 0;
            mReturn = false;
            // mReturn becomes true as soon as the name matches and is reset to false when the
            // position cannot be used. A matched name with ArrayPosition 0 or below therefore
            // still reports as unrecognized and leaves the content untouched.
            if (refVarEspecial.FieldName == "AT_VALORINICIAL") {
                mReturn = true;
                mPosition = refVarEspecial.ArrayPosition;
                // ArrayPosition is 1-based: position 3 becomes index 2, the third row. Only a
                // lower bound is checked here, so the caller must keep the position within the
                // array's row count.
                if (mPosition > 0) {
                    mPosition--;
                    mValor = valInsActivoEmpresarial.ArrayAEActivoTangible[mPosition].ValorInicialAjustado;
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(mValor), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else {
                    mReturn = false;
                }
            } else if (refVarEspecial.FieldName == "AT_VALORFINAL") {
                mReturn = true;
                mPosition = refVarEspecial.ArrayPosition;
                if (mPosition > 0) {
                    mPosition--;
                    mValor = valInsActivoEmpresarial.ArrayAEActivoTangible[mPosition].ValorFinalAjustado;
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(mValor), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else {
                    mReturn = false;
                }
            }
            return mReturn;
        }

        /// <summary>
        /// Works like the tangible helper, for AI_VALORINICIAL and AI_VALORFINAL over
        /// ArrayAEActivoIntangible. The same 1-based position rule applies, and a position of 0 or
        /// below gives a false result.
        /// </summary>
        public static bool TraduceVarEspecialAEActivoIntangible(ref LibObSpecialVar refVarEspecial, clsActivoEmpresarialNav valInsActivoEmpresarial) {
            bool mReturn;
            int mPosition;
            decimal mValor = 0;
            mReturn = false;
            if (refVarEspecial.FieldName == "AI_VALORINICIAL") {
                mReturn = true;
                mPosition = refVarEspecial.ArrayPosition;
                if (mPosition > 0) {
                    mPosition--;
                    mValor = valInsActivoEmpresarial.ArrayAEActivoIntangible[mPosition].ValorInicialAjustado;
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(mValor), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else {
                    mReturn = false;
                }
            } else if (refVarEspecial.FieldName == "AI_VALORFINAL") {
                mReturn = true;
                mPosition = refVarEspecial.ArrayPosition;
                if (mPosition > 0) {
                    mPosition--;
                    mValor = valInsActivoEmpresarial.ArrayAEActivoIntangible[mPosition].ValorFinalAjustado;
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(mValor), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else {
                    mReturn = false;
                }
            }
            return mReturn;
        }        
        #endregion

        #region Métodos privados
        /// <summary>
        /// Writes the date only when it is later than LibDate.EmptyDate(); an empty or earlier date
        /// is written as valSpaces spaces instead. Both callers in this class pass 1.
        /// </summary>
        private static void HasElSetContentDeFechaODeBlancos(ref LibObSpecialVar refVarEspecial, DateTime valFecha, byte valSpaces) {
            if (LibDate.F1IsGreaterThanF2(valFecha, LibDate.EmptyDate())) {
                refVarEspecial.SetContentDate(valFecha);
            } else {
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
            }
        }
        #endregion
    }
}
