/*
 * Maps a report variable, identified by its FieldName and, for portion rows, by its RecordName and
 * ArrayPosition, to a value from a clsEpn29Nav instance, the current company, the general
 * parameters, the current law object or the caller's arguments. TraduceVarEspecial is the entry
 * point. It first offers the variable to the company translator, then the accountant translator,
 * then TraduceVarEspecialEpnPorciones, and only then walks a long chain of name comparisons. Most
 * amounts pass through clsLibDer.ValorRedondeadoOTruncado and the MostrarNegativoEntreParentesis
 * setting. Many fields become runs of spaces when the company's tariff, residence, nationality or
 * a print option rules them out. The margin helpers return space strings whose width depends on
 * tariff or residence, and the boolean result tells the caller whether the variable was filled.
 */
using System;

using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der {
    /// <summary>
    /// Declares no fields and has only static members, which read the shared current-company,
    /// general-parameter and law objects. Results therefore depend on what those objects hold at
    /// the moment a report variable is filled.
    /// </summary>
    public class clsEpn29Traduc {

        /// <summary>
        /// Returns false only when no helper translator and no branch recognised the variable's
        /// name. Each caller argument is used only by the names that need it: the representative
        /// date and city, the portion count, the accountant date, and the form model and
        /// distribution flag used for portions. The branch that matches CalculoManualEnriqEstim or
        /// TipoDeTraslado sets nothing, so those two names return true with their content
        /// unchanged.
        /// </summary>
        public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, clsEpn29Nav valInsEpn29, DateTime valFechaRL, string valCiudadRL, byte valNoPorciones, DateTime valFechaContador, string valModeloPlanilla,
                                                bool valImprimirDistribucion) {
            // Starts true so that a variable already filled by one of the three helper translators
            // below is reported as handled without entering the name chain.
            bool FPuedeTraducirLaVariable = true;

            // The && chain short-circuits. The accountant translator runs only if the company
            // translator declined, and the portion translator only if both declined. The first
            // helper that returns true ends the lookup, and the chain below runs only when all
            // three return false.
            if (!clsCompaniaTraduc.TraduceVarEspecial(ref refVarEspecial) &&
                !clsContadorTraduc.TraduceVarEspecial(ref refVarEspecial, valInsEpn29.GetFN_NombreContador(), valInsEpn29.NombreContador) &&
                !TraduceVarEspecialEpnPorciones(ref refVarEspecial, valInsEpn29, valModeloPlanilla, valImprimirDistribucion)) {
                // Each branch compares FieldName with the upper-cased name from a GetFN_ getter,
                // so a match needs FieldName in upper case. Branches are tested in order and the
                // first match wins.
                if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ConsecutivoCompania())) {
                    // The consecutive numbers are rounded or truncated but set without the
                    // parentheses flag, unlike most monetary amounts further down.
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ConsecutivoCompania));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ConsecutivoPlanilla())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ConsecutivoPlanilla));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EjercicioDesde())) {
                    // The fiscal-year limits are set as dates directly, without the
                    // blank-for-empty check that FechaDeclModificativa and FechaResolucion
                    // receive.
                    refVarEspecial.SetContentDate(valInsEpn29.EjercicioDesde);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EjercicioHasta())) {
                    refVarEspecial.SetContentDate(valInsEpn29.EjercicioHasta);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_MontoUnidadTributaria())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.MontoUnidadTributaria));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EsDeclModificativa())) {
                    // Boolean flags are passed straight to SetContentBoolean, and the text fields
                    // that follow are copied as they are.
                    refVarEspecial.SetContentBoolean(valInsEpn29.EsDeclModificativa);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_AnteriorH())) {
                    refVarEspecial.SetContentString(valInsEpn29.AnteriorH);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_NoPlanilla())) {
                    refVarEspecial.SetContentString(valInsEpn29.NoPlanilla);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_FechaDeclModificativa())) {
                    // Goes through the date-or-blanks helper, so an unset date prints as a single
                    // space. The resolution date below prints two spaces instead.
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.FechaDeclModificativa, 1);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ProrrogaParaDeclarar())) {
                    refVarEspecial.SetContentBoolean(valInsEpn29.ProrrogaParaDeclarar);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_NoResolucion())) {
                    refVarEspecial.SetContentString(valInsEpn29.NoResolucion);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_FechaResolucion())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.FechaResolucion, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalPerdidasAnosAnteriores())) {
                    // From here on, most amounts pass through ValorRedondeadoOTruncado and are
                    // formatted with MostrarNegativoEntreParentesis, so the general parameters
                    // decide how a negative value is shown.
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalPerdidasAnosAnteriores), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EnriquecNetoGravable12())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.EnriquecNetoGravable12), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpuestoSegunTarifas())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ImpuestoSegunTarifas), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalRebajasTarifa2())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalRebajasTarifa2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalImpuestoLiquidable())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalImpuestoLiquidable), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_AnticipoImpRetenidos())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.AnticipoImpRetenidos), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_AnticipoEnajInmueble())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.AnticipoEnajInmueble), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_NoPlanillaDeclSustit())) {
                    // The substitute declaration's form number is text, while the tax paid on it,
                    // two lines down, is a formatted amount.
                    refVarEspecial.SetContentString(valInsEpn29.NoPlanillaDeclSustit);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpPagadoDeclSustitu())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ImpPagadoDeclSustitu), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalImpPagadoEnExceso())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalImpPagadoEnExceso), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalExcedente())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalExcedente), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalRebajas1721())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalRebajas1721), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpuestoPorPagar())) {
                    // Blank-when-zero rule: the amount is turned into text with LibConvert.ToStr
                    // and compared with "0.00". When the text matches, the field gets 20 spaces;
                    // any other text, including a negative amount, prints as a number.
                    if (!LibString.S1IsEqualToS2(LibConvert.ToStr(valInsEpn29.ImpuestoPorPagar), "0.00")) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ImpuestoPorPagar), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(20));
                    }
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpuestoPorReintegrar())) {
                    // Same rule for the amount to be refunded. If ToStr yields "0.00" the field
                    // holds 20 blanks, while a value whose text is "15.50" prints numerically.
                    if (!LibString.S1IsEqualToS2(LibConvert.ToStr(valInsEpn29.ImpuestoPorReintegrar), "0.00")) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ImpuestoPorReintegrar), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(20));
                    }
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_CalculoManualEnriqEstim()) || refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TipoDeTraslado())) {
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_FechaAntDesde())) {
                    // The earlier-period dates are set as given, without passing through the
                    // date-or-blanks helper.
                    refVarEspecial.SetContentDate(valInsEpn29.FechaAntDesde);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_FechaAntHasta())) {
                    refVarEspecial.SetContentDate(valInsEpn29.FechaAntHasta);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_HDeclAnterior())) {
                    // The previous declaration's H and number are copied as text.
                    refVarEspecial.SetContentString(valInsEpn29.HDeclAnterior);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_NoDeclAnterior())) {
                    refVarEspecial.SetContentString(valInsEpn29.NoDeclAnterior);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EnriquecGlobalNeto())) {
                    // Both global net enrichment amounts are rounded or truncated but carry no
                    // parentheses flag, so negatives use SetContentNumeric's default formatting.
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.EnriquecGlobalNeto));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EnriquecGlobalNetoAjustado())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.EnriquecGlobalNetoAjustado));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EnriquecimientoNetoEstimado())) {
                    // Estimated net enrichment, by contrast, uses the parentheses flag.
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.EnriquecimientoNetoEstimado), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_PerdidasDesde1())) {
                    // Loss rows 1 to 3 each have a from-date, a to-date and an amount. The dates
                    // go through the helper with two spaces for an unset date, and the amount uses
                    // the parentheses flag.
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.PerdidasDesde1, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_PerdidasHasta1())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.PerdidasHasta1, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_MontoPerdidas1())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.MontoPerdidas1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_PerdidasDesde2())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.PerdidasDesde2, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_PerdidasHasta2())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.PerdidasHasta2, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_MontoPerdidas2())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.MontoPerdidas2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_PerdidasDesde3())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.PerdidasDesde3, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_PerdidasHasta3())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.PerdidasHasta3, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_MontoPerdidas3())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.MontoPerdidas3), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalPerdidasAnosAnteriores())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalPerdidasAnosAnteriores), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_InvAntActividadIndus())) {
                    // The inventory and rebate figures for industrial and agricultural activity
                    // are rounded or truncated without the parentheses flag.
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.InvAntActividadIndus));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_InvEstActividadIndus())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.InvEstActividadIndus));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_RebajaActividadIndustriales())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.RebajaActividadIndustriales));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_InvAntActividadAgric())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.InvAntActividadAgric));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_InvEstActividadAgric())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.InvEstActividadAgric));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_RebajaActividadAgricolas())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.RebajaActividadAgricolas));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalRebajasTarifa2())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalRebajasTarifa2));
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpExcesEjercicio1())) {
                    // In each excess-tax row 1 and 2, the exercise, declaration H and declaration
                    // number are copied as text. Only the hydrocarbons amount is numeric.
                    refVarEspecial.SetContentString(valInsEpn29.ImpExcesEjercicio1);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_DeclaracionH1())) {
                    refVarEspecial.SetContentString(valInsEpn29.DeclaracionH1);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_DeclaracionNo1())) {
                    refVarEspecial.SetContentString(valInsEpn29.DeclaracionNo1);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpExcesHidrocarburos1())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ImpExcesHidrocarburos1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpExcesEjercicio2())) {
                    refVarEspecial.SetContentString(valInsEpn29.ImpExcesEjercicio2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_DeclaracionH2())) {
                    refVarEspecial.SetContentString(valInsEpn29.DeclaracionH2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_DeclaracionNo2())) {
                    refVarEspecial.SetContentString(valInsEpn29.DeclaracionNo2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpExcesHidrocarburos2())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ImpExcesHidrocarburos2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalImpPagadoEnExceso())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalImpPagadoEnExceso), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteDesde1())) {
                    // Surplus rows 1 to 3 follow the same pattern as the loss rows: two spaces for
                    // an empty date, the form number as text, and the amount with the parentheses
                    // flag.
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.ExcedenteDesde1, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteHasta1())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.ExcedenteHasta1, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedentePlanillaNo1())) {
                    refVarEspecial.SetContentString(valInsEpn29.ExcedentePlanillaNo1);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteMonto1())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ExcedenteMonto1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteDesde2())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.ExcedenteDesde2, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteHasta2())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.ExcedenteHasta2, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedentePlanillaNo2())) {
                    refVarEspecial.SetContentString(valInsEpn29.ExcedentePlanillaNo2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteMonto2())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ExcedenteMonto2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteDesde3())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.ExcedenteDesde3, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteHasta3())) {
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpn29.ExcedenteHasta3, 2);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedentePlanillaNo3())) {
                    refVarEspecial.SetContentString(valInsEpn29.ExcedentePlanillaNo3);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteMonto3())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ExcedenteMonto3), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalExcedente())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalExcedente), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_NombreContador())) {
                    // The accountant name, payment city and operator name are copied unchanged as
                    // text.
                    refVarEspecial.SetContentString(valInsEpn29.NombreContador);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_CiudadDePago())) {
                    refVarEspecial.SetContentString(valInsEpn29.CiudadDePago);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_NombreOperador())) {
                    refVarEspecial.SetContentString(valInsEpn29.NombreOperador);
                                    } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_FechaUltimaModificacion())) {
                    // The last-modification date is set directly, with no blank check.
                    refVarEspecial.SetContentDate(valInsEpn29.FechaUltimaModificacion);
                } else if (refVarEspecial.FieldName == LibString.UCase("PorcBaseDeclEstimada")) {
                    // The value from BuscaPorcentajeBaseDeclaracionEstimada is multiplied by 100
                    // before PercentageWithDigits formats it. For example, 0.5 reaches the
                    // formatter as 50.
                    refVarEspecial.SetContentString(clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeBaseDeclaracionEstimada() * 100));
                } else if (refVarEspecial.FieldName == LibString.UCase("MARGEN")) {
                    // The margin variables receive a run of spaces built by the Colaca helpers
                    // below. The width depends on the company's tariff or residence.
                    refVarEspecial.SetContentString(ColacaMargenesParaTarifas2y3());
                } else if (refVarEspecial.FieldName == LibString.UCase("MARGENRESIDENTESN")) {
                    refVarEspecial.SetContentString(ColacaMargenesParaResidenteSN());
                } else if (refVarEspecial.FieldName == LibString.UCase("PORCION")) {
                    // PORCION prints the caller's valNoPorciones as a number; it is not read from
                    // valInsEpn29.
                    refVarEspecial.SetContentNumeric(valNoPorciones);
                } else if (refVarEspecial.FieldName == LibString.UCase("MARGENSECCIONE")) {
                    refVarEspecial.SetContentString(ColacaMargenesSeccionE());
                } else if (refVarEspecial.FieldName == LibString.UCase("FECHAREPRELEGAL")) {
                    // The representative's date comes from the caller's valFechaRL, with one space
                    // when the date is empty.
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valFechaRL, 1);
                } else if (refVarEspecial.FieldName == LibString.UCase("CIUDADREPRELEGAL")) {
                    refVarEspecial.SetContentString(valCiudadRL);
                } else if (refVarEspecial.FieldName == "CEDULA_V") {
                    if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Venezolana) {
                        refVarEspecial.SetContentString(clsCompaniaActual.RLCedulaDeIdentidad);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                    }
                } else if (refVarEspecial.FieldName == "CEDULA_E") {
                    if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Extranjera) {
                        refVarEspecial.SetContentString(clsCompaniaActual.RLCedulaDeIdentidad);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                    }
                } else if (refVarEspecial.FieldName == "ENRIGLOBALNETOTARIFA1") {
                    // The same global net enrichment fills either the tariff-1 or the tariff-3
                    // box, depending on the company's tariff, and the other box gets 19 spaces.
                    // These four branches set the raw value, without ValorRedondeadoOTruncado and
                    // without the parentheses flag.
                    if (clsCompaniaActual.EsUnContribuyenteTarifa1()) {
                        refVarEspecial.SetContentNumeric(valInsEpn29.EnriquecGlobalNeto);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == "ENRIGLOBALNETOTARIFA3") {
                    if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                        refVarEspecial.SetContentNumeric(valInsEpn29.EnriquecGlobalNeto);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == "ENRIGLOBALNETOESTIMADOTARIFA1") {
                    // Same split for the estimated enrichment, read from EnriquecNetoEstimado
                    // rather than EnriquecGlobalNeto.
                    if (clsCompaniaActual.EsUnContribuyenteTarifa1()) {
                        refVarEspecial.SetContentNumeric(valInsEpn29.EnriquecNetoEstimado);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == "ENRIGLOBALNETOESTIMADOTARIFA3") {
                    if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                        refVarEspecial.SetContentNumeric(valInsEpn29.EnriquecNetoEstimado);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase("MONTOIMPUESTO")) {
                    // Set as a string, so the text from CalculaMontoDelImpuestoParaPlanilladePago
                    // prints as it comes, without numeric formatting or the parentheses flag.
                    refVarEspecial.SetContentString(CalculaMontoDelImpuestoParaPlanilladePago(valInsEpn29));
                } else if (refVarEspecial.FieldName == "CODIGOGEOGRAFICO") {
                    // Shaded-field option: the geographic code, postal zone and CIIU code print
                    // only when ImprCampoSombreadoEnPlanillas is on. Otherwise they get 10, 10 and
                    // 6 spaces respectively.
                    if (clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas) {
                        refVarEspecial.SetContentString(clsCompaniaActual.CodigoGeografico);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                    }
                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "ZONAPOSTAL")) {
                    if (clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas) {
                        refVarEspecial.SetContentString(clsCompaniaActual.ZonaPostal);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                    }
                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "CiiuActPcpal")) {
                    if (clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas) {
                        refVarEspecial.SetContentString(clsCompaniaActual.CodigoCIIU);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(6));
                    }
                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "FechaDePago")) {
                    // The payment date comes from the caller's valFechaContador, with one space
                    // when the date is empty.
                    HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valFechaContador, 1);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EnriquecimientoNetoEstimado())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.EnriquecimientoNetoEstimado), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalSeccionDesgravamens())) {
                    // Residence-gated amounts: the desgravamens section total, the family
                    // dependants and their total print only for a resident company. Otherwise they
                    // get 19 blanks, or 2 for CargasDeFamilia.
                    if (clsCompaniaActual.ResidenteSN) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalSeccionDesgravamens), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EnriqNetoOPerdidaFiscal())) { 
                    // Net enrichment or fiscal loss, personal rebate, investment figures and
                    // totals below print unconditionally, with the parentheses flag.
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.EnriqNetoOPerdidaFiscal),clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_MontoRebajaPersonal())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.MontoRebajaPersonal), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_CargasDeFamilia())) {
                    if (clsCompaniaActual.ResidenteSN) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.CargasDeFamilia), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(2));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalCargasDeFamilia())) {
                    if (clsCompaniaActual.ResidenteSN) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalCargasDeFamilia), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ExcedenteInvAnosAnteriores())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ExcedenteInvAnosAnteriores), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalRebajasInvEstimada())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalRebajasInvEstimada), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_PorcentajesNuevasInversiones())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.PorcentajesNuevasInversiones), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalNuevasInversiones())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalNuevasInversiones), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_MontoRebajaActividadAgricola())) {
                    // The agricultural rebate prints only when the company has
                    // RealizaActividadAgricolaSN set; otherwise it gets 19 spaces.
                    if (clsCompaniaActual.RealizaActividadAgricolaSN) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.MontoRebajaActividadAgricola), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalRebajas())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalRebajas), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalImpuestoEjercicio())) {
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalImpuestoEjercicio), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpuestoDelEjercicioT1())) {
                    // These two branches compare TipoDeTarifa with the enum values directly,
                    // rather than calling EsUnContribuyenteTarifa1 or EsUnContribuyenteTarifa3 as
                    // the enrichment boxes do. The box that does not match gets 19 spaces.
                    if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN1) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ImpuestoDelEjercicioT1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_ImpuestoDelEjercicioT3())) {
                    if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.ImpuestoDelEjercicioT3), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_EnriquecNetoEstimado())) {
                    // Set unconditionally with the parentheses flag, unlike the tariff-split
                    // estimated boxes above.
                    refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.EnriquecNetoEstimado), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_InstitutosDocentes())) {
                    // The itemised deductions print for residents not opting for the single
                    // deduction. The single-deduction total, by contrast, needs both a
                    // resident and the option. For a non-resident, neither the itemised
                    // amounts nor the total is printed.
                    if (clsCompaniaActual.ResidenteSN && !valInsEpn29.OptaDesgravamenUnico) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.InstitutosDocentes), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_PrimasDeSeguro())) {
                    if (clsCompaniaActual.ResidenteSN && !valInsEpn29.OptaDesgravamenUnico) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.PrimasDeSeguro), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_InteresePorPrestamo())) {
                    if (clsCompaniaActual.ResidenteSN && !valInsEpn29.OptaDesgravamenUnico) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.InteresePorPrestamo), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_GastosMedicos())) {
                    if (clsCompaniaActual.ResidenteSN && !valInsEpn29.OptaDesgravamenUnico) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.GastosMedicos), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalDesgravamenesEnBs())) {
                    if (clsCompaniaActual.ResidenteSN && !valInsEpn29.OptaDesgravamenUnico) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalDesgravamenesEnBs), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpn29.GetFN_TotalDesgravamenUnicoEnBs())) {
                    // Worked case: a resident with OptaDesgravamenUnico true prints this total,
                    // while InstitutosDocentes, PrimasDeSeguro, InteresePorPrestamo, GastosMedicos
                    // and TotalDesgravamenesEnBs all get 19 spaces. With the option false the
                    // pattern is reversed.
                    if (clsCompaniaActual.ResidenteSN && valInsEpn29.OptaDesgravamenUnico) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpn29.TotalDesgravamenUnicoEnBs), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(19));
                    }
                } else {
                    // This is the only path that returns false: no helper handled the variable and
                    // no branch matched its name.
                    FPuedeTraducirLaVariable = false;
                }
            }
            return FPuedeTraducirLaVariable;
        }
       
        /// <summary>
        /// Acts only on variables whose RecordName equals "PORCIONES". Any other record returns
        /// false, so TraduceVarEspecial continues with its own chain. A PORCIONES variable whose
        /// field name matches none of the five names still returns true with no content set.
        /// </summary>
        public static bool TraduceVarEspecialEpnPorciones(ref LibObSpecialVar refVarEspecial, clsEpn29Nav valInsEpn29, string valModeloPlanilla, bool valImprimirDistribucion) {
            bool FPuedeTraducirLaVariable = false;
            int Pos;
            // The instance is created only to supply field names through its GetFN_ getters;
            // nothing else from it is read.
            clsPorcionesNav insPorciones = new clsPorcionesNav(eTipoDePersonaFiscal.PersonaNatural);
            if (LibString.S1IsEqualToS2(refVarEspecial.RecordName, "PORCIONES")) {
                // Set before the field is matched, so a PORCIONES variable counts as handled
                // unless a matched field has a position of zero or less.
                FPuedeTraducirLaVariable = true;
                if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insPorciones.GetFN_FechaDesde())) {
                    FPuedeTraducirLaVariable = true;
                    Pos = refVarEspecial.ArrayPosition;
                    // ArrayPosition is one-based here. A position of 0 or below returns false with
                    // nothing set.
                    if (Pos > 0) {
                        // Converts to a zero-based index, so position 3 reads ArrayPorciones[2].
                        Pos--;
                        refVarEspecial.SetContentDate(valInsEpn29.ArrayPorciones[Pos].FechaDesde);

                    } else {
                        FPuedeTraducirLaVariable = false;
                    }
                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insPorciones.GetFN_FechaHasta())) {
                    FPuedeTraducirLaVariable = true;
                    Pos = refVarEspecial.ArrayPosition;
                    if (Pos > 0) {
                        Pos--;
                        // Dates are set directly, with no blank substitution for an empty date.
                        refVarEspecial.SetContentDate(valInsEpn29.ArrayPorciones[Pos].FechaHasta);

                    } else {
                        FPuedeTraducirLaVariable = false;
                    }
                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insPorciones.GetFN_MontoEfectivo())) {
                    FPuedeTraducirLaVariable = true;
                    Pos = refVarEspecial.ArrayPosition;
                    if (Pos > 0) {
                        Pos--;
                        // The portion amounts go through HasElSetContentDeMontosEnPlanillaDePago,
                        // which may replace them with blanks depending on the form model and the
                        // distribution flag.
                        HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsEpn29.ArrayPorciones[Pos].MontoEfectivo, valModeloPlanilla, valImprimirDistribucion);
                    } else {
                        FPuedeTraducirLaVariable = false;
                    }
                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insPorciones.GetFN_MontoBonos())) {
                    FPuedeTraducirLaVariable = true;
                    Pos = refVarEspecial.ArrayPosition;
                    if (Pos > 0) {
                        Pos--;
                        // The same one-based to zero-based conversion, applied to the bonds
                        // amount.
                        HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsEpn29.ArrayPorciones[Pos].MontoBonos, valModeloPlanilla, valImprimirDistribucion);
                    } else {
                        FPuedeTraducirLaVariable = false;
                    }
                } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insPorciones.GetFN_MontoCertificados())) {
                    FPuedeTraducirLaVariable = true;
                    Pos = refVarEspecial.ArrayPosition;
                    if (Pos > 0) {
                        Pos--;
                        // The same conversion again, applied to the certificates amount.
                        HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsEpn29.ArrayPorciones[Pos].MontoCertificados, valModeloPlanilla, valImprimirDistribucion);
                    } else {
                        FPuedeTraducirLaVariable = false;
                    }
                }
            }
            return FPuedeTraducirLaVariable;
        }
        /// <summary>
        /// Returns 79 spaces for tariff 1, 106 for tariff 3 and a single space otherwise. The
        /// result fills the MARGEN variable, and tariff 1 is tested first.
        /// </summary>
        public static string ColacaMargenesParaTarifas2y3() {
            string Margen;
            if (clsCompaniaActual.EsUnContribuyenteTarifa1()) {
                Margen = LibText.NSpaces(79);
            } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                Margen = LibText.NSpaces(106);
            } else {
                Margen = " ";
            }
            return Margen;
        }
        /// <summary>
        /// Residence is tested before tariff, so a resident company gets 55 spaces whatever its
        /// tariff. A non-resident on tariff 3 gets 83, and any other case gets one space.
        /// </summary>
        public static string ColacaMargenesParaResidenteSN() {
            string Margen;
            if (clsCompaniaActual.ResidenteSN) {
                Margen = LibText.NSpaces(55);
            } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                Margen = LibText.NSpaces(83);
            } else {
                Margen = " ";
            }
            return Margen;
        }
        /// <summary>
        /// Returns 37 spaces for tariff 1, 66 for tariff 3 and one space otherwise; the result
        /// fills MARGENSECCIONE.
        /// </summary>
        public static string ColacaMargenesSeccionE() {
            string Margen;
            if (clsCompaniaActual.EsUnContribuyenteTarifa1()) {
                Margen = LibText.NSpaces(37);
            } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                Margen = LibText.NSpaces(66);
            } else {
                Margen = " ";
            }
            return Margen;
        }
        /// <summary>
        /// Adds the cash, bonds and certificates amounts of the first portion only and returns the
        /// text from LibConvert.ToStr. For example, 100 + 20 + 5 gives the text for 125. It needs
        /// ArrayPorciones to have an element at index 0, and later portions are never added.
        /// </summary>
        public static string CalculaMontoDelImpuestoParaPlanilladePago(clsEpn29Nav valInsEpn29) {
            string MontoImp;
            MontoImp = LibConvert.ToStr(valInsEpn29.ArrayPorciones[0].MontoEfectivo + valInsEpn29.ArrayPorciones[0].MontoBonos + valInsEpn29.ArrayPorciones[0].MontoCertificados);
            return MontoImp;
        }
        /// <summary>
        /// A date counts as set only when LibDate.F1IsGreaterThanF2 finds it later than
        /// LibDate.EmptyDate. Otherwise the variable gets valSpaces spaces; callers in this class
        /// pass 1 or 2.
        /// </summary>
        private static void HasElSetContentDeFechaODeBlancos(ref LibObSpecialVar refVarEspecial, DateTime valFecha, byte valSpaces) {
            if (LibDate.F1IsGreaterThanF2(valFecha, LibDate.EmptyDate())) {
                refVarEspecial.SetContentDate(valFecha);
            } else {
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
            }
        }
        /// <summary>
        /// Blanks a portion amount with 20 spaces only when distribution printing is off and the
        /// model equals "EPN29_F06_Grafibond" exactly, since string == is ordinal and
        /// case-sensitive. Example: distribution off with that model gives blanks, while
        /// distribution on with the same model prints the number.
        /// </summary>
        public static void HasElSetContentDeMontosEnPlanillaDePago(ref LibObSpecialVar refVarEspecial, decimal valNumeric, string valModeloPlanilla, bool valImprimirDistribucion) {
            if (!valImprimirDistribucion && valModeloPlanilla == "EPN29_F06_Grafibond") {
                refVarEspecial.SetContentString(LibText.NSpaces(20));
            } else {
                // Unlike most amounts in the main chain, the value is not passed through
                // ValorRedondeadoOTruncado before being set with the parentheses flag.
                refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
            }
        }
    }
}
