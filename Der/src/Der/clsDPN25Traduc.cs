/*
 * Fills report special variables for a DPN25 form from a clsDPN25Nav instance and from the static
 * current-company and general-parameter objects. TraduceVarEspecial is the entry point. It offers
 * the variable in turn to the company translator, to three translators for repeated rows held in
 * arrays on the instance, and to the accountant translator. Only when all of them decline does it
 * compare FieldName against its own long list of names. Each match writes one value through
 * SetContentNumeric, SetContentDate, SetContentString or SetContentBoolean, often through a helper
 * that chooses between the real value and a fixed run of spaces, while the remaining static
 * methods compute check marks, margins and blank widths from the company's society type, tariff
 * and the form model name. Since clsCompaniaActual and clsParametrosGeneralesActual are read at
 * call time, the same variable can come out differently if those objects change between calls.
 */
using System;

using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der
{
    /// <summary>
    /// Holds only static members that turn a field name requested by a report into content for that
    /// field. No instance state is kept, so calls for different variables are independent of each
    /// other apart from the shared static company and parameter objects they all read.
    /// </summary>
    public class clsDPN25Traduc
    {
        #region Constructores
        /// <summary>
        /// Empty constructor; nothing depends on an instance, since every other member of the class
        /// is static and is called through the class name.
        /// </summary>
        public clsDPN25Traduc()
        { }
        #endregion Constructores
        #region Metodos Publicos

        /// <summary>
        /// Sets the content of refVarEspecial for the name in its FieldName and returns true when
        /// some translator or branch recognised that name, false otherwise. The extra arguments
        /// each feed few fields: valFechaRepLegal only feeds FECHARL, valMontoPorcionAPagar only
        /// feeds VALORDELAPORCION, valModeloPlanilla only reaches the blank-width and
        /// payment-amount helpers, and valImprimirDistribucion only decides whether payment amounts
        /// print as numbers or as spaces. Everything else comes from valInsDPN25 or from the static
        /// company and parameter objects.
        /// </summary>
        public static bool TraduceVarEspecial(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, clsDPN25Nav valInsDPN25,
            DateTime valFechaRepLegal, string valModeloPlanilla, decimal valMontoPorcionAPagar, bool valImprimirDistribucion)
        {
            // Starts as true and is cleared only by the final else of the chain, so any matched
            // branch counts as handled even when it writes nothing, as the Moneda branch does for
            // an unknown currency code. When a delegated translator accepts the name, the nested
            // ifs are skipped and this initial true is what gets returned.
            bool result = true;
            // The company translator gets the first chance, so any field name it recognises is
            // resolved from company data and never reaches the DPN25-specific names below. Moving
            // this call later would change which source wins for a name that both sides know.
            if (!clsCompaniaTraduc.TraduceVarEspecial(ref refVarEspecial))
            {
                // Repeated rows of the inflation-adjustment section come next. That translator
                // only accepts one of its names when the variable's ArrayPosition is at least 1,
                // so such a name with position 0 falls through to the translators that follow.
                if (!(TraduceVarEspecialDPNReajustePorInflacion(ref refVarEspecial, valInsDPN25)))
                {
                    // Rows of the demonstrative statement are tried after the inflation rows and
                    // follow the same one-based position rule.
                    if (!(TraduceVarEspecialDPNEstadoDemostrativo(ref refVarEspecial, valInsDPN25)))
                    {
                        // The extraterritorial statement rows come last among the array
                        // translators. That method also reports every variable whose RecordName is
                        // FExtraT as handled, so a variable of that record stops here whatever its
                        // field name, and the local chain below never sees it.
                        if (!(TraduceVarEspecialDPNEstadoDemostrativoFET(ref refVarEspecial, valInsDPN25)))
                        {
                            // The accountant translator receives the accountant field name
                            // reported by the instance together with the stored accountant name;
                            // only when it declines does the local chain run.
                            if (!clsContadorTraduc.TraduceVarEspecial(ref refVarEspecial, valInsDPN25.GetFN_NombreContador(), valInsDPN25.NombreContador))
                            {
                                // Each branch compares FieldName with the upper-cased name
                                // returned by the matching GetFN_ getter or with an upper-cased
                                // literal, so FieldName has to arrive in upper case to match; a
                                // few later branches compare with literals already written in
                                // capitals. The tests run from top to bottom and the first equal
                                // name wins, so a name listed twice is served by its earlier
                                // branch. Most money amounts pass MostrarNegativoEntreParentesis
                                // from the general parameters, while counts, tax-unit values and
                                // several totals use the one-argument SetContentNumeric and get no
                                // parentheses option.
                                if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ConsecutivoCompania()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ConsecutivoCompania); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ConsecutivoPlanilla()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ConsecutivoPlanilla); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EjercicioHasta()))
                                { refVarEspecial.SetContentDate(valInsDPN25.EjercicioHasta); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EjercicioDesde()))
                                { refVarEspecial.SetContentDate(valInsDPN25.EjercicioDesde); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoUnidadTributaria()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.MontoUnidadTributaria); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CompensarPerdidasTerr2002()))
                                { refVarEspecial.SetContentBoolean(valInsDPN25.CompensarPerdidasTerr2002); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_OptaDesgravamenUnico()))
                                { refVarEspecial.SetContentBoolean(valInsDPN25.OptaDesgravamenUnico); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EsDeclSustitutiva()))
                                { refVarEspecial.SetContentBoolean(valInsDPN25.EsDeclSustitutiva); }
                                else if (LibCyretra.Base.LibString.S1IsEqualToS2(refVarEspecial.FieldName, "Moneda"))
                                {
                                    // Moneda is matched with LibString.S1IsEqualToS2 instead of
                                    // the upper-case equality used by every other branch, and its
                                    // text depends only on CodigoMoneda: VEB and VEF each get
                                    // their own fixed label.
                                    if (valInsDPN25.CodigoMoneda == "VEB")
                                    {
                                        // The label is built by concatenation, with its middle
                                        // character produced by casting a numeric code to char.
                                        refVarEspecial.SetContentString("***Bol" + (char)237 + "vares***");
                                    }
                                    else if (valInsDPN25.CodigoMoneda == "VEF")
                                    {
                                        // A code other than VEB or VEF matches neither inner test,
                                        // so the variable keeps whatever content it already had
                                        // while TraduceVarEspecial still returns true for it.
                                        refVarEspecial.SetContentString("Bs.F");
                                    }
                                }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AnteriorH()))
                                { refVarEspecial.SetContentString(valInsDPN25.AnteriorH); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_NoPlanilla()))
                                { refVarEspecial.SetContentString(valInsDPN25.NoPlanilla); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_FechaDeclSustitutiva()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.FechaDeclSustitutiva, 1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ProrrogaParaDeclarar()))
                                { refVarEspecial.SetContentBoolean(valInsDPN25.ProrrogaParaDeclarar); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_NoResolucion()))
                                { HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsDPN25.NoResolucion, 15, valInsDPN25); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_FechaResolucion()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.FechaResolucion, 2); }

                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EnriqoPerdidaFiscalTerritorial()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.EnriqoPerdidaFiscalTerritorial, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_SueldosSalarios()))
                                { HasElSetContentDeNumericODeBlancos(ref refVarEspecial, valInsDPN25.SueldosSalarios, 18); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalSeccionDesgravamenes()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalSeccionDesgravamenes, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalEnriquecimientoNetoOPerdidaFiscal()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalEnriquecimientoNetoOPerdidaFiscal, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalPerdidas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalPerdidas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EnriqGravablePerdidaFiscal()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.EnriqGravablePerdidaFiscal, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EnriqoPerdidaFiscalExtraTerrit()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.EnriqoPerdidaFiscalExtraTerrit, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_RentaMundialGravableoPerdidaFiscal()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.RentaMundialGravableoPerdidaFiscal, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpuestoSegunTarifas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpuestoSegunTarifas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpuestoAcredPagadoEnElExterior()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpuestoAcredPagadoEnElExterior, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalImpuestoDeterminado()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalImpuestoDeterminado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TBImp_EnriquecimientoGravable()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TBImp_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TImpB_EnriquecimientoGravable()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TImpB_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalEnriquecimientoGravable()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalEnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TBImp_GananciasFortuitas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TBImp_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TImpB_GananciasFortuitas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TImpB_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalGananciasFortuitas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalGananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ExBImp_EnriquecimientoGravable()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ExBImp_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ExImpB_EnriquecimientoGravable()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ExImpB_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Acr_EnriquecimientoGravable()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Acr_EnriquecimientoGravable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalEnriqGravableExtra()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalEnriqGravableExtra, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_BImp_DividendosMineros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.BImp_DividendosMineros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpB_DividendosMineros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpB_DividendosMineros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Acr_DividendosMineros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Acr_DividendosMineros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpProp_DividendosMineros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpProp_DividendosMineros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_BImp_DividendosPetroleros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.BImp_DividendosPetroleros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpB_DividendosPetroleros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpB_DividendosPetroleros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Acr_DividendosPetroleros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Acr_DividendosPetroleros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpProp_DividendosPetroleros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpProp_DividendosPetroleros, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_BImp_OtrosDividendos()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.BImp_OtrosDividendos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpB_OtrosDividendos()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpB_OtrosDividendos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Acr_OtrosDividendos()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Acr_OtrosDividendos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpProp_OtrosDividendos()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpProp_OtrosDividendos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ExBImp_GananciasFortuitas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ExBImp_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ExImpB_GananciasFortuitas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ExImpB_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ExAcr_GananciasFortuitas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ExAcr_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ExImpProp_GananciasFortuitas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ExImpProp_GananciasFortuitas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalImpuestoProporcional()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalImpuestoProporcional, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalImpuestoAutoliqAntesRebajas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalImpuestoAutoliqAntesRebajas, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CargasDeFamilia()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CargasDeFamilia); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalFuturoMonto1()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalFuturoMonto1, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_NuevasInverActividadesIndusOAgro()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.NuevasInverActividadesIndusOAgro, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalRebajasAlImptoAutoliquidado()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalRebajasAlImptoAutoliquidado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalImpuestoDelEjercicio()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalImpuestoDelEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpuestosRetenidosEnElEjercicio()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpuestosRetenidosEnElEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AnticipoPorEnajDeInmuebles()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.AnticipoPorEnajDeInmuebles, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpuestoPagadoEnDecSustituida()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpuestoPagadoEnDecSustituida, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalAnticipos()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalAnticipos, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalImpuesto()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalImpuesto, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CreditoDelEjercicio()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CreditoDelEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CrImpuestoIAEAcumulado()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CrImpuestoIAEAcumulado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CrImpuestoIAEDelEjercicio()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CrImpuestoIAEDelEjercicio, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalImpuestoLuegoIAE()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalImpuestoLuegoIAE, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CreditoIAETrasladable()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CreditoIAETrasladable, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpPagadoExcesoEjercAnteriores()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpPagadoExcesoEjercAnteriores, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpPagadoExcesoACompensar()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpPagadoExcesoACompensar, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpuestoAPagarLuegoCompensacion()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpuestoAPagarLuegoCompensacion, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpPagadoExcesoNoCompensado()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpPagadoExcesoNoCompensado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_InstitutosDocentes()))
                                { HasElSetContentNumericODeBlancosParaDesgravamenes(ref refVarEspecial, valInsDPN25.InstitutosDocentes, 18); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_PrimasDeSeguro()))
                                { HasElSetContentNumericODeBlancosParaDesgravamenes(ref refVarEspecial, valInsDPN25.PrimasDeSeguro, 18); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_InteresePorPrestamo()))
                                { HasElSetContentNumericODeBlancosParaDesgravamenes(ref refVarEspecial, valInsDPN25.InteresePorPrestamo, 18); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_GastosMedicos()))
                                { HasElSetContentNumericODeBlancosParaDesgravamenes(ref refVarEspecial, valInsDPN25.GastosMedicos, 18); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalDesgravamenesEnBs()))
                                { HasElSetContentNumericODeBlancosParaDesgravamenes(ref refVarEspecial, valInsDPN25.TotalDesgravamenesEnBs, 18); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalDesgravamenUnicoEnBs()))
                                { HasElSetContentNumericODeBlancosParaDesgravamenes(ref refVarEspecial, valInsDPN25.TotalDesgravamenUnicoEnBs, 18); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Periodo1desde()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo1desde, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Periodo1Hasta()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo1Hasta, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Perdida1()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Perdida1, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Periodo2Desde()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo2Desde, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Periodo2Hasta()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo2Hasta, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Perdida2()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Perdida2, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Periodo3Desde()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo3Desde, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Periodo3Hasta()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo3Hasta, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Perdida3()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Perdida3, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ValorUT1()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ValorUT1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ValorUT2()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ValorUT2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ValorUT3()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ValorUT3); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalPerdidas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalPerdidas); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EjFuturoDesde1()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EjFuturoDesde1, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EJFuturoHasta1()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EJFuturoHasta1, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoEjFuturo1()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.MontoEjFuturo1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EjFuturoDesde2()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EjFuturoDesde2, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EJFuturoHasta2()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EJFuturoHasta2, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoEjFuturo2()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.MontoEjFuturo2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EjFuturoDesde3()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EjFuturoDesde3, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_EJFuturoHasta3()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EJFuturoHasta3, 12); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoEjFuturo3()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.MontoEjFuturo3); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalEjFuturo()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalEjFuturo); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AE_Desde1()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Desde1, 14); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AE_Hasta1()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Hasta1, 14); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AE_Monto1()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.AE_Monto1, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AE_Desde2()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Desde2, 14); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AE_Hasta2()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Hasta2, 14); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AE_Monto2()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.AE_Monto2, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AE_Desde3()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Desde3, 14); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AE_Hasta3()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Hasta3, 14); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AE_Monto3()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.AE_Monto3, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_UTexcedente1()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.UTexcedente1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_UTexcedente2()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.UTexcedente2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_UTexcedente3()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.UTexcedente3); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Ejercicio1()))
                                { refVarEspecial.SetContentString(valInsDPN25.Ejercicio1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_DeclH1()))
                                { refVarEspecial.SetContentString(valInsDPN25.DeclH1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_PlanillaNo1()))
                                { refVarEspecial.SetContentString(valInsDPN25.PlanillaNo1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ExcesoMonto1()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ExcesoMonto1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Ejercicio2()))
                                { refVarEspecial.SetContentString(valInsDPN25.Ejercicio2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_DeclH2()))
                                { refVarEspecial.SetContentString(valInsDPN25.DeclH2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_PlanillaNo2()))
                                { refVarEspecial.SetContentString(valInsDPN25.PlanillaNo2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ExcesoMonto2()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ExcesoMonto2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_K_Regalias()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.K_Regalias); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_K_DividendosMineros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.K_DividendosMineros); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_K_DividendosPetroleros()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.K_DividendosPetroleros); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_K_OtrosDividendos()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.K_OtrosDividendos); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_K_GanaciasFortuitas()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.K_GanaciasFortuitas); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_K_EnriquecimientoNeto()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.K_EnriquecimientoNeto); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Porciones()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Porciones); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoEnEfectivo()))
                                { HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPN25.MontoEnEfectivo, valModeloPlanilla, valImprimirDistribucion); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoEnBonos()))
                                { HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPN25.MontoEnBonos, valModeloPlanilla, valImprimirDistribucion); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoEnCertificados()))
                                { HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPN25.MontoEnCertificados, valModeloPlanilla, valImprimirDistribucion); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CiudadDePago()))
                                { refVarEspecial.SetContentString(valInsDPN25.CiudadDePago); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_FechaDePago()))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.FechaDePago, 1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_NumeroLiquidacion()))
                                { refVarEspecial.SetContentString(valInsDPN25.NumeroLiquidacion); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_NombreContador()))
                                { refVarEspecial.SetContentString(valInsDPN25.NombreContador); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalRentasExentasParaProduc()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalRentasExentasParaProduc); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_VarExtra()))
                                { refVarEspecial.SetContentString(valInsDPN25.VarExtra); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_NombreOperador()))
                                { refVarEspecial.SetContentString(valInsDPN25.NombreOperador); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_FechaUltimaModificacion()))
                                { refVarEspecial.SetContentDate(valInsDPN25.FechaUltimaModificacion); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalPerdidasAnosAnteriores()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalPerdidasAnosAnteriores); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalExcedenteActEmp()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalExcedenteActEmp, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalExcedente()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalExcedente); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("SubTotalDeActivos"))
                                { HasElSetContentSeccionD(ref refVarEspecial, valInsDPN25.SubTotalActivos()); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("SubTotalDePasivos"))
                                { HasElSetContentSeccionD(ref refVarEspecial, valInsDPN25.SubTotalPasivos()); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("SubTotalPatrimonio"))
                                { HasElSetContentSeccionD(ref refVarEspecial, valInsDPN25.SubTotalPatrimonio()); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("TotalReajustePorInflacion"))
                                { HasElSetContentSeccionD(ref refVarEspecial, valInsDPN25.TotalReajustePorInflacion()); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("TotalIngresosNetos"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaTotalIngresosNetosFila11(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("TotalComprasNetas"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaTotalComprasNetasFila15(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("TotalMercanciasDisponibles"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaTotalMercanciaDisponibleFila16(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("TotalCostoVtasMercanciaVendida"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaTotalCostoDeVentasMercanciaVendidaFila18(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("TotalCostosPrimo"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaTotalCostoPrimoFila23(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("TotalCostosVtasPtoTErminados"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaTotalCostoDeVentasProductosTerminadosFila31(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("TotalCostoDeVentas"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaTotalCostoDeVentasFila34(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("TotaldeGastos"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaTotalGastosFila43(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("UtilidadOPerdidadEjercicioCont"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaUtilidadOPerdidaDelEjercicioContableFila44(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("ConciliacionRentasMasFila54"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaConciliacionRentasMasFila54(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("CalculaConciliacionRentasMenosFila60"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaConciliacionRentasMenosFila60(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("CalculoUtilidadOPerdida"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaUtilidadOPerdidaFiscal(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("UtilidadOPerdidaSeccionF"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaUtilidadOPerdidaSeccionF(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("EnriquecimientoOPerdidaSeccionF"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaEnriquecimientoOPerdidaSeccionF(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("RPIGanancia"))
                                { refVarEspecial.SetContentNumeric(MontoRPIGanancia(valInsDPN25), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("RPIPerdida"))
                                { refVarEspecial.SetContentNumeric(MontoRPIPerdida(valInsDPN25), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == "SOCIEDADCAYSRL")
                                { refVarEspecial.SetContentString(TipoDeSociedadCAySRl()); }
                                else if (refVarEspecial.FieldName == "SOCIEDADCORPORACIONYASOCIACIONES")
                                { refVarEspecial.SetContentString(TipoDeSociedadCorporacionesYAsociaciones()); }
                                else if (refVarEspecial.FieldName == "SOCIEDADOTROS")
                                { refVarEspecial.SetContentString(TipoDeSociedadOtros()); }
                                else if (refVarEspecial.FieldName == "CEDULAVENEZOLANARL")
                                {
                                    // The legal representative's ID number goes into the
                                    // Venezuelan box only when RLNacionalidad is Venezolana;
                                    // otherwise the box gets 10 spaces. Together with
                                    // CEDULAEXTRANJERARL this places the number in at most one of
                                    // the two boxes, and in neither when the nationality holds
                                    // some other value.
                                    if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Venezolana)
                                    { refVarEspecial.SetContentString(clsCompaniaActual.RLCedulaDeIdentidad); }
                                    else
                                    { refVarEspecial.SetContentString(LibText.NSpaces(10)); }
                                }
                                else if (refVarEspecial.FieldName == "CEDULAEXTRANJERARL")
                                {
                                    // Mirror of the Venezuelan case: the number is printed only
                                    // for Extranjera, and 10 spaces hold the field width for every
                                    // other nationality.
                                    if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Extranjera)
                                    { refVarEspecial.SetContentString(clsCompaniaActual.RLCedulaDeIdentidad); }
                                    else
                                    { refVarEspecial.SetContentString(LibText.NSpaces(10)); }
                                }
                                else if (refVarEspecial.FieldName == "CODIGOGEOGRAFICO")
                                {
                                    // Shaded form fields are filled only when
                                    // ImprCampoSombreadoEnPlanillas is set in the general
                                    // parameters; with it off the geographic code is replaced by
                                    // 10 spaces.
                                    if ((clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas))
                                    { refVarEspecial.SetContentString(clsCompaniaActual.CodigoGeografico); }
                                    else
                                    { refVarEspecial.SetContentString(LibText.NSpaces(10)); }
                                }
                                else if (refVarEspecial.FieldName == "ZONAPOSTAL")
                                {
                                    // Same switch as the geographic code, with 8 spaces standing
                                    // in for the postal zone when shaded fields are not printed.
                                    if ((clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas))
                                    { refVarEspecial.SetContentString(clsCompaniaActual.ZonaPostal); }
                                    else
                                    { refVarEspecial.SetContentString(LibText.NSpaces(8)); }
                                }
                                else if (refVarEspecial.FieldName == "BLANCOSALAIZQUIERDA")
                                { refVarEspecial.SetContentString(LibText.NSpaces(2)); }

                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AnticipoImpPlanillaNro()))
                                {
                                    // Only companies whose ResidenteSN is true get the
                                    // advance-payment form number; all others get 10 spaces.
                                    if (clsCompaniaActual.ResidenteSN)
                                    { refVarEspecial.SetContentString(valInsDPN25.AnticipoImpPlanillaNro); }
                                    else
                                    { refVarEspecial.SetContentString(LibText.NSpaces(10)); }
                                }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_AnticipoPagadoEnEstimada()))
                                {
                                    // For companies with ResidenteSN false the amount is replaced
                                    // by 18 spaces set as a string, so the content type of this
                                    // variable differs between the two cases: numeric for
                                    // residents and text for the others.
                                    if (clsCompaniaActual.ResidenteSN)
                                    { refVarEspecial.SetContentNumeric(valInsDPN25.AnticipoPagadoEnEstimada, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                    else
                                    { refVarEspecial.SetContentString(LibText.NSpaces(18)); }
                                }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("FECHARL"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valFechaRepLegal, 1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("NUMEROB"))
                                { refVarEspecial.SetContentString(NumeroDeBlancos(valInsDPN25)); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("MARGENSECCIONH"))
                                { refVarEspecial.SetContentString(MargenParaLaSeccionH(valInsDPN25)); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("CalculoDeEnriqoPerdidaFiscalTerritorial"))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CalculaEnriqoPerdidaFiscalTerritorial()); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoRebajaPersonal()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.MontoRebajaPersonal, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalCargasDeFAmilia()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalCargasDeFAmilia); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("VALORDELAPORCION"))
                                { refVarEspecial.SetContentNumeric(ValorDeLaPorcion(valMontoPorcionAPagar)); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("NBF2005"))
                                { refVarEspecial.SetContentString(NroBlancosF2005(valInsDPN25, valModeloPlanilla)); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("MARGENSECHF2005"))
                                { refVarEspecial.SetContentString(NroBlancosSHF2005(valInsDPN25, valModeloPlanilla)); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCP_NroDeclaracion()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCP_NroDeclaracion); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCP_Tributo()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCP_Tributo); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCP_Ejercicio()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCP_Ejercicio); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCP_Monto()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CCP_Monto); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_RifCedente1()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCA_RifCedente1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_NroDeclaracion1()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCA_NroDeclaracion1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_Tributo1()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCA_Tributo1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_Ejercicio1()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCA_Ejercicio1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_Monto1()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CCA_Monto1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_RifCedente2()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCA_RifCedente2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_NroDeclaracion2()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCA_NroDeclaracion2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_Tributo2()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCA_Tributo2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_Ejercicio2()))
                                { refVarEspecial.SetContentString(valInsDPN25.CCA_Ejercicio2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_CCA_Monto2()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.CCA_Monto2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_TipoResolucion1()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_TipoResolucion1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_RifCedente1()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_RifCedente1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_NroResolucion1()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_NroResolucion1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_Fecha1()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_Fecha1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_Monto1()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Res_Monto1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_TipoResolucion2()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_TipoResolucion2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_RifCedente2()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_RifCedente2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_NroResolucion2()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_NroResolucion2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_Fecha2()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_Fecha2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_Monto2()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Res_Monto2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_TipoResolucion3()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_TipoResolucion3); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_RifCedente3()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_RifCedente3); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_NroResolucion3()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_NroResolucion3); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_Fecha3()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_Fecha3); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_Monto3()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Res_Monto3); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_TipoResolucion4()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_TipoResolucion4); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_RifCedente4()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_RifCedente4); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_NroResolucion4()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_NroResolucion4); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_Fecha4()))
                                { refVarEspecial.SetContentString(valInsDPN25.Res_Fecha4); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_Res_Monto4()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.Res_Monto4); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_TotalCompensacion()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.TotalCompensacion); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_ImpuestoAPagarLuegoCompensacionC47()))
                                { refVarEspecial.SetContentNumeric(valInsDPN25.ImpuestoAPagarLuegoCompensacionC47, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoBonosDPN()))
                                { HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPN25.MontoBonosDPN, valModeloPlanilla, valImprimirDistribucion); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_MontoChequeGerencia()))
                                { HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsDPN25.MontoChequeGerencia, valModeloPlanilla, valImprimirDistribucion); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_NroPlanilla1()))
                                { refVarEspecial.SetContentString(valInsDPN25.NroPlanilla1); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_NroPlanilla2()))
                                { refVarEspecial.SetContentString(valInsDPN25.NroPlanilla2); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase(valInsDPN25.GetFN_NroPlanilla3()))
                                { refVarEspecial.SetContentString(valInsDPN25.NroPlanilla3); }

                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("Periodo1desdeNR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo1desde, 8); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("Periodo1HastaNR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo1Hasta, 8); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("Periodo2DesdeNR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo2Desde, 8); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("Periodo2HastaNR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo2Hasta, 8); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("Periodo3DesdeNR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo3Desde, 8); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("Periodo3HastaNR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.Periodo3Hasta, 8); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("EjFuturoDesde1NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EjFuturoDesde1, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("EJFuturoHasta1NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EJFuturoHasta1, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("EjFuturoDesde2NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EjFuturoDesde2, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("EJFuturoHasta2NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EJFuturoHasta2, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("EjFuturoDesde3NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EjFuturoDesde3, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("EJFuturoHasta3NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.EJFuturoHasta3, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("AE_Desde1NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Desde1, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("AE_Hasta1NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Hasta1, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("AE_Desde2NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Desde2, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("AE_Hasta2NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Hasta2, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("AE_Desde3NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Desde3, 10); }
                                else if (refVarEspecial.FieldName == LibCyretra.Base.LibString.UCase("AE_Hasta3NR"))
                                { HasElSetContentDeDateODeBlancos(ref refVarEspecial, valInsDPN25.AE_Hasta3, 10); }
                                else
                                { result = false; }
                            }
                        }
                    }
                }
            }
            // True unless the name passed every delegated translator and every branch of the chain
            // without a match.
            return result;
        }

        /// <summary>
        /// Resolves the three column names of the inflation-adjustment rows, reading the row from
        /// ArrayDPNReajustePorInflacion at ArrayPosition minus one. It returns true only when the
        /// name is one of the three and the position is at least 1; any other name, or a position
        /// of 0 or less, returns false so that TraduceVarEspecial moves on to the next translator.
        /// </summary>
        public static bool TraduceVarEspecialDPNReajustePorInflacion(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, clsDPN25Nav valInsDPN25)
        {
            // Stays false for names not listed below, which is what lets the caller try the
            // demonstrative-statement translators next.
            bool result = false;
            // Local copy of ArrayPosition; because int is a value type, decrementing it below
            // leaves the variable's own position unchanged for any later translator.
            int posicion;

            // CONSECUTIVOPLANILLA is tested first here, so whenever a positive position is set
            // this translator serves that name from the inflation rows before either statement
            // translator sees it.
            if (refVarEspecial.FieldName == "CONSECUTIVOPLANILLA")
            {
                // Set before the position check and cleared again in the else, so a non-positive
                // position ends as false and nothing is written.
                result = true;
                posicion = refVarEspecial.ArrayPosition;
                // Positions of 0 or less are rejected; only 1 and above address rows of the array.
                if (posicion > 0)
                {
                    // Converts the one-based position to a zero-based index: position 1 reads
                    // element 0, position 3 reads element 2.
                    posicion--;
                    // The row number is written without the parentheses option, as a plain numeric
                    // value.
                    refVarEspecial.SetContentNumeric(valInsDPN25.ArrayDPNReajustePorInflacion[posicion].ConsecutivoPlanilla);
                }
                else
                { result = false; }
            }
            else if (refVarEspecial.FieldName == "MONTOAREAJUSTAR")
            {
                // Same position rule as CONSECUTIVOPLANILLA, applied to the amount that is subject
                // to adjustment.
                result = true;
                posicion = refVarEspecial.ArrayPosition;
                if (posicion > 0)
                {
                    // Position 2 reads element 1 of ArrayDPNReajustePorInflacion.
                    posicion--;

                    // With MostrarNegativosDPJSeccionD on, the signed amount is shown and honours
                    // the parentheses setting; with it off, LibMath.Abs drops the sign, so an
                    // amount of -1200 prints as 1200.
                    if (clsParametrosGeneralesActual.MostrarNegativosDPJSeccionD)
                    { refVarEspecial.SetContentNumeric(valInsDPN25.ArrayDPNReajustePorInflacion[posicion].MontoAReajustar, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                    else
                    { refVarEspecial.SetContentNumeric(LibMath.Abs(valInsDPN25.ArrayDPNReajustePorInflacion[posicion].MontoAReajustar)); }
                }
                else
                { result = false; }
            }
            else if (refVarEspecial.FieldName == "MONTOREAJUSTEPORINFLACION")
            {
                // The adjustment amount itself follows the same position and sign rules as
                // MONTOAREAJUSTAR.
                result = true;
                posicion = refVarEspecial.ArrayPosition;
                if (posicion > 0)
                {
                    // Zero-based index for the same row: position 4 reads element 3.
                    posicion--;

                    // The same switch that HasElSetContentSeccionD applies, written inline here:
                    // an adjustment of -75.50 prints as 75.50 when signed display is off, and as a
                    // negative value using the parentheses setting when it is on.
                    if (clsParametrosGeneralesActual.MostrarNegativosDPJSeccionD)
                    { refVarEspecial.SetContentNumeric(valInsDPN25.ArrayDPNReajustePorInflacion[posicion].MontoReajustePorInflacion, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
                    else
                    { refVarEspecial.SetContentNumeric(LibMath.Abs(valInsDPN25.ArrayDPNReajustePorInflacion[posicion].MontoReajustePorInflacion)); }
                }
                else
                { result = false; }
            }
            // False for names outside the three columns and for non-positive positions, true after
            // a row value has been written.
            return result;
        }

        /// <summary>
        /// Resolves row names of the demonstrative statement from ArrayDPNEstadoDemostrativo, using
        /// ArrayPosition as a one-based row number. It returns false for names other than its two
        /// and for positions below 1.
        /// </summary>
        public static bool TraduceVarEspecialDPNEstadoDemostrativo(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, clsDPN25Nav valInsDPN25)
        {
            // False by default so that unknown names continue to the extraterritorial translator.
            bool result = false;
            // Local copy of the position; decrementing it does not alter the variable.
            int posicion;

            // Shares the name CONSECUTIVOPLANILLA with the inflation rows; the inflation
            // translator runs first in TraduceVarEspecial, so this branch is only reached after
            // that one has declined.
            if (refVarEspecial.FieldName == "CONSECUTIVOPLANILLA")
            {
                result = true;
                posicion = refVarEspecial.ArrayPosition;
                // Only positions of 1 and above address rows; 0 or less returns false.
                if (posicion > 0)
                {
                    // Position 2 reads element 1.
                    posicion--;
                    refVarEspecial.SetContentNumeric(valInsDPN25.ArrayDPNEstadoDemostrativo[posicion].ConsecutivoPlanilla);
                }
                else
                { result = false; }
            }
            else if (refVarEspecial.FieldName == "DATOSCONTABLES")
            {
                // DATOSCONTABLES rows always print with their sign and the parentheses setting,
                // unlike the section D amounts, which may be shown as absolute values.
                result = true;
                posicion = refVarEspecial.ArrayPosition;
                if (posicion > 0)
                {
                    // Zero-based index into ArrayDPNEstadoDemostrativo.
                    posicion--;
                    refVarEspecial.SetContentNumeric(valInsDPN25.ArrayDPNEstadoDemostrativo[posicion].DatosContables, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                }
                else
                { result = false; }
            }
            // True only after a row value has been written.
            return result;
        }

        /// <summary>
        /// Resolves row names of the extraterritorial demonstrative statement from
        /// ArrayDPNEstadoDemostrativoFET, with ArrayPosition as a one-based row number. Unlike the
        /// two other row translators it can return true without writing anything, because a
        /// RecordName of FExtraT by itself marks the variable as handled.
        /// </summary>
        public static bool TraduceVarEspecialDPNEstadoDemostrativoFET(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, clsDPN25Nav valInsDPN25)
        {
            bool result = false;
            // Any variable of the FExtraT record counts as handled from this point on; for a field
            // name other than the two tested below, nothing is written and TraduceVarEspecial
            // returns true with the content untouched.
            if (refVarEspecial.RecordName == "FExtraT")
            { result = true; }

            // For CONSECUTIVOPLANILLA the outcome is decided by the position check alone, so a
            // non-positive position yields false even inside the FExtraT record.
            if (refVarEspecial.FieldName == "CONSECUTIVOPLANILLA")
            {
                result = true;
                int posicion = refVarEspecial.ArrayPosition;
                // Positions of 0 or less are rejected here as in the other row translators.
                if (posicion > 0)
                {
                    // Position 1 reads element 0 of ArrayDPNEstadoDemostrativoFET.
                    posicion--;
                    refVarEspecial.SetContentNumeric(valInsDPN25.ArrayDPNEstadoDemostrativoFET[posicion].ConsecutivoPlanilla);
                }
                else
                { result = false; }
            }
            else if (refVarEspecial.FieldName == "FET_DATOSCONTABLES")
            {
                // The FET_ prefixed name keeps these amounts apart from DATOSCONTABLES of the
                // other statement, which is resolved by the previous translator.
                result = true;
                int posicion = refVarEspecial.ArrayPosition;
                if (posicion > 0)
                {
                    posicion--;
                    // Written signed with the parentheses setting, like DATOSCONTABLES.
                    refVarEspecial.SetContentNumeric(valInsDPN25.ArrayDPNEstadoDemostrativoFET[posicion].DatosContables, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                }
                else
                { result = false; }
            }
            // True for the two matched fields with a valid position and for every FExtraT variable
            // whose name matched neither field.
            return result;
        }

        /// <summary>
        /// Returns the check mark x when the company's TipoDeSociedad is CA, SRL or
        /// SociedadAnonima, and a single space otherwise; its result fills SOCIEDADCAYSRL.
        /// </summary>
        public static string TipoDeSociedadCAySRl()
        {
            string result;
            // The sets of society types tested by this method and the two below share no value, so
            // at most one of the three boxes receives an x, and a type outside all three sets
            // leaves every box as a single space.
            if (clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.CA
                || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.SRL
                || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.SociedadAnonima)
            { result = "x"; }
            else
            { result = " "; }
            // Both outcomes are one character long, either the mark or a space.
            return result;
        }

        /// <summary>
        /// Returns x for ComanditaPorAcciones, Corporaciones, Asociaciones, Fundaciones,
        /// SociedadCorporacionUOtra and Comunidad, and a single space for every other type; its
        /// result fills SOCIEDADCORPORACIONYASOCIACIONES.
        /// </summary>
        public static string TipoDeSociedadCorporacionesYAsociaciones()
        {
            string result;
            // Any one of the six listed types is enough to set the mark.
            if (clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.ComanditaPorAcciones
            || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Corporaciones
            || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Asociaciones
            || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Fundaciones
            || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.SociedadCorporacionUOtra
            || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Comunidad)
            { result = "x"; }
            else
            { result = " "; }
            // One character in both outcomes, matching the other two society-type boxes.
            return result;
        }

        /// <summary>
        /// Returns x only for OtroTipo and a single space otherwise; its result fills
        /// SOCIEDADOTROS.
        /// </summary>
        public static string TipoDeSociedadOtros()
        {
            string result;
            if (clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.OtroTipo)
            { result = "x"; }
            else
            { result = " "; }
            // One character in both outcomes.
            return result;
        }

        /// <summary>
        /// Returns the inflation-adjustment total when it is positive and 0 otherwise: a total of
        /// 2000 gives 2000, while -1500 or 0 gives 0. Paired with MontoRPIPerdida, so a non-zero
        /// total shows in exactly one of the RPIGanancia and RPIPerdida fields and a zero total
        /// shows 0 in both.
        /// </summary>
        public static decimal MontoRPIGanancia(clsDPN25Nav valInsDPN25)
        {
            decimal result = 0;

            // TotalReajustePorInflacion is evaluated twice, once for the test and once for the
            // value, so the result matches the test only while both reads give the same figure.
            if (valInsDPN25.TotalReajustePorInflacion() > 0)
            { result = valInsDPN25.TotalReajustePorInflacion(); }

            // Zero also covers the case of an exactly zero total.
            return result;
        }

        /// <summary>
        /// Returns the magnitude of a negative inflation-adjustment total and 0 otherwise: a total
        /// of -1500 gives 1500, a total of 2000 or of 0 gives 0.
        /// </summary>
        public static decimal MontoRPIPerdida(clsDPN25Nav valInsDPN25)
        {
            decimal result = 0;

            // Multiplying by -1 turns the loss into a positive amount, so the loss field receives
            // a value without sign.
            if (valInsDPN25.TotalReajustePorInflacion() < 0)
            { result = valInsDPN25.TotalReajustePorInflacion() * -1; }

            return result;
        }

        /// <summary>
        /// Left padding for the NUMEROB field: 84 spaces for a tariff-1 contributor, 113 for tariff
        /// 3, and a single space for anyone else. The tariff-1 test runs first, so it wins if both
        /// tests were true. valInsDPN25 is not read.
        /// </summary>
        public static string NumeroDeBlancos(clsDPN25Nav valInsDPN25)
        {
            string result;
            // Both tariff tests are asked of the current company, so the padding follows whichever
            // company is loaded in clsCompaniaActual at call time.
            if (clsCompaniaActual.EsUnContribuyenteTarifa1())
            { result = LibText.NSpaces(84); }
            else if (clsCompaniaActual.EsUnContribuyenteTarifa3())
            { result = LibText.NSpaces(113); }
            else
            { result = " "; }
            // Never empty: the fallback is one space rather than no text.
            return result;
        }

        /// <summary>
        /// Margin for section H: 16 spaces for tariff 1, 33 for tariff 3, and one space otherwise.
        /// The tests run in the same order as in NumeroDeBlancos, and the instance argument is
        /// likewise not read.
        /// </summary>
        public static string MargenParaLaSeccionH(clsDPN25Nav valInsDPN25)
        {
            string result;
            if (clsCompaniaActual.EsUnContribuyenteTarifa1())
            { result = LibText.NSpaces(16); }
            else if (clsCompaniaActual.EsUnContribuyenteTarifa3())
            { result = LibText.NSpaces(33); }
            else
            { result = " "; }
            // Never empty; the fallback is one space.
            return result;
        }

        /// <summary>
        /// Returns the negation of EsDeclSustitutiva: true for a declaration that is not
        /// substitutive, false for a substitutive one.
        /// </summary>
        public static bool NoEsDeclaracionSustititiva(clsDPN25Nav valInsDPN25)
        {
            bool result;
            if (valInsDPN25.EsDeclSustitutiva)
            { result = false; }
            else
            { result = true; }
            // The if/else is equivalent to returning !valInsDPN25.EsDeclSustitutiva.
            return result;
        }

        /// <summary>
        /// Writes the date when it is later than LibDate.EmptyDate(), otherwise valSpaces spaces,
        /// so an unset date keeps the column width instead of printing the empty-date value.
        /// Callers pass widths of 1, 2, 8, 10, 12 or 14 depending on the field; FECHARL uses it
        /// with the date passed into TraduceVarEspecial.
        /// </summary>
        private static void HasElSetContentDeDateODeBlancos(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, System.DateTime valFecha, byte valSpaces)
        {
            // The comparison is strictly greater, so a date equal to the empty date, or earlier
            // than it, gives blanks; the content type therefore switches between date and string.
            if (LibDate.F1IsGreaterThanF2(valFecha, LibDate.EmptyDate()))
            { refVarEspecial.SetContentDate(valFecha); }
            else
            { refVarEspecial.SetContentString(LibText.NSpaces(valSpaces)); }
        }

        /// <summary>
        /// Prints the amount only for companies whose TipoDeTarifa is TarifaN1, and valSpaces
        /// spaces for every other tariff; SueldosSalarios calls it with 18. The amount itself is
        /// not examined, so 0 still prints as a number for a TarifaN1 company.
        /// </summary>
        private static void HasElSetContentDeNumericODeBlancos(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, decimal valNumeric, byte valSpaces)
        {
            // The tariff comes from the current company, not from the declaration instance.
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN1)
            { refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
            else
            { refVarEspecial.SetContentString(LibText.NSpaces(valSpaces)); }
        }

        /// <summary>
        /// Prints valString only when the declaration has ProrrogaParaDeclarar set, and valSpaces
        /// spaces otherwise. NoResolucion calls it with 15, so the resolution number appears only
        /// together with an extension.
        /// </summary>
        private static void HasElSetContentDeStringODeBlancos(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, string valString, byte valSpaces, clsDPN25Nav valinsDpn25)
        {
            // The flag is read from the instance passed in, which at the only call above is the
            // same declaration that supplies valString.
            if (valinsDpn25.ProrrogaParaDeclarar)
            {
                // The string is written as given, with no padding or trimming to valSpaces.
                refVarEspecial.SetContentString(valString);
            }
            else
            {
                // Without an extension the stored text is ignored and only spaces are written.
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
            }
        }

        /// <summary>
        /// Used for the deduction lines: any non-zero amount, negative ones included, is printed
        /// with the parentheses setting, while exactly 0 becomes valSpaces spaces, 18 at every call
        /// above, so empty deduction lines print blank rather than as zero.
        /// </summary>
        private static void HasElSetContentNumericODeBlancosParaDesgravamenes(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, decimal valNumeric, byte valSpaces)
        {
            // Only an exact zero counts as empty; 0.01 or -0.01 is printed as a number.
            if (valNumeric != 0)
            { refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
            else
            { refVarEspecial.SetContentString(LibText.NSpaces(valSpaces)); }
        }

        /// <summary>
        /// Returns valMontoPorcionAPagar unchanged, so VALORDELAPORCION prints the amount the
        /// caller passed to TraduceVarEspecial and nothing taken from the declaration.
        /// </summary>
        public static decimal ValorDeLaPorcion(decimal valMontoPorcionAPagar)
        {
            decimal result = 0;
            // The initial 0 is overwritten at once; the result is always the argument.
            result = valMontoPorcionAPagar;
            return result;
        }

        /// <summary>
        /// Blank run for the NBF2005 field, chosen by form model and tariff. For the one model name
        /// tested, tariff 1 gets 87 spaces and tariff 3 gets 111; for every other model, 94 and
        /// 117. Contributors of neither tariff get a single space in both cases, and valInsDPN25 is
        /// not read.
        /// </summary>
        public static string NroBlancosF2005(clsDPN25Nav valInsDPN25, string valModeloPlanilla)
        {
            string result;
            // Exact, case-sensitive comparison with a single model name; any other name, a
            // differently cased one or null, takes the else branch.
            if (valModeloPlanilla == "MOD_DPN25_F72006_Grafibond")
            {
                // Tariff 1 is tested before tariff 3, as in NumeroDeBlancos.
                if (clsCompaniaActual.EsUnContribuyenteTarifa1())
                { result = LibText.NSpaces(87); }
                else if (clsCompaniaActual.EsUnContribuyenteTarifa3())
                { result = LibText.NSpaces(111); }
                else
                { result = " "; }
            }
            else
            {
                // Widths used by every model other than the one tested above.
                if (clsCompaniaActual.EsUnContribuyenteTarifa1())
                { result = LibText.NSpaces(94); }
                else if (clsCompaniaActual.EsUnContribuyenteTarifa3())
                { result = LibText.NSpaces(117); }
                else
                { result = " "; }
            }
            // Never empty; the fallback is one space.
            return result;
        }

        /// <summary>
        /// Margin for the MARGENSECHF2005 field: for the one model name tested, 35 spaces for
        /// tariff 1 and 65 for tariff 3; for every other model, 41 and 70; one space when neither
        /// tariff applies. valInsDPN25 is not read.
        /// </summary>
        public static string NroBlancosSHF2005(clsDPN25Nav valInsDPN25, string valModeloPlanilla)
        {
            string result;
            // Same exact model-name comparison as NroBlancosF2005, so both fields switch layout
            // together for a given valModeloPlanilla.
            if (valModeloPlanilla == "MOD_DPN25_F72006_Grafibond")
            {
                if (clsCompaniaActual.EsUnContribuyenteTarifa1())
                { result = LibText.NSpaces(35); }
                else if (clsCompaniaActual.EsUnContribuyenteTarifa3())
                { result = LibText.NSpaces(65); }
                else
                { result = " "; }
            }
            else
            {
                // Widths for all other models, each a few spaces wider than for the tested model.
                if (clsCompaniaActual.EsUnContribuyenteTarifa1())
                { result = LibText.NSpaces(41); }
                else if (clsCompaniaActual.EsUnContribuyenteTarifa3())
                { result = LibText.NSpaces(70); }
                else
                { result = " "; }
            }
            // Never empty; the fallback is one space.
            return result;
        }

        /// <summary>
        /// Writes a section D total such as SubTotalDeActivos or TotalReajustePorInflacion: signed
        /// with the parentheses setting when MostrarNegativosDPJSeccionD is on, otherwise its
        /// absolute value, so -4300 prints as 4300. The inflation-row translator applies the same
        /// rule to each row amount.
        /// </summary>
        public static void HasElSetContentSeccionD(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, decimal valNumeric)
        {
            // The flag is read from the general parameters at each call, so the totals and the
            // rows of section D follow the same setting.
            if (clsParametrosGeneralesActual.MostrarNegativosDPJSeccionD)
            { refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
            else
            { refVarEspecial.SetContentNumeric(LibMath.Abs(valNumeric)); }
        }

        /// <summary>
        /// Payment-form amounts (cash, bonds, certificates, DPN bonds and manager's cheque) print
        /// as numbers only when valImprimirDistribucion is true. When it is false the field is
        /// filled with spaces instead: 25 for one specific model name and 18 for every other model.
        /// </summary>
        public static void HasElSetContentDeMontosEnPlanillaDePago(ref LibCyretra.Reportes.LibObSpecialVar refVarEspecial, decimal valNumeric, string valModeloPlanilla, bool valImprimirDistribucion)
        {
            // The distribution flag is tested before the model, so the model name has no effect
            // when amounts are printed.
            if (!valImprimirDistribucion)
            {
                // Exact string comparison; only this model name gets the 25-space blank.
                if (valModeloPlanilla == "DPNR25_00025_Grafibond")
                { refVarEspecial.SetContentString(LibText.NSpaces(25)); }
                else
                { refVarEspecial.SetContentString(LibText.NSpaces(18)); }
            }
            else
            { refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis); }
        }
        #endregion Metodos Publicos
    }
}
