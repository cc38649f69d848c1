/*
 * Fills the special variables of the EPJ28 report. TraduceVarEspecial takes a LibObSpecialVar
 * whose RecordName, FieldName and ArrayPosition identify a slot. It sets the slot's content from a
 * clsEpj28Nav record, its own arguments and the static clsCompaniaActual,
 * clsParametrosGeneralesActual and clsLeyActual settings, then reports whether any rule handled
 * the slot. The search runs in a fixed order: the company translator, then the contador
 * translator, then the PORCIONES record through TraduceVarEspecialEpjPorciones, then a long
 * else-if chain on FieldName where the first match wins. Small helpers supply pieces the chain
 * writes: one-character society-type marks, blank padding whose width depends on the company's
 * tarifa, first-portion payment totals as text, and runs of spaces in place of empty dates, zero
 * amounts or "0" strings. The class keeps no state; every method except the empty constructor is
 * static.
 */
using System;
using LibCyretra.Reportes;
using LibCyretra.Base;

namespace Der {
   /// <summary>
   /// Holds no fields and only groups static translation helpers, so callers use it without an
   /// instance.
   /// </summary>
   public class clsEpj28Traduc {
      public clsEpj28Traduc() { }

      /// <summary>
      /// Returns true when an earlier translator, the portions record or any FieldName branch below
      /// handled the variable, including branches that deliberately write nothing. It returns false
      /// only when every test fails. refVarEspecial is both key and output: its FieldName picks the
      /// branch and the matching SetContent call overwrites its content. valFechaRL, valCiudadRL,
      /// valNoPorciones and valFechaContador are read only by their literal-name branches.
      /// valModeloPlanilla and valImprimirDistribucion reach only the portion amounts.
      /// </summary>
      public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, clsEpj28Nav valInsEpj28, DateTime valFechaRL, string valCiudadRL, Byte valNoPorciones, DateTime valFechaContador,
                                            string valModeloPlanilla, bool valImprimirDistribucion) {
         // Starts as true because every path except the final else counts as handled. A branch
         // that sets no content still leaves it true, so the caller will not look elsewhere for
         // those fields.
         bool result = true;
            //Tabla EPJ28
            if (!clsCompaniaTraduc.TraduceVarEspecial(ref refVarEspecial)) {
               // Next, clsContadorTraduc receives the record's NombreContador field name and
               // value. A match there also ends the search with true.
               if (!clsContadorTraduc.TraduceVarEspecial(ref refVarEspecial, valInsEpj28.GetFN_NombreContador(), valInsEpj28.NombreContador)) {
                  // The portions record comes before the field chain. When it reports true, the
                  // empty block skips every comparison below. When it reports false, the chain
                  // still runs, for example for PORCIONES slots whose ArrayPosition is 0.
                  if (TraduceVarEspecialEpjPorciones(ref refVarEspecial, valInsEpj28, valModeloPlanilla, valImprimirDistribucion)) {
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ConsecutivoCompania())) {
                     // Numbers from the record pass through clsLibDer.ValorRedondeadoOTruncado
                     // before they are set. The two consecutive numbers and a few other amounts
                     // use the overload without the negative-in-parentheses flag.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ConsecutivoCompania));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ConsecutivoPlanilla())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ConsecutivoPlanilla));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_EjercicioDesde())) {
                     // Fiscal-period dates are written as they are, with no blank substitution.
                     // FechaDeclModificativa, FechaResolucion and the loss and excedente dates go
                     // through HasElSetContentDeFechaODeBlancos instead.
                     refVarEspecial.SetContentDate(valInsEpj28.EjercicioDesde);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_EjercicioHasta())) {
                     refVarEspecial.SetContentDate(valInsEpj28.EjercicioHasta);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_MontoUnidadTributaria())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.MontoUnidadTributaria));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_EsDeclModificativa())) {
                     // Boolean fields use SetContentBoolean, which leaves the printed form of true
                     // and false to LibObSpecialVar.
                     refVarEspecial.SetContentBoolean(valInsEpj28.EsDeclModificativa);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_AnteriorH())) {
                     // Text fields such as AnteriorH and NoPlanilla are copied unchanged. Unlike
                     // the CCP, CCA and Res_ strings further down, they get no "0"-to-blank rule.
                     refVarEspecial.SetContentString(valInsEpj28.AnteriorH);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_NoPlanilla())) {
                     refVarEspecial.SetContentString(valInsEpj28.NoPlanilla);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_FechaDeclModificativa())) {
                     // An empty FechaDeclModificativa becomes a single space instead of a printed
                     // empty date.
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.FechaDeclModificativa, 1);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ProrrogaParaDeclarar())) {
                     refVarEspecial.SetContentBoolean(valInsEpj28.ProrrogaParaDeclarar);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_NoResolucion())) {
                     refVarEspecial.SetContentString(valInsEpj28.NoResolucion);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_FechaResolucion())) {
                     // Resolution dates blank to two spaces rather than one. The loss-period and
                     // excedente dates below use the same two-space width.
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.FechaResolucion, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalPerdidasAnosAnteriores())) {
                     // Money amounts pass
                     // clsParametrosGeneralesActual.MostrarNegativoEntreParentesis, so negatives
                     // are formatted according to the general parameters. Most amount branches
                     // that follow repeat this pattern.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalPerdidasAnosAnteriores), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_EnriquecNetoGravable12())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.EnriquecNetoGravable12), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ImpuestoSegunTarifas())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ImpuestoSegunTarifas), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalRebajasTarifa2())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalRebajasTarifa2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalRebajasTarifa3())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalRebajasTarifa3), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ImpuestoMenosRebajas())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ImpuestoMenosRebajas), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalImpuestoLiquidable())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalImpuestoLiquidable), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_AnticipoImpRetenidos())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.AnticipoImpRetenidos), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_AnticipoEnajInmueble())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.AnticipoEnajInmueble), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_NoPlanillaDeclSustit())) {
                     // The substituted declaration number is a plain string, while the tax paid on
                     // that declaration is a rounded, flagged amount.
                     refVarEspecial.SetContentString(valInsEpj28.NoPlanillaDeclSustit);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ImpPagadoDeclSustitu())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ImpPagadoDeclSustitu), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_OtrasRebajas())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.OtrasRebajas), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalImpPagadoEnExceso())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalImpPagadoEnExceso), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalExcedente())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalExcedente), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalRebajas1217())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalRebajas1217), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ImpuestoPorPagar())) {
                     // ImpuestoPorPagar is printed only when its LibConvert.ToStr text differs
                     // from "0.00". The test is on text, so zero turns blank only when ToStr
                     // renders it exactly that way. For example, text "1500.00" goes to the
                     // rounded numeric branch, while text "0.00" leaves the cell blank.
                     if (!LibString.S1IsEqualToS2(LibConvert.ToStr(valInsEpj28.ImpuestoPorPagar), "0.00")) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ImpuestoPorPagar), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                     } else {
                        // Twenty spaces overwrite the cell, so nothing shows for this amount, not
                        // even a zero.
                        refVarEspecial.SetContentString(LibText.NSpaces(20));
                     }
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ImpuestoPorReintegrar())) {
                     // ImpuestoPorReintegrar follows the same zero-as-blank text rule as
                     // ImpuestoPorPagar, with its own 20-space filler.
                     if(!LibString.S1IsEqualToS2(LibConvert.ToStr(valInsEpj28.ImpuestoPorReintegrar), "0.00")) {
                        refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ImpuestoPorReintegrar), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(20));
                     }   
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_CalculoManualEnriqEstim())) {
                     // No se imprime
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TipoDeTraslado())) {
                     // No se imprime
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_FechaAntDesde())) {
                     // Earlier-declaration period dates are set directly, so an empty date reaches
                     // SetContentDate unchanged rather than being swapped for spaces.
                     refVarEspecial.SetContentDate(valInsEpj28.FechaAntDesde);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_FechaAntHasta())) {
                     refVarEspecial.SetContentDate(valInsEpj28.FechaAntHasta);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_HDeclAnterior())) {
                     refVarEspecial.SetContentString(valInsEpj28.HDeclAnterior);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_NoDeclAnterior())) {
                     refVarEspecial.SetContentString(valInsEpj28.NoDeclAnterior);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_EnriquecGlobalNeto())) {
                     // Global net enrichment and its adjusted value are set without the
                     // negative-format flag, unlike the estimated value just below.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.EnriquecGlobalNeto));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_EnriquecGlobalNetoAjustado())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.EnriquecGlobalNetoAjustado));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_EnriquecNetoEstimado())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.EnriquecNetoEstimado), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_PerdidasDesde1())) {
                     // Each of the three loss slots has from and to dates that blank to two spaces
                     // when empty, plus an amount set with the negative flag.
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.PerdidasDesde1, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_PerdidasHasta1())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.PerdidasHasta1, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_MontoPerdidas1())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.MontoPerdidas1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_PerdidasDesde2())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.PerdidasDesde2, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_PerdidasHasta2())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.PerdidasHasta2, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_MontoPerdidas2())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.MontoPerdidas2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_PerdidasDesde3())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.PerdidasDesde3, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_PerdidasHasta3())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.PerdidasHasta3, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_MontoPerdidas3())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.MontoPerdidas3), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalPerdidasAnosAnteriores())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalPerdidasAnosAnteriores), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_CalculoForzadoPerInv())) {
                     // No se imprime
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedentesDeRebajas())) {
                     // The rebate-excess amount is flagged, but the investment and rebate amounts
                     // of the four activity groups that follow are not.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ExcedentesDeRebajas), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvAntActividadIndus())) {
                     // Previous and estimated investment and the rebate for the industrial,
                     // tourist, agricultural and environmental groups use the single-argument
                     // SetContentNumeric. They therefore ignore the negative-in-parentheses
                     // setting.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvAntActividadIndus));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvEstActividadIndus())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvEstActividadIndus));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_RebajaActividadIndustriales())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.RebajaActividadIndustriales));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvAntServTuristico())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvAntServTuristico));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvEstServTuristico())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvEstServTuristico));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_RebajaServTuristico())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.RebajaServTuristico));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvAntActividadAgric())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvAntActividadAgric));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvEstActividadAgric())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvEstActividadAgric));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_RebajaActividadAgricolas())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.RebajaActividadAgricolas));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvAntMedioAmbiente())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvAntMedioAmbiente));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvEstMedioAmbiente())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvEstMedioAmbiente));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_RebajaMedioAmbiente())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.RebajaMedioAmbiente));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalRebajasTarifa2())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalRebajasTarifa2));
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedentesDeRebajasMinas())) {
                     // Unlike the four groups above, the mining group passes the negative-format
                     // flag on each amount.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ExcedentesDeRebajasMinas), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvAnteriorMinas())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvAnteriorMinas), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_InvEstimadaMinas())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.InvEstimadaMinas), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_RebajaActividadMinera())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.RebajaActividadMinera), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalRebajasTarifa3())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalRebajasTarifa3), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_CalculoForzadoPerInvMinas())) {
                     // No se imprime
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ImpExcesEjercicio1())) {
                     // The exercise, declaration letter and declaration number of each hydrocarbon
                     // excess slot are strings copied as they are. Only the amount is rounded and
                     // flagged.
                     refVarEspecial.SetContentString(valInsEpj28.ImpExcesEjercicio1);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_DeclaracionH1())) {
                     refVarEspecial.SetContentString(valInsEpj28.DeclaracionH1);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_DeclaracionNo1())) {
                     refVarEspecial.SetContentString(valInsEpj28.DeclaracionNo1);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ImpExcesHidrocarburos1())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ImpExcesHidrocarburos1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ImpExcesEjercicio2())) {
                     refVarEspecial.SetContentString(valInsEpj28.ImpExcesEjercicio2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_DeclaracionH2())) {
                     refVarEspecial.SetContentString(valInsEpj28.DeclaracionH2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_DeclaracionNo2())) {
                     refVarEspecial.SetContentString(valInsEpj28.DeclaracionNo2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ImpExcesHidrocarburos2())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ImpExcesHidrocarburos2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalImpPagadoEnExceso())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalImpPagadoEnExceso), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedenteDesde1())) {
                     // The three excedente slots use the loss-slot layout: two-space blanks for
                     // empty dates, a string form number and a flagged amount.
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.ExcedenteDesde1, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedenteHasta1())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.ExcedenteHasta1, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedentePlanillaNo1())) {
                     refVarEspecial.SetContentString(valInsEpj28.ExcedentePlanillaNo1);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedenteMonto1())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ExcedenteMonto1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedenteDesde2())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.ExcedenteDesde2, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedenteHasta2())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.ExcedenteHasta2, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedentePlanillaNo2())) {
                     refVarEspecial.SetContentString(valInsEpj28.ExcedentePlanillaNo2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedenteMonto2())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ExcedenteMonto2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedenteDesde3())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.ExcedenteDesde3, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedenteHasta3())) {
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsEpj28.ExcedenteHasta3, 2);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedentePlanillaNo3())) {
                     refVarEspecial.SetContentString(valInsEpj28.ExcedentePlanillaNo3);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_ExcedenteMonto3())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ExcedenteMonto3), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_TotalExcedente())) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalExcedente), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_NombreContador())) {
                     refVarEspecial.SetContentString(valInsEpj28.NombreContador);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_CiudadDePago())) {
                     // Payment city, operator name and last-modification date come straight from
                     // the record with no formatting rule.
                     refVarEspecial.SetContentString(valInsEpj28.CiudadDePago);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_NombreOperador())) {
                     refVarEspecial.SetContentString(valInsEpj28.NombreOperador);
                  } else if (refVarEspecial.FieldName == LibString.UCase(valInsEpj28.GetFN_FechaUltimaModificacion())) {
                     refVarEspecial.SetContentDate(valInsEpj28.FechaUltimaModificacion);
                  } else if (refVarEspecial.FieldName == LibString.UCase("RebajaActividadIndustrialesMasTuristica")) {
                     refVarEspecial.SetContentNumeric(valInsEpj28.RebajaActividadIndustriales + valInsEpj28.RebajaServTuristico, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("PorcBaseDeclEstimada")) {
                     // clsLeyActual supplies the estimated-declaration base percentage as a
                     // fraction, which is multiplied by 100 before formatting. A fraction of 0.8
                     // would be passed to PercentageWithDigits as 80 and set as text.
                     refVarEspecial.SetContentString(clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeBaseDeclaracionEstimada() * 100));
                  } else if (refVarEspecial.FieldName == LibString.UCase("InversionAntIndusMasTuris")) {
                     // The previous industrial-plus-tourist investment adds the two stored
                     // properties without rounding.
                     refVarEspecial.SetContentNumeric(valInsEpj28.InvAntActividadIndus + valInsEpj28.InvAntServTuristico, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("InversionEstIndusMasTuris")) {
                     // Estimated industrial and tourist investment use the record's TotalInvEst
                     // methods, not the InvEstActividadIndus and InvEstServTuristico properties
                     // read by the single-field branches.
                     refVarEspecial.SetContentNumeric(valInsEpj28.TotalInvEstActividadIndustrial() + valInsEpj28.TotalInvEstServTuristico(), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("InVerAntAgriMasAmbiente")) {
                     refVarEspecial.SetContentNumeric(valInsEpj28.InvAntActividadAgric + valInsEpj28.InvAntMedioAmbiente, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("InVerEstAgriMasAmbiente")) {
                     // Agricultural-plus-environmental investment and rebate sums add stored
                     // properties directly and, like the other combined cells, are set unrounded
                     // with the negative flag.
                     refVarEspecial.SetContentNumeric(valInsEpj28.InvEstActividadAgric + valInsEpj28.InvEstMedioAmbiente, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("TotalRebajasAgriMasAmbiente")) {
                     refVarEspecial.SetContentNumeric(valInsEpj28.RebajaActividadAgricolas + valInsEpj28.RebajaMedioAmbiente, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("TIPODESOCIEDAD_CA")) {
                     // The three society-type cells each get a one-character mark, "x" or a space,
                     // from the TipoDeSociedad helpers further down.
                     refVarEspecial.SetContentString(TipoDeSociedadCAySRl_EPJ());
                  } else if (refVarEspecial.FieldName == LibString.UCase("TIPODESOCIEDAD_COMANDITAS")) {
                     refVarEspecial.SetContentString(TipoDeSociedadCorporacionesYAsociaciones_EPJ());
                  } else if (refVarEspecial.FieldName == LibString.UCase("TIPODESOCIEDAD_OTROS")) {
                     refVarEspecial.SetContentString(TipoDeSociedadOtros_EPJ());
                  } else if (refVarEspecial.FieldName == LibString.UCase("MARGEN")) {
                     // MARGEN and MARGENSECCIONE write padding strings whose width depends on
                     // whether clsCompaniaActual reports tarifa 2 or tarifa 3.
                     refVarEspecial.SetContentString(ColacaMargenesParaTarifas2y3());
                  } else if (refVarEspecial.FieldName == LibString.UCase("PORCION")) {
                     // PORCION prints the byte count passed in by the caller as a number, not a
                     // value from the record.
                     refVarEspecial.SetContentNumeric(valNoPorciones);
                  } else if (refVarEspecial.FieldName == LibString.UCase("MARGENSECCIONE")) {
                     refVarEspecial.SetContentString(ColacaMargenesSeccionE());
                  } else if (refVarEspecial.FieldName == LibString.UCase("FECHAREPRELEGAL")) {
                     // The date passed as valFechaRL prints only when it is later than
                     // LibDate.EmptyDate(); otherwise one space is written.
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valFechaRL, 1);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CIUDADREPRELEGAL")) {
                     // The city passed as valCiudadRL is copied as is, with no blank substitution.
                     refVarEspecial.SetContentString(valCiudadRL);
                  } else if (refVarEspecial.FieldName == "CEDULA_V") {
                     if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Venezolana) {
                        refVarEspecial.SetContentString(clsCompaniaActual.RLCedulaDeIdentidad);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                     }//fin else
                  } else if (refVarEspecial.FieldName == "CEDULA_E") {
                     // Any nationality other than Extranjera blanks this cell. A nationality that
                     // is neither value blanks both cells.
                     if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Extranjera) {
                        refVarEspecial.SetContentString(clsCompaniaActual.RLCedulaDeIdentidad);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                     }//fin else
                  } else if (refVarEspecial.FieldName == "ENRIGLOBALNETOTARIFA2") {
                     // Net and estimated enrichment appear in the tarifa 2 column or the tarifa 3
                     // column, depending on the company. The other column receives 24 spaces.
                     // These values are set unrounded and without the negative flag.
                     if(clsCompaniaActual.EsUnContribuyenteTarifa2()){
                        refVarEspecial.SetContentNumeric(valInsEpj28.EnriquecGlobalNeto);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(24));
                     }//fin else   
                  } else if (refVarEspecial.FieldName == "ENRIGLOBALNETOESTIMADOTARIFA2") {
                     if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
                        refVarEspecial.SetContentNumeric(valInsEpj28.EnriquecNetoEstimado);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(24));
                     }
                  } else if (refVarEspecial.FieldName == "ENRIGLOBALNETOTARIFA3") {
                     // The tarifa 3 column uses the same record values, gated by
                     // EsUnContribuyenteTarifa3 instead.
                     if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                        refVarEspecial.SetContentNumeric(valInsEpj28.EnriquecGlobalNeto);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(24));
                     }//fin else   
                  } else if (refVarEspecial.FieldName == "ENRIGLOBALNETOESTIMADOTARIFA3") {
                     if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                        refVarEspecial.SetContentNumeric(valInsEpj28.EnriquecNetoEstimado);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(24));
                     }
                  } else if (refVarEspecial.FieldName == LibString.UCase("MONTOIMPUESTOTARIFA2")) {
                     // The CalculaMonto helpers build the tax amount for each tarifa as text. They
                     // return a single space when the company's tarifa or percentage does not
                     // match, so two of the three cells usually stay blank.
                     refVarEspecial.SetContentString(CalculaMontoDelImpuestoSiEsTarifa2(valInsEpj28));
                  } else if (refVarEspecial.FieldName == LibString.UCase("MONTOIMPUESTOTARIFA360")) {
                     refVarEspecial.SetContentString(CalculaMontoDelImpuestoSiEsTarifa3YPorcentaje60(valInsEpj28));
                  } else if (refVarEspecial.FieldName == LibString.UCase("MONTOIMPUESTOTARIFA367")) {
                     refVarEspecial.SetContentString(CalaculaMontoDelImpuestoSiEsTarifa3YPorcentaje67(valInsEpj28));
                  } else if (refVarEspecial.FieldName == "CODIGOGEOGRAFICO") {
                     // Shaded-field data prints only when ImprCampoSombreadoEnPlanillas is set.
                     // Otherwise fixed-width blanks are written: 10 spaces here and for
                     // ZONAPOSTAL, 6 for CiiuActPcpal.
                     if (clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas) {
                        refVarEspecial.SetContentString(clsCompaniaActual.CodigoGeografico);
                     }//fin if
                     else {
                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                     }//fin else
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
                  } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "FechaDePago"))  {
                     // Para quienes desean imprimir en la planilla epj28 la fecha de pago
                     HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valFechaContador, 1);
                  } else if (refVarEspecial.FieldName == LibString.UCase("MARGENF2006")) {
                     // The F2006 margin names use the F2006 helpers, whose widths differ from
                     // those behind MARGEN and MARGENSECCIONE.
                     refVarEspecial.SetContentString(ColacaMargenesParaTarifas2y3F2006());
                  } else if (refVarEspecial.FieldName == LibString.UCase("MARGENSECCIONEF2006")) {
                     refVarEspecial.SetContentString(ColacaMargenesSeccionEF2006());
                  } else if (refVarEspecial.FieldName == LibString.UCase("ET_EnriquecNetoEstimado")) {
                     // ET_ values are separate record properties with the same formatting as their
                     // counterparts without the prefix.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ET_EnriquecNetoEstimado), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("RentaNetaMundial")) {
                     // World net income and the IAE-related totals and credits are rounded and
                     // flagged like the other amounts, with no zero-to-blank rule.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.RentaNetaMundial), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("TotalImpuestoCas18")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalImpuestoCas18), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CreditoDelEjercicioCas19")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.CreditoDelEjercicioCas19), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CrImpuestoIAEDelEjercicio")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.CrImpuestoIAEDelEjercicio), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("TotalImpuestoLuegoIAE")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalImpuestoLuegoIAE), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CreditoIAETrasladable")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.CreditoIAETrasladable), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCP_NroDeclaracion")) {
                     // CCP and CCA text fields treat the string "0" as no value and write spaces
                     // instead, with a width that differs per column. For example, a CCP_Tributo
                     // of "0" becomes 12 spaces.
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCP_NroDeclaracion, 10);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCP_Tributo")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCP_Tributo, 12);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCP_Ejercicio")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCP_Ejercicio, 13);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCP_Monto")) {
                     // Credit and cession amounts are rounded and flagged. A zero amount is still
                     // printed as a number.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.CCP_Monto), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_RifCedente1")) {
                     // The two CCA slots share one width pattern: 10, 12, 13 and 15 spaces for the
                     // cedente RIF, declaration number, tributo and exercise.
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCA_RifCedente1, 10);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_NroDeclaracion1")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCA_NroDeclaracion1, 12);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Tributo1")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCA_Tributo1, 13);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Ejercicio1")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCA_Ejercicio1, 15);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Monto1")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.CCA_Monto1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_RifCedente2")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCA_RifCedente2, 10);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_NroDeclaracion2")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCA_NroDeclaracion2, 12);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Tributo2")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCA_Tributo2, 13);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Ejercicio2")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.CCA_Ejercicio2, 15);
                  } else if (refVarEspecial.FieldName == LibString.UCase("CCA_Monto2")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.CCA_Monto2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_TipoResolucion1")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_TipoResolucion1, 10);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_RifCedente1")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_RifCedente1, 12);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_NroResolucion1")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_NroResolucion1, 13);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_Fecha1")) {
                     // Res_Fecha is a string property, so it goes through the string helper, not
                     // the date helper, and blanks only on the text "0".
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_Fecha1, 15);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_Monto1")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.Res_Monto1), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_TipoResolucion2")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_TipoResolucion2, 10);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_RifCedente2")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_RifCedente2, 12);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_NroResolucion2")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_NroResolucion2, 13);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_Fecha2")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_Fecha2, 15);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_Monto2")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.Res_Monto2), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_TipoResolucion3")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_TipoResolucion3, 10);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_RifCedente3")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_RifCedente3, 12);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_NroResolucion3")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_NroResolucion3, 13);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_Fecha3")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_Fecha3, 15);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_Monto3")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.Res_Monto3), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_TipoResolucion4")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_TipoResolucion4, 10);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_RifCedente4")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_RifCedente4, 12);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_NroResolucion4")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_NroResolucion4, 13);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_Fecha4")) {
                     HasElSetContentDeStringODeBlancos(ref refVarEspecial, valInsEpj28.Res_Fecha4, 15);
                  } else if (refVarEspecial.FieldName == LibString.UCase("Res_Monto4")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.Res_Monto4), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("TotalCompensacion")) {
                     // Compensation totals and the amounts after compensation follow the rounded,
                     // flagged numeric pattern.
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.TotalCompensacion), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("ImpuestoAPagarLuegoCompensacionC31")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ImpuestoAPagarLuegoCompensacionC31), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("ImpPagadoExcesoNoCompensadoC32")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ImpPagadoExcesoNoCompensadoC32), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("ET_EnriquecGlobalNeto")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ET_EnriquecGlobalNeto), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else if (refVarEspecial.FieldName == LibString.UCase("ET_FechaAntDesde")) {
                     // ET_ period dates are set directly, like FechaAntDesde and FechaAntHasta,
                     // with no blank substitution.
                     refVarEspecial.SetContentDate(valInsEpj28.ET_FechaAntDesde);
                  } else if (refVarEspecial.FieldName == LibString.UCase("ET_FechaAntHasta")) {
                     refVarEspecial.SetContentDate(valInsEpj28.ET_FechaAntHasta);  
                  } else if (refVarEspecial.FieldName == LibString.UCase("ET_HDeclAnterior")) {
                     refVarEspecial.SetContentString(valInsEpj28.ET_HDeclAnterior);
                  } else if (refVarEspecial.FieldName == LibString.UCase("ET_NoDeclAnterior")) {
                     refVarEspecial.SetContentString(valInsEpj28.ET_NoDeclAnterior);
                  } else if (refVarEspecial.FieldName == "ET_ENRIGLOBALNETOTARIFA2") {
                     if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
                        refVarEspecial.SetContentNumeric(valInsEpj28.ET_EnriquecGlobalNeto);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(24));
                     }//fin else   
                  } else if (refVarEspecial.FieldName == "ET_ENRIGLOBALNETOESTIMADOTARIFA2") {
                     if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
                        refVarEspecial.SetContentNumeric(valInsEpj28.ET_EnriquecNetoEstimado);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(18));
                     }
                  } else if (refVarEspecial.FieldName == "ET_ENRIGLOBALNETOTARIFA3") {
                     if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                        refVarEspecial.SetContentNumeric(valInsEpj28.ET_EnriquecGlobalNeto);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(24));
                     }//fin else   
                  } else if (refVarEspecial.FieldName == "ET_ENRIGLOBALNETOESTIMADOTARIFA3") {
                     if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                        refVarEspecial.SetContentNumeric(valInsEpj28.ET_EnriquecNetoEstimado);
                     } else {
                        refVarEspecial.SetContentString(LibText.NSpaces(18));
                     }
                  } else if (refVarEspecial.FieldName == LibString.UCase("ET_EnriquecNetoEstimado")) {
                     refVarEspecial.SetContentNumeric(clsLibDer.ValorRedondeadoOTruncado(valInsEpj28.ET_EnriquecNetoEstimado), clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                  } else {
                     // No rule recognised the name. False tells the caller this translator gave
                     // the variable no content.
                     result = false;
                  }//fin  
               }
            }
         return result;
      }//fin LibTraduceVarEspecial



      /// <summary>
      /// Resolves only variables of the PORCIONES record, reading one entry of
      /// valInsEpj28.ArrayPorciones per slot. ArrayPosition is 1-based, so position 3 reads
      /// ArrayPorciones[2]. Returns true whenever the record name matches, even for field names it
      /// does not recognise. Returns false only when the record differs or ArrayPosition is 0 or
      /// negative.
      /// </summary>
      public static bool TraduceVarEspecialEpjPorciones(ref LibObSpecialVar refVarEspecial,
                                                        clsEpj28Nav valInsEpj28, string valModeloPlanilla, bool valImprimirDistribucion) 
      {
         // False by default, so variables of any other record fall through to the caller's field
         // chain.
         bool result = false;
         int tmpPosArray;
         // Created only to get the portion field names from its GetFN_ getters for a
         // PersonaJuridica; none of its other data is read.
         clsPorcionesNav tmpPortcionesNav = new clsPorcionesNav(eTipoDePersonaFiscal.PersonaJuridica);
         if (LibString.S1IsEqualToS2(refVarEspecial.RecordName, "PORCIONES")){
            // Set before the field tests, so an unrecognised field of this record still reports
            // true and ends the caller's search with nothing written.
            result = true;
            // Field names are compared with S1IsEqualToS2 against the getter values as returned,
            // without UCase, unlike the main chain.
            if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, tmpPortcionesNav.GetFN_FechaDesde())){
               result = true;
               tmpPosArray = refVarEspecial.ArrayPosition;
               // A position below 1 has no matching entry, so the slot is reported as unhandled
               // and the array is not touched.
               if (tmpPosArray > 0){
                  // Converts the 1-based print position into the 0-based array index.
                  tmpPosArray--;
                  refVarEspecial.SetContentDate(valInsEpj28.ArrayPorciones[tmpPosArray].FechaDesde);
               } else {
                  // Resetting to false here sends the variable back to the caller's field chain
                  // even though the record name matched.
                  result = false;
               }
            } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, tmpPortcionesNav.GetFN_FechaHasta())) {
               result = true;
               tmpPosArray = refVarEspecial.ArrayPosition;
               if (tmpPosArray > 0) {
                  tmpPosArray--;
                  refVarEspecial.SetContentDate(valInsEpj28.ArrayPorciones[tmpPosArray].FechaHasta);
               } else {
                  result = false;
               }
            } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, tmpPortcionesNav.GetFN_MontoEfectivo())) {
               result = true;
               tmpPosArray = refVarEspecial.ArrayPosition;
               if (tmpPosArray > 0) {
                  tmpPosArray--;
                  // Amount cells go through HasElSetContentDeMontosEnPlanillaDePago, which can
                  // blank them for one form model when distribution printing is off.
                  HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsEpj28.ArrayPorciones[tmpPosArray].MontoEfectivo, valModeloPlanilla, valImprimirDistribucion);
               } else {
                  result = false;
               }
            } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, tmpPortcionesNav.GetFN_MontoBonos())) {
               result = true;
               tmpPosArray = refVarEspecial.ArrayPosition;
               if (tmpPosArray > 0){
                  tmpPosArray--;
                  HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsEpj28.ArrayPorciones[tmpPosArray].MontoBonos, valModeloPlanilla, valImprimirDistribucion);
               } else {
                  result = false;
               }
            } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, tmpPortcionesNav.GetFN_MontoCertificados())) {
               result = true;
               tmpPosArray = refVarEspecial.ArrayPosition;
               if (tmpPosArray > 0){
                  tmpPosArray--;
                  HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsEpj28.ArrayPorciones[tmpPosArray].MontoCertificados, valModeloPlanilla, valImprimirDistribucion);
               } else {
                  result = false;
               }
            } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "MontoChequeGerencia")) {
               result = true;
               tmpPosArray = refVarEspecial.ArrayPosition;
               if (tmpPosArray > 0) {
                  tmpPosArray--;
                  HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsEpj28.ArrayPorciones[tmpPosArray].MontoChequeGerencia, valModeloPlanilla, valImprimirDistribucion);
               } else {
                  result = false;
               }
            } else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "MontoBonosDPN")) {
               result = true;
               tmpPosArray = refVarEspecial.ArrayPosition;
               if (tmpPosArray > 0) {
                  tmpPosArray--;
                  HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsEpj28.ArrayPorciones[tmpPosArray].MontoBonosDPN, valModeloPlanilla, valImprimirDistribucion);
               } else {
                  result = false;
               }
            }
         }   
         return result;
      }



      /// <summary>
      /// Returns the mark for the first society box: "x" when clsCompaniaActual.TipoDeSociedad is
      /// CA, SRL or SociedadAnonima, otherwise a single space.
      /// </summary>
      public static string TipoDeSociedadCAySRl_EPJ() {
         string result;
         if (clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.CA
             || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.SRL
             || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.SociedadAnonima) {
            result = "x";
         } else {
            result = " ";
         }
         return result;
      }

      /// <summary>
      /// Marks the second society box with "x" for any of six types, from ComanditaPorAcciones to
      /// Comunidad. Every other type gets a space.
      /// </summary>
      public static string TipoDeSociedadCorporacionesYAsociaciones_EPJ() {
         string result;
         if (clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.ComanditaPorAcciones
             || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Corporaciones
             || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Asociaciones
             || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Fundaciones
             || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.SociedadCorporacionUOtra
             || clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.Comunidad) {
            result = "x";
         } else {
            result = " ";
         }
         return result;
      }

      /// <summary>
      /// Only OtroTipo gets the "x" in the third box.
      /// </summary>
      public static string TipoDeSociedadOtros_EPJ() {
         string result;
         if (clsCompaniaActual.TipoDeSociedad == eTipoDeSociedad.OtroTipo) {
            result = "x";
         } else {
            result = " ";
         }
         return result;
      }


      /// <summary>
      /// Padding before the tarifa amount: 79 spaces for tarifa 2, 106 for tarifa 3 and a single
      /// space otherwise. Tarifa 2 is tested first, so a company reporting both gets 79.
      /// </summary>
      public static string ColacaMargenesParaTarifas2y3() {
         string Margen;
         if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
            Margen = LibText.NSpaces(79);
         } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
            Margen = LibText.NSpaces(106);
         } else {
            Margen = " ";
         }
         return Margen;
      }

      /// <summary>
      /// Section E padding: 17 spaces only for tarifa 3. Tarifa 2 companies and all others get one
      /// space.
      /// </summary>
      public static string ColacaMargenesSeccionE() {
         string Margen;
         if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
            Margen = " ";
         } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
            Margen = LibText.NSpaces(17);
         } else {
            Margen = " ";
         }
         return Margen;
      }


      /// <summary>
      /// For tarifa 2 companies, adds the five payment amounts of the first portion and converts
      /// the total to text. For example, 100 efectivo, 50 bonos and zero elsewhere gives
      /// ToStr(150). Only ArrayPorciones[0] is read, whatever the number of portions. Other
      /// companies get one space.
      /// </summary>
      public static string CalculaMontoDelImpuestoSiEsTarifa2(clsEpj28Nav valInsEpj28) {
         string Monto;
         if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
            Monto = LibConvert.ToStr(valInsEpj28.ArrayPorciones[0].MontoEfectivo +
                                     valInsEpj28.ArrayPorciones[0].MontoBonos +
                                     valInsEpj28.ArrayPorciones[0].MontoCertificados +
                                     valInsEpj28.ArrayPorciones[0].MontoChequeGerencia +
                                     valInsEpj28.ArrayPorciones[0].MontoBonosDPN);
         } else {
            Monto = " ";
         }
         return Monto;
      }//fin  CalculaMontoDelImpuestoSiEsTarifa2

      /// <summary>
      /// Same first-portion total, gated on tarifa 3 and on PorcentajeTarifa3 rendering as the same
      /// text as eTipoPorcentaje3.P60. The check compares strings, not enum values.
      /// </summary>
      public static string CalculaMontoDelImpuestoSiEsTarifa3YPorcentaje60(clsEpj28Nav valInsEpj28) {
         string Monto;
         if (clsCompaniaActual.EsUnContribuyenteTarifa3() &&
             LibConvert.ToStr(clsCompaniaActual.PorcentajeTarifa3) == clsETipoPorcentaje3.ToString(eTipoPorcentaje3.P60)) {
            Monto = LibConvert.ToStr(valInsEpj28.ArrayPorciones[0].MontoEfectivo +
                                     valInsEpj28.ArrayPorciones[0].MontoBonos +
                                     valInsEpj28.ArrayPorciones[0].MontoCertificados +
                                     valInsEpj28.ArrayPorciones[0].MontoChequeGerencia +
                                     valInsEpj28.ArrayPorciones[0].MontoBonosDPN);
         } else {
            Monto = " ";
         }
         return Monto;
      }//fin CalculaMontoDelImpuestoSiEsTarifa3YPorcentaje60

      /// <summary>
      /// Same total again, gated on tarifa 3 with the percentage text matching
      /// eTipoPorcentaje3.P50. Otherwise one space is returned.
      /// </summary>
      public static string CalaculaMontoDelImpuestoSiEsTarifa3YPorcentaje67(clsEpj28Nav valInsEpj28) {
         string Monto;
         if (clsCompaniaActual.EsUnContribuyenteTarifa3() &&
             LibConvert.ToStr(clsCompaniaActual.PorcentajeTarifa3) == clsETipoPorcentaje3.ToString(eTipoPorcentaje3.P50)) {
            Monto = LibConvert.ToStr(valInsEpj28.ArrayPorciones[0].MontoEfectivo +
                                     valInsEpj28.ArrayPorciones[0].MontoBonos +
                                     valInsEpj28.ArrayPorciones[0].MontoCertificados +
                                     valInsEpj28.ArrayPorciones[0].MontoChequeGerencia +
                                     valInsEpj28.ArrayPorciones[0].MontoBonosDPN);
         } else {
            Monto = " ";
         }
         return Monto;
      }//fin CalaculaMontoDelImpuestoSiEsTarifa3YPorcentaje67


      /// <summary>
      /// Writes the date only when it is strictly later than LibDate.EmptyDate(). The empty date
      /// itself, or anything earlier, becomes valSpaces spaces. For example, an unset date with
      /// valSpaces 2 yields two blanks.
      /// </summary>
      private static void HasElSetContentDeFechaODeBlancos(ref LibObSpecialVar refVarEspecial, DateTime valFecha, Byte valSpaces) {
         if (LibDate.F1IsGreaterThanF2(valFecha, LibDate.EmptyDate())) {
            refVarEspecial.SetContentDate(valFecha);
         } else {
            refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
         }
      }//fin HasElSetContentDeFEchaODeBlancos



      /// <summary>
      /// F2006 version of the tarifa padding: 92 spaces for tarifa 2, 115 for tarifa 3 and one
      /// space otherwise, again testing tarifa 2 first.
      /// </summary>
      public static string ColacaMargenesParaTarifas2y3F2006() {
         string Margen;
         if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
            Margen = LibText.NSpaces(92);
         } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
            Margen = LibText.NSpaces(115);
         } else {
            Margen = " ";
         }
         return Margen;
      }

      /// <summary>
      /// F2006 section E padding: 18 spaces for tarifa 3 and one space in every other case.
      /// </summary>
      public static string ColacaMargenesSeccionEF2006() {
         string Margen;
         if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
            Margen = " ";
         } else if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
            Margen = LibText.NSpaces(18);
         } else {
            Margen = " ";
         }
         return Margen;
      }


      
      /// <summary>
      /// Treats only the exact string "0" as no value and writes valSpaces spaces. Any other text
      /// is written unchanged.
      /// </summary>
      private static void HasElSetContentDeStringODeBlancos(ref LibObSpecialVar refVarEspecial, string valString, Byte valSpaces) {
         if (!LibString.S1IsEqualToS2(valString, "0")) {
            refVarEspecial.SetContentString(valString );
         } else {
            refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
         }
      }//fin HasElSetContentDeStringODeBlancos


      /// <summary>
      /// Blanks a portion amount with 26 spaces only when distribution printing is off and
      /// valModeloPlanilla exactly equals the one model name tested, using ordinal comparison. Any
      /// other model, or printing turned on, writes the number with the negative flag. The amount
      /// is not passed through ValorRedondeadoOTruncado here.
      /// </summary>
      public static void HasElSetContentDeMontosEnPlanillaDePago(ref LibObSpecialVar refVarEspecial, decimal valNumeric, string valModeloPlanilla, bool valImprimirDistribucion) {
         if (!valImprimirDistribucion && valModeloPlanilla == "EPJ28_F2006_Moore") {
            refVarEspecial.SetContentString(LibText.NSpaces(26));
         } else {
            refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
         }
      }//fin HasElSetContentDeMontosEnPlanillaDePago


   }
}
