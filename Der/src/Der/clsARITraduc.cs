/*
 * Turns named special variables into values taken from a clsARINav instance. TraduceVarEspecial
 * gets the variable by reference and first lets clsCompaniaTraduc fill company-wide names. Only if
 * that fails does it match FieldName against the names returned by the instance's GetFN_ methods
 * or against fixed literal names, then writes a number, date, text or boolean into the variable.
 * Derived values come from the private helpers: amounts are turned into tax units by dividing by
 * the instance's MontoUnidadTributaria, the family-load count depends on flags in
 * clsCompaniaActual, and a variation month becomes an "XX" mark at a fixed column. The boolean
 * result tells the caller whether any step handled the name.
 */
#region Using Directives

using LibCyretra.Base;
using LibCyretra.Reportes;

#endregion

namespace Der
{

    /// <summary>
    /// Every working member is static and the constructor does nothing, so calls share no state
    /// beyond the global clsCompaniaActual and clsLeyActual values read by the helpers.
    /// </summary>
    public class clsARITraduc
    {
        public clsARITraduc()
        {
        }

        /// <summary>
        /// refVarEspecial is updated in place, and valInsARI supplies both the names being matched
        /// and every value written. Returns true when the company translator or any branch below
        /// set the content, false otherwise.
        /// </summary>
        public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, clsARINav valInsARI)
        {
            // Starts true because no matching branch touches it; only the final else clears it.
            bool TraduceVarEspecial = true;
            // Company-level names are tried first, so a name that clsCompaniaTraduc knows never
            // reaches the branches below, even if clsARINav uses the same name.
            if (!clsCompaniaTraduc.TraduceVarEspecial(ref  refVarEspecial))
            {
                // String == is an ordinal, case-sensitive compare against the upper-cased name, so
                // FieldName matches only when it arrives in upper case. Branches are tested in
                // order and the first match wins.
                if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_ConsecutivoCompania()))
                {
                    // The explicit cast turns ConsecutivoCompania into a decimal for
                    // SetContentNumeric; ConsecutivoPlanilla and NumerodeCargas get the same cast
                    // below.
                    refVarEspecial.SetContentNumeric((decimal)valInsARI.ConsecutivoCompania);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_ConsecutivoPlanilla()))
                {
                    refVarEspecial.SetContentNumeric((decimal)valInsARI.ConsecutivoPlanilla);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_FechaIndice()))
                {
                    refVarEspecial.SetContentDate(valInsARI.FechaIndice);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_CantidadEmpresaA()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.CantidadEmpresaA);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_CantidadEmpresaB()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.CantidadEmpresaB);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_CantidadEmpresaC()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.CantidadEmpresaC);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_CantidadEmpresaD()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.CantidadEmpresaD);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_MontoUnidadTributaria()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.MontoUnidadTributaria);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_MontoPorConyuge()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.MontoPorConyuge);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_NombreEmpresauOrganismo1()))
                {
                    refVarEspecial.SetContentString(valInsARI.NombreEmpresauOrganismo1);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_NombreEmpresauOrganismo2()))
                {
                    refVarEspecial.SetContentString(valInsARI.NombreEmpresauOrganismo2);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_NombreEmpresauOrganismo3()))
                {
                    refVarEspecial.SetContentString(valInsARI.NombreEmpresauOrganismo3);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_NombreEmpresauOrganismo4()))
                {
                    refVarEspecial.SetContentString(valInsARI.NombreEmpresauOrganismo4);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_EsVariacion()))
                {
                    refVarEspecial.SetContentBoolean(valInsARI.EsVariacion);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_AlquilerViviendaPcpal()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.AlquilerViviendaPcpal);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_InstitutosDocentes()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.InstitutosDocentes);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_SegurosdeVida()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.SegurosdeVida);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_ServiciosMedicos()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.ServiciosMedicos);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalRemuneraciones()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.TotalRemuneraciones);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalRentaGravable()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.TotalRentaGravable);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalImptAnoGravable()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.TotalImptAnoGravable);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_NumerodeCargas()))
                {
                    refVarEspecial.SetContentNumeric((decimal)valInsARI.NumerodeCargas);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalCargasFamiliares()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.TotalCargasFamiliares);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_ImpuestosRetenidosdemas()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.ImpuestosRetenidosdemas);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalRebajas()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.TotalRebajas);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_ImpuestoEstimadoaPagar()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.ImpuestoEstimadoaPagar);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_RebajaPersonal()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.RebajaPersonal);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_DesgravamenUnico()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.DesgravamenUnico);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_OptaPorDesgravamenUnico()))
                {
                    refVarEspecial.SetContentBoolean(valInsARI.OptaPorDesgravamenUnico);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalConvesionRemuneraciones()))
                {
                    refVarEspecial.SetContentNumeric(valInsARI.TotalConvesionRemuneraciones);
                }
                else if (refVarEspecial.FieldName == LibString.UCase("ValorDeLaREmuneracionEnUT"))
                {
                    // Expressed in tax units through CalculaValorEnUT: a TotalRemuneraciones of
                    // 150000 with a MontoUnidadTributaria of 300 yields 500.
                    refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.TotalRemuneraciones, valInsARI));
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalDeDesgravamensEnU"))
                {
                    refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.TotalDesgravamenes, valInsARI));
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalRentaGravableEnUT"))
                {
                    refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.TotalRentaGravable, valInsARI));
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalImpAñoGravableEnUT"))
                {
                    refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.TotalImptAnoGravable, valInsARI));
                }
                else if (refVarEspecial.FieldName == LibString.UCase("UTPorserPersonaNatural"))
                {
                    // Comes straight from clsLeyActual and does not depend on valInsARI.
                    refVarEspecial.SetContentNumeric(clsLeyActual.NoUTporSerPersonaNatural);
                }
                else if (refVarEspecial.FieldName == LibString.UCase("CargaFamiliarNo"))
                {
                    // One more than NumerodeCargas when the company flags checked in
                    // CalculaCargaFamiliar all apply.
                    refVarEspecial.SetContentNumeric(CalculaCargaFamiliar(valInsARI));
                }
                else if (refVarEspecial.FieldName == LibString.UCase("NoutPorCadenaDescediente"))
                {
                    refVarEspecial.SetContentNumeric(clsLeyActual.NoUTporCadenaDescendiente);
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalCargasFamiliaresEnUT"))
                {
                    // The adjusted load count multiplied by the per-load tax units from
                    // clsLeyActual.
                    refVarEspecial.SetContentNumeric(CalculaTotalCargasFamiliaresEnUT(valInsARI));
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalImpuestoRetenidoEnUT"))
                {
                    refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.ImpuestosRetenidosdemas, valInsARI));
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalRebajasEnUT"))
                {
                    refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.TotalRebajas, valInsARI));
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalImpuestoEStimadoENUT"))
                {
                    refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.ImpuestoEstimadoaPagar, valInsARI));
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalImpuestoEStimadoENUTSiesVariacion"))
                {
                    // Variation-only field: when EsVariacion is false the content is set to an
                    // empty string instead of a number, so the slot prints nothing rather than
                    // zero.
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.ImpuestoEstimadoaPagar, valInsARI));
                    }
                    else
                    {
                        refVarEspecial.SetContentString("");
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase("MontoUnidadTributariaSiEsVariacion"))
                {
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentNumeric(valInsARI.MontoUnidadTributaria);
                    }
                    else
                    {
                        refVarEspecial.SetContentString("");
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalImpuestoRetenido()))
                {
                    // Same variation-only rule, here keyed by a clsARINav field name rather than a
                    // literal.
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentNumeric(valInsARI.TotalImpuestoRetenido);
                    }
                    else
                    {
                        refVarEspecial.SetContentString("");
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_Porcentaje()))
                {
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentNumeric(valInsARI.Porcentaje);
                    }
                    else
                    {
                        refVarEspecial.SetContentString("");
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalRemuneracionesSiEsVAriacion"))
                {
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentNumeric(valInsARI.TotalRemuneraciones);
                    }
                    else
                    {
                        refVarEspecial.SetContentString("");
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalRemuneracionesPercibidas()))
                {
                    // Variation-only as well, writing the received remuneration total, which is a
                    // separate field from TotalRemuneraciones.
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentNumeric(valInsARI.TotalRemuneracionesPercibidas);
                    }
                    else
                    {
                        refVarEspecial.SetContentString("");
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase("UTporDesgravamenUnico"))
                {
                    refVarEspecial.SetContentNumeric(clsLeyActual.NoUTDesgravamenUnico);
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_Mesdelavariacion()))
                {
                    // The month is written as text from MesdelavariacionAsString.
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentString(valInsARI.MesdelavariacionAsString);
                    }
                    else
                    {
                        // Ten spaces keep the slot's width when there is no variation, unlike the
                        // empty strings used by the other variation-only fields.
                        refVarEspecial.SetContentString(LibText.NSpaces(10));
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalDesgravamenes()))
                {
                    // When OptaPorDesgravamenUnico is set, the itemized total is written as the
                    // literal text "0.00" whatever TotalDesgravamenes holds.
                    // TotalConversionDesgravamenes below follows the same rule.
                    if (valInsARI.OptaPorDesgravamenUnico)
                    {
                        refVarEspecial.SetContentString("0.00");
                    }
                    else
                    {
                        refVarEspecial.SetContentNumeric(valInsARI.TotalDesgravamenes);
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase(valInsARI.GetFN_TotalConversionDesgravamenes()))
                {
                    if (valInsARI.OptaPorDesgravamenUnico)
                    {
                        refVarEspecial.SetContentString("0.00");
                    }
                    else
                    {
                        refVarEspecial.SetContentNumeric(valInsARI.TotalConversionDesgravamenes);
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalImpuestoEstimadoEnUTSiNoEsVAriacion"))
                {
                    // This is the reverse of the variation-only fields: the value is filled only
                    // when EsVariacion is false. Otherwise a run of 12 spaces (8 for the
                    // percentage) keeps the column width.
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentString(LibText.NSpaces(12));
                    }
                    else
                    {
                        refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.ImpuestoEstimadoaPagar, valInsARI));
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase("PorcentajeSiNoEsVariacion"))
                {
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentString(LibText.NSpaces(8));
                    }
                    else
                    {
                        refVarEspecial.SetContentNumeric(valInsARI.Porcentaje);
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase("TotalRemuneracionesSiNoEsVariacion"))
                {
                    if (valInsARI.EsVariacion)
                    {
                        refVarEspecial.SetContentString(LibText.NSpaces(12));
                    }
                    else
                    {
                        // Unlike TotalRemuneracionesSiEsVAriacion, which writes the raw amount,
                        // this writes TotalRemuneraciones converted to tax units.
                        refVarEspecial.SetContentNumeric(CalculaValorEnUT(valInsARI.TotalRemuneraciones, valInsARI));
                    }
                }
                else if (refVarEspecial.FieldName == LibString.UCase("MesDeLaVariacionEnXX"))
                {
                    // The result is a positioned "XX" mark built by ObtieneMesDeLaVeriacion.
                    refVarEspecial.SetContentString(ObtieneMesDeLaVeriacion(valInsARI));
                }
                else
                {
                    // For an unknown name the variable is left untouched and reported back as not
                    // translated.
                    TraduceVarEspecial = false;
                }
            }
            return TraduceVarEspecial;
        }

        /// <summary>
        /// Converts an amount to tax units by dividing it by valinsARi.MontoUnidadTributaria.
        /// </summary>
        private static decimal CalculaValorEnUT(decimal valValor, clsARINav valinsARi)
        {
            decimal result = 0;
            // A zero amount returns 0 without dividing, so zero amounts never divide even when
            // MontoUnidadTributaria is 0. A nonzero amount with a zero divisor makes decimal
            // division throw DivideByZeroException.
            if (valValor != 0)
            {
                // Decimal division keeps the fraction: 1000 / 300 gives 3.333…, not 3.
                result = valValor / valinsARi.MontoUnidadTributaria;
            }
            return result;
        }

        /// <summary>
        /// Counts the family loads used for UT totals, possibly adding one to the stored
        /// NumerodeCargas.
        /// </summary>
        private static decimal CalculaCargaFamiliar(clsARINav valInsARI)
        {
            decimal result = 0;
            // Adds one only when all three company flags line up: CasadoSN true,
            // DeclaraPorSeparadoSN false and SeparadoDeBienesSN false. For example, 2 cargas gives
            // 3, while the same 2 with DeclaraPorSeparadoSN true stays 2.
            if (clsCompaniaActual.CasadoSN
                && !clsCompaniaActual.DeclaraPorSeparadoSN
                && !clsCompaniaActual.SeparadoDeBienesSN)
            {
                result = valInsARI.NumerodeCargas + 1;
            }
            else
            {
                result = valInsARI.NumerodeCargas;
            }
            return result;
        }

        private static decimal CalculaTotalCargasFamiliaresEnUT(clsARINav valInsARI)
        {
            decimal result = 0;

            // The adjusted count times clsLeyActual.NoUTporCadenaDescendiente: 3 loads at 10 units
            // per load gives 30.
            result = CalculaCargaFamiliar(valInsARI) *
                clsLeyActual.NoUTporCadenaDescendiente;
            return result;
        }

        /// <summary>
        /// Builds a string whose only visible content is "XX", shifted by leading spaces so the
        /// mark falls under the column of the variation month.
        /// </summary>
        private static string ObtieneMesDeLaVeriacion(clsARINav valARI)
        {
            if (valARI.EsVariacion)
            {
                // Offsets step by five: Marzo gets 3 spaces, Junio 8, Septiembre 13 and Diciembre
                // 18. For example, Junio yields 8 spaces plus "XX", 10 characters in all.
                switch (valARI.Mesdelavariacion)
                {
                    case eMesVariacion.Marzo:
                        return LibText.NSpaces(3) + "XX";
                    case eMesVariacion.Junio:
                        return LibText.NSpaces(8) + "XX";
                    case eMesVariacion.Septiembre:
                        return LibText.NSpaces(13) + "XX";
                    case eMesVariacion.Diciembre:
                        return LibText.NSpaces(18) + "XX";
                    // Any other month value returns an empty string, and so does a record that is
                    // not a variation.
                    default:
                        return "";
                }
            }
            else
            {
                return "";
            }
        }
    }
}
