/*
 * Fills named variables in a printed form template with values taken from a clsRar23Nav record,
 * the current company, general settings and a few caller-supplied values. TraduceVarEspecial is
 * the entry point: for one LibObSpecialVar it first offers the variable to the company and
 * accountant translators, then to four translators that read per-row arrays selected by
 * RecordName, and finally matches FieldName against its own long chain of names. The first
 * translator that returns true wins, and false means no translator recognised the name. The string
 * helpers below build fixed-width strings with an "x" or "X" at a set offset, so each mark lands
 * at a set character of its field. No state is kept between calls; everything is read from the
 * arguments or from clsCompaniaActual and clsParametrosGeneralesActual at call time.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der
{
    /// <summary>
    /// Holds only static members, so callers use the class name. Nothing is cached, so each call
    /// reflects the record and global settings as they are at that moment.
    /// </summary>
    public class clsRar23Traduc
    {
        /// <summary>
        /// Empty constructor. No field is initialised because the class has no instance state.
        /// </summary>
        public clsRar23Traduc()
        { }

        #region Traduccion Variable Especial

        // --------------------------------------------------------------------------------
        static public bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, clsRar23Nav valInsRar23,
            DateTime valFechaRL, String valCiudadRL, Decimal valMontoCuota, DateTime valFechaDesde, DateTime valFechaContador,
            String valModeloPlanilla)
        {
            // R starts true, and only the final else at the bottom of the chain clears it. Any
            // matching branch therefore reports success, including branches that write blanks or
            // an empty string instead of a value.
            Boolean R = true;

            LibText.FillWithChar(eAlignmentType.Left, valInsRar23.NoRif1, ' ', 10);
            LibText.FillWithChar(eAlignmentType.Left, valInsRar23.NoRif2, ' ', 10);
            LibText.FillWithChar(eAlignmentType.Left, valInsRar23.NoRif3, ' ', 10);
            LibText.FillWithChar(eAlignmentType.Left, valInsRar23.CodigoCiiu1, ' ', 6);
            LibText.FillWithChar(eAlignmentType.Left, valInsRar23.CodigoCiiu2, ' ', 6);

            // Order of delegation matters. If clsCompaniaTraduc recognises a name, it fills the
            // variable and nothing below runs. The accountant, activo fijo, otros activos y
            // pasivos, accionista and firma translators are then tried in that order, and the
            // scalar chain here runs only when all six return false. Adding a name here that an
            // earlier translator already handles has no effect.
            if (!clsCompaniaTraduc.TraduceVarEspecial(ref refVarEspecial))
            {
                // The accountant translator receives the field name of NombreContador and the
                // current NombreContador value from the record, so it can answer with this
                // record's accountant data rather than data it looks up itself.
                if (!clsContadorTraduc.TraduceVarEspecial(ref refVarEspecial, valInsRar23.GetFN_NombreContador(), valInsRar23.NombreContador))
                {
                    // Each array translator returns true as soon as RecordName matches its record,
                    // even when the field name is not one it knows. A record-scoped variable with
                    // an unknown field therefore never falls through to the scalar names below. It
                    // ends with success and no content set.
                    if (!TraduceVarEspecialRarActivoFijoDepreciable(ref refVarEspecial, valInsRar23))
                    {
                        // Reached only when RecordName is not "ActivoFijo". Variables for the
                        // "OtrosActPas" record are resolved here from
                        // ArrayRarOtrosActivosYPasivos.
                        if (!TraduceVarEspecialRarOtrosActivosYPasivos(ref refVarEspecial, valInsRar23))
                        {
                            // Reached only when RecordName matched neither of the two asset
                            // records. Variables for the "AccionistaPrin" record come from
                            // ArrayRarAccionistaPrincipal.
                            if (!TraduceVarEspecialRarAccionistaPrincipal(ref refVarEspecial, valInsRar23))
                            {
                                // Last array translator, for the "FirmaAutorizada" record. When
                                // this also returns false, the variable is treated as a plain
                                // field of the record and matched against the chain below.
                                if (!TraduceVarEspecialRarFirmaAutorizada(ref refVarEspecial, valInsRar23))
                                {
                                    // FieldName is compared with == against the upper-cased GetFN
                                    // name. String == is ordinal and case-sensitive, so a template
                                    // must spell these names in upper case. This first branch also
                                    // accepts the name "Rif" through S1IsEqualToS2. It hands
                                    // NoRif1 to SetContentArray with a length of 10 rather than as
                                    // one string.
                                    if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoRif1()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "Rif"))
                                    {
                                        // NoRif1 is set with a length of 10 through
                                        // SetContentArray. The later NoRif1 branch further down,
                                        // which uses SetContentString, is never the one reached
                                        // for this name, because this test comes first.
                                        refVarEspecial.SetContentArray(valInsRar23.NoRif1, 10);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoRif2()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "Rif"))
                                    {
                                        // Same array form as NoRif1, with a length of 10, for the
                                        // second RIF field of the record.
                                        refVarEspecial.SetContentArray(valInsRar23.NoRif2, 10);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoRif3()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "Rif"))
                                    {
                                        // Third RIF field, also set as an array of length 10 so
                                        // all three RIF numbers share one layout on the form.
                                        refVarEspecial.SetContentArray(valInsRar23.NoRif3, 10);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CodigoCiiu1()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "CodigoCiiu1"))
                                    {
                                        // CodigoCiiu1 is set as an array of length 6, not 10. Its
                                        // length differs from the RIF fields, so the value passed
                                        // must be sized for that shorter layout.
                                        refVarEspecial.SetContentArray(valInsRar23.CodigoCiiu1, 6);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CodigoCiiu2()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "CodigoCiiu2"))
                                    {
                                        // Second activity code, same length of 6 as CodigoCiiu1.
                                        // The later SetContentString branch for this name is not
                                        // reached, because this branch matches first.
                                        refVarEspecial.SetContentArray(valInsRar23.CodigoCiiu2, 6);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_ConsecutivoCompania()))
                                    {
                                        // The consecutive numbers are integers in the record and
                                        // are cast to Decimal because SetContentNumeric is called
                                        // here with a Decimal. No parentheses flag is passed, so
                                        // the global negative-number setting is not applied to
                                        // them.
                                        refVarEspecial.SetContentNumeric((Decimal)valInsRar23.ConsecutivoCompania);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_ConsecutivoPlanilla()))
                                    {
                                        refVarEspecial.SetContentNumeric((Decimal)valInsRar23.ConsecutivoPlanilla);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_FechaHasta()))
                                    {
                                        // FechaHasta is written with SetContentDate even when it
                                        // holds the empty date. Dates passed through
                                        // HasElSetContentDeFechaODeBlancos are handled
                                        // differently: they print blanks in that case.
                                        refVarEspecial.SetContentDate(valInsRar23.FechaHasta);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TipoDeclaracion()))
                                    {
                                        // Enumerated record fields are written through their
                                        // AsString properties. The text on the form therefore
                                        // depends on how clsRar23Nav renders the enum, not on its
                                        // numeric value.
                                        refVarEspecial.SetContentString(valInsRar23.TipoDeclaracionAsString);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoDeclModificada()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.NoDeclModificada);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_FechaDeclModificada()))
                                    {
                                        // The date of the modified return is optional. When it is
                                        // not later than the empty date, the helper writes 8
                                        // spaces instead, so the form shows a blank where the date
                                        // would be.
                                        HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsRar23.FechaDeclModificada, 8);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TotalValorIncremSujetoADeprec()))
                                    {
                                        // Monetary totals pass
                                        // clsParametrosGeneralesActual.MostrarNegativoEntreParentesis.
                                        // The global setting read at call time therefore decides
                                        // how a negative amount is formatted. Changing that
                                        // setting affects every branch that passes it.
                                        refVarEspecial.SetContentNumeric(valInsRar23.TotalValorIncremSujetoADeprec, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TotalActivosNoMonetAjustados()))
                                    {
                                        // The non-monetary asset and liability totals are set
                                        // without the parentheses flag. Their negative values are
                                        // formatted by SetContentNumeric's own default, not by the
                                        // global setting used for the neighbouring totals.
                                        refVarEspecial.SetContentNumeric(valInsRar23.TotalActivosNoMonetAjustados);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TotalPasivosNoMonetAjustados()))
                                    {
                                        refVarEspecial.SetContentNumeric(valInsRar23.TotalPasivosNoMonetAjustados);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TotalIncrementoPatrimonioNeto()))
                                    {
                                        // Increment of net equity, formatted with the global
                                        // negative setting. The template name
                                        // "INCREMENTOPATRIMONIO" further down prints the same
                                        // value but blanks it when zero.
                                        refVarEspecial.SetContentNumeric(valInsRar23.TotalIncrementoPatrimonioNeto, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TotalDisminucionPatrimonioNeto()))
                                    {
                                        refVarEspecial.SetContentNumeric(valInsRar23.TotalDisminucionPatrimonioNeto, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TotalAjusteXInflacionPorPorc()))
                                    {
                                        refVarEspecial.SetContentNumeric(valInsRar23.TotalAjusteXInflacionPorPorc, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_MontoPagadoDeclSustituida()))
                                    {
                                        // Amount paid on a replaced return, printed as-is even
                                        // when zero. Only the four helper-based names near the end
                                        // of the chain turn zero into spaces.
                                        refVarEspecial.SetContentNumeric(valInsRar23.MontoPagadoDeclSustituida, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TotalCantidadAPagar()))
                                    {
                                        // Total to pay as a plain numeric field. The "TOTALAPAGAR"
                                        // name below prints the same value as 18 spaces when it is
                                        // zero.
                                        refVarEspecial.SetContentNumeric(valInsRar23.TotalCantidadAPagar, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TotalCantidadPorCompensar()))
                                    {
                                        refVarEspecial.SetContentNumeric(valInsRar23.TotalCantidadPorCompensar, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoRif1()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.NoRif1);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoRif2()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.NoRif2);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoRif3()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.NoRif3);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PNVenezolano()))
                                    {
                                        // Boolean record fields are handed to SetContentBoolean.
                                        // How true and false are rendered on the form is decided
                                        // by LibObSpecialVar, not here.
                                        refVarEspecial.SetContentBoolean(valInsRar23.PNVenezolano);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PNCedulaDeIdentidad()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.PNCedulaDeIdentidad);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PNResidente()))
                                    {
                                        refVarEspecial.SetContentBoolean(valInsRar23.PNResidente);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PNNumeroDePasaporte()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.PNNumeroDePasaporte);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PNFechaDeNacimiento()))
                                    {
                                        // Birth date is written unconditionally here. The
                                        // "FECHADENACIMIENTOPERSONANATURAL" name below writes the
                                        // same date only when the company is a natural person.
                                        refVarEspecial.SetContentDate(valInsRar23.PNFechaDeNacimiento);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PNCasadoSN()))
                                    {
                                        refVarEspecial.SetContentBoolean(valInsRar23.PNCasadoSN);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PJTipoDeSociedad()))
                                    {
                                        // The company type is written as text here. The three
                                        // "TIPOSOCIEDADFILA" names below turn the same enum into a
                                        // positioned X instead.
                                        refVarEspecial.SetContentString(valInsRar23.PJTipoDeSociedadAsString);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PJFechaInicActividad()))
                                    {
                                        // The three company dates use a blank width of 10.
                                        // Example: a company with no constitution date gets "
                                        // " (ten spaces) in place of the date.
                                        HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsRar23.PJFechaInicActividad, 10);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PJFechaConstitucion()))
                                    {
                                        HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsRar23.PJFechaConstitucion, 10);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PJFechaDeRegistro()))
                                    {
                                        HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsRar23.PJFechaDeRegistro, 10);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PJNoRegistro()))
                                    {
                                        // Registry number, office and city are free text copied
                                        // straight from the record, with no padding or trimming
                                        // here.
                                        refVarEspecial.SetContentString(valInsRar23.PJNoRegistro);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PJOficinaDeRegistro()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.PJOficinaDeRegistro);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PJCiudadRegistro()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.PJCiudadRegistro);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PJNacVenezolanaSN()))
                                    {
                                        // Nationality of the legal person as a boolean. The
                                        // "NACIONALIDADPJ" name below renders the same flag as one
                                        // of two words instead.
                                        refVarEspecial.SetContentBoolean(valInsRar23.PJNacVenezolanaSN);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_PJDomiciliadaEnElPaisSN()))
                                    {
                                        refVarEspecial.SetContentBoolean(valInsRar23.PJDomiciliadaEnElPaisSN);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TipoDeActividad()))
                                    {
                                        // Activity type as text. The "TIPODEACTIVIDADFILA1" and
                                        // "TIPODEACTIVIDADFILA2" names below render the same enum
                                        // as an X placed on one of two rows.
                                        refVarEspecial.SetContentString(valInsRar23.TipoDeActividadAsString);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_RealizaActComercialComo()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.RealizaActComercialComoAsString);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_EfectuaOperacionesComo()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.EfectuaOperacionesComoAsString);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_TANacionalidad()))
                                    {
                                        // Nationality flag for the TA fields. It is also read by
                                        // "NACIONALIDADTA" and "TA_NACIONALIDAD_E" below, which
                                        // render it as text and as a mark.
                                        refVarEspecial.SetContentBoolean(valInsRar23.TANacionalidad);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_AgenteDeRetencionSN()))
                                    {
                                        refVarEspecial.SetContentBoolean(valInsRar23.AgenteDeRetencionSN);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_AgentePerceptorSN()))
                                    {
                                        refVarEspecial.SetContentBoolean(valInsRar23.AgentePerceptorSN);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CodigoCiiu1()))
                                    {
                                        // This branch sets CodigoCiiu1 as a plain string but is
                                        // not reached, because the array-form branch for the same
                                        // name is earlier in the chain.
                                        refVarEspecial.SetContentString(valInsRar23.CodigoCiiu1);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_ActividadPrincipal()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.ActividadPrincipal);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CodigoCiiu2()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.CodigoCiiu2);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_ActividadSecundaria()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.ActividadSecundaria);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CapitalSuscrito()))
                                    {
                                        // Subscribed and paid capital are money and use the global
                                        // negative setting. The share counts between them are cast
                                        // to Decimal and set without it.
                                        refVarEspecial.SetContentNumeric(valInsRar23.CapitalSuscrito, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoAccionesPreferente()))
                                    {
                                        refVarEspecial.SetContentNumeric((Decimal)valInsRar23.NoAccionesPreferente);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CapitalPagado()))
                                    {
                                        refVarEspecial.SetContentNumeric(valInsRar23.CapitalPagado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoAccionesComunes()))
                                    {
                                        refVarEspecial.SetContentNumeric((Decimal)valInsRar23.NoAccionesComunes);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CantidadAccionistas()))
                                    {
                                        // Number of shareholders is a count, cast to Decimal with
                                        // no parentheses flag.
                                        refVarEspecial.SetContentNumeric((Decimal)valInsRar23.CantidadAccionistas);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CapitalAntesDelAjuste()))
                                    {
                                        refVarEspecial.SetContentNumeric(valInsRar23.CapitalAntesDelAjuste, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CapitalDespuesDelAjuste()))
                                    {
                                        refVarEspecial.SetContentNumeric(valInsRar23.CapitalDespuesDelAjuste, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_ODenominacion1()))
                                    {
                                        // Two blocks of office data (denominación, dirección,
                                        // código postal, teléfono), numbered 1 and 2, each copied
                                        // as plain strings.
                                        refVarEspecial.SetContentString(valInsRar23.ODenominacion1);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_ODireccion1()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.ODireccion1);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_OCodigoPostal1()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.OCodigoPostal1);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_OTelefono1()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.OTelefono1);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_ODenominacion2()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.ODenominacion2);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_ODireccion2()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.ODireccion2);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_OCodigoPostal2()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.OCodigoPostal2);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_OTelefono2()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.OTelefono2);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NombreContador()))
                                    {
                                        // Only reached when clsContadorTraduc, tried first, did
                                        // not already claim this name.
                                        refVarEspecial.SetContentString(valInsRar23.NombreContador);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_ImpEnPlanilla()))
                                    {
                                        // Tax amount shown on the form, set as a plain numeric
                                        // without the parentheses flag.
                                        refVarEspecial.SetContentNumeric(valInsRar23.ImpEnPlanilla);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_Porciones()))
                                    {
                                        refVarEspecial.SetContentNumeric((Decimal)valInsRar23.Porciones);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_FechaDePago()))
                                    {
                                        // Payment date uses a blank width of 1, so an unset date
                                        // prints as a single space rather than a full-width blank.
                                        HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsRar23.FechaDePago, 1);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NoLiquidacion()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.NoLiquidacion);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_MontoEnEfectivo()))
                                    {
                                        // Amounts paid in cash, bonds and certificates are plain
                                        // numerics. A zero prints as a number, not as blanks.
                                        refVarEspecial.SetContentNumeric(valInsRar23.MontoEnEfectivo);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_MontoEnBonos()))
                                    {
                                        refVarEspecial.SetContentNumeric(valInsRar23.MontoEnBonos);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_MontoCertificados()))
                                    {
                                        refVarEspecial.SetContentNumeric(valInsRar23.MontoCertificados);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_CiudadDePago()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.CiudadDePago);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_NombreOperador()))
                                    {
                                        refVarEspecial.SetContentString(valInsRar23.NombreOperador);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase(valInsRar23.GetFN_FechaUltimaModificacion()))
                                    {
                                        // Last-modified date is set directly with no empty-date
                                        // check.
                                        refVarEspecial.SetContentDate(valInsRar23.FechaUltimaModificacion);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase("TIPOSOCIEDADFILA1"))
                                    {
                                        refVarEspecial.SetContentString(PJTipoDeSociedadFila1(valInsRar23));
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase("TIPOSOCIEDADFILA2"))
                                    {
                                        refVarEspecial.SetContentString(PJTipoDeSociedadFila2(valInsRar23));
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase("TIPOSOCIEDADFILA3"))
                                    {
                                        refVarEspecial.SetContentString(PJTipoDeSociedadFila3(valInsRar23));
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase("TIPODEACTIVIDADFILA1"))
                                    {
                                        // Activity type is split over two printed rows. A type
                                        // that belongs to neither row makes both helpers return an
                                        // empty string.
                                        refVarEspecial.SetContentString(ValidaPJTipoDeActividadFila1(valInsRar23));
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase("TIPODEACTIVIDADFILA2"))
                                    {
                                        refVarEspecial.SetContentString(ValidaPJTipoDeActividadFila2(valInsRar23));
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase("ACTIVIDADECONOMICA"))
                                    {
                                        // Commercial activity and operation type each produce a
                                        // fixed-width mark string (21 and 26 characters) from the
                                        // helpers below.
                                        refVarEspecial.SetContentString(ValidaActividadComercial(valInsRar23));
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase("REALIZAOPERACION"))
                                    {
                                        refVarEspecial.SetContentString(ValidaOperacion(valInsRar23));
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase("LUGARREPL"))
                                    {
                                        // Place and date for the legal representative come from
                                        // the caller's arguments, not from the record. The record
                                        // has no say over these two fields.
                                        refVarEspecial.SetContentString(valCiudadRL);
                                    }
                                    else if (refVarEspecial.FieldName == LibString.UCase("FECHAREPRL"))
                                    {
                                        // An unset representative date becomes 8 spaces, the same
                                        // width used for the modified-return date.
                                        HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valFechaRL, 8);
                                    }
                                    else if (refVarEspecial.FieldName == "NACIONALIDAD")
                                    {
                                        if (valInsRar23.PNVenezolano)
                                            refVarEspecial.SetContentString("VENEZOLANA");
                                        else
                                            refVarEspecial.SetContentString("EXTRANJERA");
                                    }
                                    else if (refVarEspecial.FieldName == "NACIONALIDADPJ")
                                    {
                                        // Same two-word rendering as "NACIONALIDAD", driven by the
                                        // legal-person flag PJNacVenezolanaSN.
                                        if (valInsRar23.PJNacVenezolanaSN)
                                            refVarEspecial.SetContentString("VENEZOLANA");
                                        else
                                            refVarEspecial.SetContentString("EXTRANJERA");
                                    }
                                    else if (refVarEspecial.FieldName == "NACIONALIDADTA")
                                    {
                                        // Same two-word rendering, driven by TANacionalidad.
                                        if (valInsRar23.TANacionalidad)
                                            refVarEspecial.SetContentString("VENEZOLANA");
                                        else
                                            refVarEspecial.SetContentString("EXTRANJERA");
                                    }
                                    else if (refVarEspecial.FieldName == "NACIONALIDAD_V")
                                    {
                                        // These two read the legal representative's nationality
                                        // from clsCompaniaActual, not from the record. Each
                                        // returns a one-character mark, so a template places them
                                        // in adjacent boxes.
                                        refVarEspecial.SetContentString(ValidaNacinalidad_V());
                                    }
                                    else if (refVarEspecial.FieldName == "NACIONALIDAD_E")
                                    {
                                        refVarEspecial.SetContentString(ValidaNacinalidad_E());
                                    }
                                    else if (refVarEspecial.FieldName == "FECHADEPAGO_SOMBREADA")
                                    {
                                        // The shaded-field setting decides whether the payment
                                        // date is printed. When it is off, a 10-space string keeps
                                        // the field's width on the form.
                                        if (clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas)
                                            refVarEspecial.SetContentDate(valInsRar23.FechaDePago);
                                        else
                                            refVarEspecial.SetContentString("          ");
                                    }
                                    else if (refVarEspecial.FieldName == "FECHAHASTA_SOMBREADA")
                                    {
                                        // Same shading rule for the closing date: the date when
                                        // the setting is on, 10 spaces when it is off.
                                        if (clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas)
                                            refVarEspecial.SetContentDate(valInsRar23.FechaHasta);
                                        else
                                            refVarEspecial.SetContentString("          ");
                                    }
                                    else if (refVarEspecial.FieldName == "TA_NACIONALIDAD_E")
                                    {
                                        // Both outcomes are 7 characters wide. Example: with
                                        // TANacionalidad false the result is "x" followed by 6
                                        // spaces; with it true, 7 spaces. The box stays blank or
                                        // marked without shifting later text.
                                        if (valInsRar23.TANacionalidad)
                                            refVarEspecial.SetContentString(LibText.NSpaces(7));
                                        else
                                            refVarEspecial.SetContentString("x" + LibText.NSpaces(6));
                                    }
                                    else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "MONTOCUOTA"))
                                    {
                                        refVarEspecial.SetContentNumeric(valMontoCuota);
                                    }
                                    else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "FECHADESDE_SOMBREADA"))
                                    {
                                        // Same shading rule as the other _SOMBREADA names, but the
                                        // date comes from the caller's valFechaDesde instead of
                                        // the record.
                                        if (clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas)
                                            refVarEspecial.SetContentDate(valFechaDesde);
                                        else
                                            refVarEspecial.SetContentString("          ");
                                    }
                                    else if (refVarEspecial.FieldName == "CODIGODELIMPUESTO")
                                    {
                                        // The printed code and description depend only on whether
                                        // the current company is a legal person. Natural persons
                                        // and any other company kind get the second value.
                                        if (clsCompaniaActual.EsUnaPersonaJuridica())
                                            refVarEspecial.SetContentString(" 301030107");
                                        else
                                            refVarEspecial.SetContentString(" 301030108");
                                    }
                                    else if (refVarEspecial.FieldName == "DESCRIPCIONDELIMPUESTO")
                                    {
                                        // Text printed with three leading spaces, matching the
                                        // leading space in the codes above so both fields start at
                                        // the same offset.
                                        if (clsCompaniaActual.EsUnaPersonaJuridica())
                                            refVarEspecial.SetContentString("   Impuesto Sobre la Renta Personas Jurídicas");
                                        else
                                            refVarEspecial.SetContentString("   Impuesto Sobre la Renta Personas Naturales");
                                    }
                                    else if (refVarEspecial.FieldName == "IMPRIMELAX")
                                    {
                                        // The X position depends on the form model name and the
                                        // company kind. Example: a legal person on
                                        // "Rar23_F05_Moore" gets 37 spaces then X, 38 characters.
                                        // On any other model it gets 33 spaces then X. A natural
                                        // person gets 19 spaces then X on both.
                                        if (valModeloPlanilla == "Rar23_F05_Moore")
                                        {
                                            if (clsCompaniaActual.EsUnaPersonaJuridica())
                                                refVarEspecial.SetContentString(LibText.NSpaces(37) + "X");
                                            else
                                                refVarEspecial.SetContentString(LibText.NSpaces(19) + "X");
                                        }
                                        else
                                        {
                                            if (clsCompaniaActual.EsUnaPersonaJuridica())
                                                refVarEspecial.SetContentString(LibText.NSpaces(33) + "X");
                                            else
                                                refVarEspecial.SetContentString(LibText.NSpaces(19) + "X");
                                        }
                                    }
                                    else if (refVarEspecial.FieldName == "NACIONALIDAD_V_PN")
                                    {
                                        // These two combine the company's own nationality with its
                                        // being a natural person. A legal person leaves both boxes
                                        // blank.
                                        refVarEspecial.SetContentString(ValidaNacinalidadVPersonaN());
                                    }
                                    else if (refVarEspecial.FieldName == "NACIONALIDAD_E_PN")
                                    {
                                        refVarEspecial.SetContentString(ValidaNacinalidadEPersonaN());
                                    }
                                    else if (refVarEspecial.FieldName == "RESIDENTENATURAL")
                                    {
                                        // The resident and married pairs each return "x", " " or
                                        // "" depending on the company flags. For a natural person
                                        // exactly one name of each pair is marked.
                                        refVarEspecial.SetContentString(HasSetContentSiEsResidenteYEsPersonaNatural());
                                    }
                                    else if (refVarEspecial.FieldName == "NRESIDENTENATURAL")
                                    {
                                        refVarEspecial.SetContentString(HasSetContentSiNoResidenteYEsPersonaNatural());
                                    }
                                    else if (refVarEspecial.FieldName == "CASADONATURAL")
                                    {
                                        refVarEspecial.SetContentString(HasSetContentSiEsCasadoYEsPersonaNatural());
                                    }
                                    else if (refVarEspecial.FieldName == "NOCASADONATURAL")
                                    {
                                        refVarEspecial.SetContentString(HasSetContentSiNoCasadoYEsPersonaNatural());
                                    }
                                    else if (refVarEspecial.FieldName == "CEDULASECCIONB")
                                    {
                                        // Identity number and passport are taken from
                                        // clsCompaniaActual, not from the record's PN fields. For
                                        // a company that is not a natural person, 10 spaces are
                                        // written in their place.
                                        if (clsCompaniaActual.EsUnaPersonaNatural())
                                            refVarEspecial.SetContentString(clsCompaniaActual.CedulaDeIdentidad);
                                        else
                                            refVarEspecial.SetContentString(LibText.NSpaces(10));
                                    }
                                    else if (refVarEspecial.FieldName == "NUMEROPASAPORTESECCIONB")
                                    {
                                        if (clsCompaniaActual.EsUnaPersonaNatural())
                                            refVarEspecial.SetContentString(clsCompaniaActual.NumeroDePasaporte);
                                        else
                                            refVarEspecial.SetContentString(LibText.NSpaces(10));
                                    }
                                    else if (refVarEspecial.FieldName == "FECHADENACIMIENTOPERSONANATURAL")
                                    {
                                        // Non-natural persons get an empty string here rather than
                                        // spaces. Unlike the 10-space branches above, nothing
                                        // holds the field's width.
                                        if (clsCompaniaActual.EsUnaPersonaNatural())
                                            refVarEspecial.SetContentDate(valInsRar23.PNFechaDeNacimiento);
                                        else
                                            refVarEspecial.SetContentString("");
                                    }
                                    else if (refVarEspecial.FieldName == "INCREMENTOPATRIMONIO")
                                    {
                                        // The helper writes the value when it is non-zero, and 18
                                        // spaces when it is exactly zero. A zero increment is left
                                        // blank on the form rather than printed as a number.
                                        HasSetContentNumericODeBlancosParaIncrementoPatrimonio(ref refVarEspecial, valInsRar23.TotalIncrementoPatrimonioNeto, 18);
                                    }
                                    else if (refVarEspecial.FieldName == "DISMINUCIONPATRIMONIO")
                                    {
                                        HasSetContentNumericODeBlancosParaDisminucionPatrimonio(ref refVarEspecial, valInsRar23.TotalDisminucionPatrimonioNeto, 18);
                                    }
                                    else if (refVarEspecial.FieldName == "TOTALAPAGAR")
                                    {
                                        // Same zero-to-18-spaces rule for the total to pay and the
                                        // amount to offset, so a return shows only whichever side
                                        // applies.
                                        HasSetContentNumericODeBlancosParaTotalAPagar(ref refVarEspecial, valInsRar23.TotalCantidadAPagar, 18);
                                    }
                                    else if (refVarEspecial.FieldName == "TOTALCANTIDADPORCOMPENSAR")
                                    {
                                        HasSetContentNumericODeBlancosParaTotalCantidadPorCompensar(ref refVarEspecial, valInsRar23.TotalCantidadPorCompensar, 18);
                                    }
                                    else if (refVarEspecial.FieldName == "FECHACONTADOR")
                                    {
                                        // Accountant date from the caller. When it is not set, a
                                        // single space is written.
                                        HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valFechaContador, 1);
                                    }
                                    else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "FECHADESDE")) 
                                    {
                                        // Start and end dates use a blank width of 11. These names
                                        // are distinct from the _SOMBREADA names above, which
                                        // ignore the empty-date check and follow the shading
                                        // setting instead.
                                        HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valFechaDesde, 11);
                                    }
                                    else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, "FECHAHASTA")) 
                                    {
                                        HasElSetContentDeFechaODeBlancos(ref refVarEspecial, valInsRar23.FechaHasta, 11);
                                    }
                                    else
                                    {
                                        // No translator or branch recognised the name. Returning
                                        // false lets the caller handle or report the variable;
                                        // refVarEspecial is left as it was received.
                                        R = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (R);
        }

        // --------------------------------------------------------------------------------
        static public Boolean TraduceVarEspecialRarActivoFijoDepreciable(ref LibObSpecialVar refVarEspecial, clsRar23Nav valInsRar23)
        {
            // R stays false unless RecordName is "ActivoFijo". Once it matches, R is true for any
            // field name, and only a non-positive ArrayPosition turns it back to false.
            Boolean R = false;
            clsRarActivoFijoDepreciableNav insRarActivoFijoDepreciable = new clsRarActivoFijoDepreciableNav();
            int posicion;
            // RecordName is compared with S1IsEqualToS2, while the field names inside are compared
            // with ==. The field names must therefore match exactly in upper case.
            if (LibString.S1IsEqualToS2(refVarEspecial.RecordName, "ActivoFijo"))
            {
                R = true;
                if (refVarEspecial.FieldName == "CANTIDAD")
                {
                    R = true;
                    // ArrayPosition is 1-based: position 1 reads element 0. Zero or a negative
                    // position sets R to false so the variable is reported as untranslated.
                    // Example: ArrayPosition 3 reads ArrayRarActivoFijoDepreciable[2].
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // Quantity is written without the parentheses flag. The cost and
                        // adjustment amounts in the following branches pass the global negative
                        // setting.
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarActivoFijoDepreciable[posicion].Cantidad);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (refVarEspecial.FieldName == "COSTOHISTORICO")
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // Historical cost for the row, with negatives formatted per
                        // MostrarNegativoEntreParentesis.
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarActivoFijoDepreciable[posicion].CostoHistorico,clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (refVarEspecial.FieldName == "COSTONETO")
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // Net cost. The same field name "COSTONETO" is also used by the
                        // "OtrosActPas" record, and RecordName decides which array is read.
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarActivoFijoDepreciable[posicion].CostoNeto, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (refVarEspecial.FieldName == "VALORAJUSTEPORINFLACION")
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // Inflation adjustment for the row, with the same 1-based position rule as
                        // the other fields.
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarActivoFijoDepreciable[posicion].ValorAjustePorInflacion, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (refVarEspecial.FieldName == "VALORAJUSTADO")
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // Adjusted value. In this record it is the last recognised field, so any
                        // other field name ends with R still true and no content set.
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarActivoFijoDepreciable[posicion].ValorAjustado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    }
                    else
                    {
                        R = false;
                    }
                }

            }
            return (R);
        }

        // --------------------------------------------------------------------------------
        static public Boolean TraduceVarEspecialRarOtrosActivosYPasivos(ref LibObSpecialVar refVarEspecial, clsRar23Nav valInsRar23)
        {
            // Same pattern as the fixed-asset translator but for the "OtrosActPas" record. It
            // knows only three fields and reads ArrayRarOtrosActivosYPasivos.
            Boolean R = false;
            clsRarOtrosActivosYPasivosNav insRarOtrosActivosYPasivos = new clsRarOtrosActivosYPasivosNav();
            int posicion;
            if (LibString.S1IsEqualToS2(refVarEspecial.RecordName, "OtrosActPas"))
            {
                R = true;
                if (refVarEspecial.FieldName == "COSTONETO")
                {
                    R = true;
                    // Position 1 maps to index 0. A non-positive ArrayPosition reports failure
                    // instead of reading the array.
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // All three amounts of this record are money and use the global
                        // negative-number setting.
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarOtrosActivosYPasivos[posicion].CostoNeto, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (refVarEspecial.FieldName == "VALORAJUSTEPORINFLACION")
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarOtrosActivosYPasivos[posicion].ValorAjustePorInflacion, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (refVarEspecial.FieldName == "VALORAJUSTADO")
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarOtrosActivosYPasivos[posicion].ValorAjustado, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
                    }
                    else
                    {
                        R = false;
                    }
                }

            }
            return (R);
        }

        // --------------------------------------------------------------------------------
        static public Boolean TraduceVarEspecialRarAccionistaPrincipal(ref LibObSpecialVar refVarEspecial, clsRar23Nav valInsRar23)
        {
            // For "AccionistaPrin", field names come from a fresh clsRarAccionistaPrincipalNav
            // through its GetFN methods. They are compared with S1IsEqualToS2 rather than ==, so
            // this record does not use the upper-case == test of the scalar chain.
            Boolean R = false;
            clsRarAccionistaPrincipalNav insRarAccionistaPrincipal = new clsRarAccionistaPrincipalNav();
            int posicion;
            if (LibString.S1IsEqualToS2(refVarEspecial.RecordName, "AccionistaPrin"))
            {
                R = true;
                if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insRarAccionistaPrincipal.GetFN_ApellidosYNombre()))
                {
                    R = true;
                    // Same 1-based rule: ArrayPosition 1 is the first shareholder, and 0 or below
                    // returns false.
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        refVarEspecial.SetContentString(valInsRar23.ArrayRarAccionistaPrincipal[posicion].ApellidosYNombre);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insRarAccionistaPrincipal.GetFN_NoRif()))
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // The shareholder RIF is set as an array of length 10 with a third
                        // argument of false. The authorised-signature RIF below omits that
                        // argument.
                        refVarEspecial.SetContentArray(valInsRar23.ArrayRarAccionistaPrincipal[posicion].NoRif, 10, false);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insRarAccionistaPrincipal.GetFN_TotalDeAcciones()))
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // Share totals, percentage and preferred share count are set as plain
                        // numerics, without the global parentheses setting.
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarAccionistaPrincipal[posicion].TotalDeAcciones);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insRarAccionistaPrincipal.GetFN_Porcentaje()))
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarAccionistaPrincipal[posicion].Porcentaje);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insRarAccionistaPrincipal.GetFN_CantidadDeAccionesPreferenciales()))
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        refVarEspecial.SetContentNumeric(valInsRar23.ArrayRarAccionistaPrincipal[posicion].CantidadDeAccionesPreferenciales);
                    }
                    else
                    {
                        R = false;
                    }
                }

            }
            return (R);
        }

        // --------------------------------------------------------------------------------
        static public Boolean TraduceVarEspecialRarFirmaAutorizada(ref LibObSpecialVar refVarEspecial, clsRar23Nav valInsRar23)
        {
            // Same record-scoped pattern for "FirmaAutorizada". Its names are taken from
            // clsRarFirmaAutorizadaNav and it reads ArrayRarFirmaAutorizada.
            Boolean R = false;
            clsRarFirmaAutorizadaNav insRarFirmaAutorizada = new clsRarFirmaAutorizadaNav();
            int posicion;
            if (LibString.S1IsEqualToS2(refVarEspecial.RecordName, "FirmaAutorizada"))
            {
                R = true;
                if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insRarFirmaAutorizada.GetFN_ApellidosYNombres()))
                {
                    R = true;
                    // ArrayPosition is 1-based here too, so signature 1 is element 0. A
                    // non-positive position returns false.
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        refVarEspecial.SetContentString(valInsRar23.ArrayRarFirmaAutorizada[posicion].ApellidosYNombres);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insRarFirmaAutorizada.GetFN_NoRif()))
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // RIF of the signer, set as an array of length 10 like the company RIF
                        // fields.
                        refVarEspecial.SetContentArray(valInsRar23.ArrayRarFirmaAutorizada[posicion].NoRif, 10);
                    }
                    else
                    {
                        R = false;
                    }
                }
                else if (LibString.S1IsEqualToS2(refVarEspecial.FieldName, insRarFirmaAutorizada.GetFN_Cargo()))
                {
                    R = true;
                    posicion = refVarEspecial.ArrayPosition;
                    if (posicion > 0)
                    {
                        posicion = posicion - 1;
                        // Position or title of the signer, copied as a plain string.
                        refVarEspecial.SetContentString(valInsRar23.ArrayRarFirmaAutorizada[posicion].Cargo);
                    }
                    else
                    {
                        R = false;
                    }
                }

            }
            return (R);
        }

        /// <summary>
        /// Returns a one-character mark: "x" when the representative's nationality is Venezolana,
        /// otherwise a space. Any other enum value leaves both this and the _E mark blank.
        /// </summary>
        static public string ValidaNacinalidad_V() 
        {
            string valor;
            if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Venezolana)
                valor = "x";
            else
                valor = " ";
            return valor;
        }

        // --------------------------------------------------------------------------------
        static public string ValidaNacinalidad_E() 
        {
            // Mirror of ValidaNacinalidad_V for Extranjera. For one company at most one of the two
            // returns "x".
            string valor;
            if (clsCompaniaActual.RLNacionalidad == eTipoDeNacionalidad.Extranjera)
                valor = "x";
            else
                valor = " ";
            return valor;
        }

        // --------------------------------------------------------------------------------
        static public string PJTipoDeSociedadFila1(clsRar23Nav valInsRar23)
        {
            // Company types are laid out as three printed rows, and each Fila method handles five
            // of them. The X is preceded by 0, 21, 34, 87 or 64 spaces. Example: Fundaciones
            // returns 34 spaces then X, so the X is the 35th character. A type belonging to
            // another row returns a single space.
            switch (valInsRar23.PJTipoDeSociedad)
            {
                case eRarTipoDeSociedad.CompaniaAnonima:
                    return "X";
                case eRarTipoDeSociedad.ComanditaSimple:
                    return LibString.NCar(" ", 21) + "X";
                case eRarTipoDeSociedad.Fundaciones:
                    return LibString.NCar(" ", 34) + "X";
                case eRarTipoDeSociedad.SociedadEnNombreColectivo:
                    return LibString.NCar(" ", 87) + "X";
                case eRarTipoDeSociedad.CuentaEnParticipacion:
                    return LibString.NCar(" ", 64) + "X";
                default:
                    return " ";
            }
        }

        // --------------------------------------------------------------------------------
        static public string PJTipoDeSociedadFila2(clsRar23Nav valInsRar23)
        {
            // Second row, using the same five offsets as row 1 in the same case order. Example:
            // Cooperativa gives 34 spaces then X, which lines it up under Fundaciones.
            switch (valInsRar23.PJTipoDeSociedad)
            {
                case eRarTipoDeSociedad.SociedadRespLimitada:
                    return "X";
                case eRarTipoDeSociedad.SociedadCivil:
                    return LibString.NCar(" ", 21) + "X";
                case eRarTipoDeSociedad.Cooperativa:
                    return LibString.NCar(" ", 34) + "X";
                case eRarTipoDeSociedad.Corporacion:
                    return LibString.NCar(" ", 87) + "X";
                case eRarTipoDeSociedad.Comunidad:
                    return LibString.NCar(" ", 64) + "X";
                default:
                    return " ";
            }
        }

        // --------------------------------------------------------------------------------
        static public string PJTipoDeSociedadFila3(clsRar23Nav valInsRar23)
        {
            // Third row, same offsets again. Example: Otras gives 64 spaces then X, the same
            // position as CuentaEnParticipacion and Comunidad in the rows above.
            switch (valInsRar23.PJTipoDeSociedad)
            {
                case eRarTipoDeSociedad.ComanditaPorAcciones:
                    return "X";
                case eRarTipoDeSociedad.Asociacion:
                    return LibString.NCar(" ", 21) + "X";
                case eRarTipoDeSociedad.CajaDeAhorros:
                    return LibString.NCar(" ", 34) + "X";
                case eRarTipoDeSociedad.Consorcio:
                    return LibString.NCar(" ", 87) + "X";
                case eRarTipoDeSociedad.Otras:
                    return LibString.NCar(" ", 64) + "X";
                default:
                    return " ";
            }
        }

        // --------------------------------------------------------------------------------
        static public string ValidaPJTipoDeActividadFila1(clsRar23Nav valInsRar23)
        {
            // First activity row places the X after 5, 18, 30, 41, 53 or 66 spaces, with the
            // counts cast to byte for NCar. Example: Financiera returns 41 spaces then X, 42
            // characters. Types that belong to the second row yield an empty string, not a space.
            switch (valInsRar23.TipoDeActividad)            
            {
                case eTipoDeActividad.Comercial:
                    return LibString.NCar(" ", (byte)5) + "X";
                case eTipoDeActividad.Industrial:
                    return LibString.NCar(" ", (byte)18) + "X";
                case eTipoDeActividad.Bancaria:
                    return LibString.NCar(" ", (byte)30) + "X";
                case eTipoDeActividad.Financiera:
                    return LibString.NCar(" ", (byte)41) + "X";
                case eTipoDeActividad.Reaseguros:
                    return LibString.NCar(" ", (byte)53) + "X";
                case eTipoDeActividad.Seguros:
                    return LibString.NCar(" ", (byte)66) + "X";
                default:
                    return "";
            }
        }

        // --------------------------------------------------------------------------------
        static public string ValidaPJTipoDeActividadFila2(clsRar23Nav valInsRar23)
        {
            // Second activity row uses offsets 30, 62 and 74. Example: Refinacion returns 62
            // spaces then X. Types from row 1 return "".
            switch (valInsRar23.TipoDeActividad)
            {
                case eTipoDeActividad.ExplotacionMinasHidrocarbur:
                    return LibString.NCar(" ", (byte)30) + "X";
                case eTipoDeActividad.Refinacion:
                    return LibString.NCar(" ", (byte)62) + "X";
                case eTipoDeActividad.Transporte:
                    return LibString.NCar(" ", (byte)74) + "X";
                default:
                    return "";
            }
        }

        // --------------------------------------------------------------------------------
        static public string ValidaActividadComercial(clsRar23Nav valInsRar23)
        {
            // Each recognised value returns exactly 21 characters so the field width stays fixed.
            // Example: Mayorista is 5 spaces, X, 15 spaces (5+1+15=21), and Minorista is
            // 17+1+3=21. NingunaDeLasAnteriores gives 21 blanks; any other value gives "".
            switch (valInsRar23.RealizaActComercialComo)
            {
                case eActividadComercial.Mayorista:
                    return LibText.NSpaces(5) + "X" + LibText.NSpaces(15);
                case eActividadComercial.Minorista:
                    return LibText.NSpaces(17) + "X" + LibText.NSpaces(3);
                case eActividadComercial.NingunaDeLasAnteriores:
                    return LibText.NSpaces(21);
                default:
                    return "";
            }
        }

        // --------------------------------------------------------------------------------
        static public string ValidaOperacion(clsRar23Nav valInsRar23)
        {
            // Fixed width of 26. Example: Importador is X plus 25 spaces, and Exportador is 10
            // spaces, X, 15 spaces (10+1+15=26). NingunaDeLasAnteriores is 26 spaces, and an
            // unlisted value returns "".
            switch (valInsRar23.EfectuaOperacionesComo)
            {
                case eTipoDeOperacion.Importador:
                    return "X" + LibText.NSpaces(25);
                case eTipoDeOperacion.Exportador:
                    return LibText.NSpaces(10) + "X" + LibText.NSpaces(15);
                case eTipoDeOperacion.NingunaDeLasAnteriores:
                    return LibText.NSpaces(26);
                default:
                    return "";
            }            
        }        

        // --------------------------------------------------------------------------------
        static private void HasElSetContentDeFechaODeBlancos(ref LibObSpecialVar refVarEspecial, DateTime valFecha, Byte valSpaces)
        {
            // A date counts as set only when it is strictly later than LibDate.EmptyDate(). Any
            // earlier or equal date prints valSpaces blanks. Example: valSpaces 8 writes eight
            // spaces, so the template field keeps its width.
            if (LibDate.F1IsGreaterThanF2(valFecha, LibDate.EmptyDate()))
            {
                refVarEspecial.SetContentDate(valFecha);
            }
            else
            {
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
            }
        }

        // --------------------------------------------------------------------------------
        static public string ValidaNacinalidadVPersonaN() 
        {
            // Marks "x" only when the company's own nationality is Venezolana and it is a natural
            // person. Every other combination returns a single space.
            string valor;
            if (clsCompaniaActual.Nacionalidad == eTipoDeNacionalidad.Venezolana)
            {
                if (clsCompaniaActual.EsUnaPersonaNatural())
                    valor = "x";
                else
                    valor = " ";
            }                
            else
                valor = " ";
            
            return valor;
        }

        // --------------------------------------------------------------------------------
        static public string ValidaNacinalidadEPersonaN() 
        {
            // Mirror of the Venezolana check for Extranjera. For a natural person with one of
            // these two nationalities, exactly one of the pair is "x".
            string valor;
            if (clsCompaniaActual.Nacionalidad == eTipoDeNacionalidad.Extranjera)
            { 
            
                if (clsCompaniaActual.EsUnaPersonaNatural())
                    valor = "x";
                else
                    valor = " ";
            }
                else
                    valor = " ";

            return valor;
        }

        // --------------------------------------------------------------------------------
        static public string HasSetContentSiEsResidenteYEsPersonaNatural()
        {    
            // valor starts as "" and is changed only when ResidenteSN is true. Natural resident
            // gives "x", non-natural resident gives " ", and a non-resident gives "" (an empty
            // string, not a space).
            string valor = "";
            if (clsCompaniaActual.ResidenteSN == true)
            {
                if (clsCompaniaActual.EsUnaPersonaNatural())
                    valor = "x";
                else
                    valor = " ";
            }
            return valor;
        }

        // --------------------------------------------------------------------------------
        static public string HasSetContentSiNoResidenteYEsPersonaNatural()
        {
            // Counterpart for ResidenteSN false. Example: a natural non-resident gets "" from the
            // resident helper and "x" from this one. A non-natural non-resident gets "" there and
            // " " here.
            string valor = "";
            if (clsCompaniaActual.ResidenteSN == false)
            {
                if (clsCompaniaActual.EsUnaPersonaNatural())
                    valor = "x";
                else
                    valor = " ";
            }
            return valor;
        }            

        // --------------------------------------------------------------------------------
        static public string HasSetContentSiEsCasadoYEsPersonaNatural()    
        {    
            // Married flag, with the same three outcomes as the resident helpers: "x" for a
            // married natural person, " " for a married non-natural one, and "" when CasadoSN is
            // false.
            string valor = "";
            if (clsCompaniaActual.CasadoSN == true)
            {
                if (clsCompaniaActual.EsUnaPersonaNatural())
                    valor = "x"; 
                else
                    valor = " ";
            }
            return valor;
        }

        // --------------------------------------------------------------------------------
        static public string HasSetContentSiNoCasadoYEsPersonaNatural()    
        {    
            // Counterpart for CasadoSN false. Together with the helper above, a natural person has
            // exactly one of "CASADONATURAL" and "NOCASADONATURAL" marked.
            string valor = "";
            if (clsCompaniaActual.CasadoSN == false)
            {
                if (clsCompaniaActual.EsUnaPersonaNatural())
                    valor = "x"; 
                else
                    valor = " ";
            }
            return valor;
        }

        // --------------------------------------------------------------------------------
        static public void HasSetContentNumericODeBlancosParaIncrementoPatrimonio(ref LibObSpecialVar refVarEspecial, Decimal valNumeric, Byte valSpaces)
        {
            // Zero is the only value that turns into blanks. Any non-zero amount, including a
            // negative one, is printed with the global parentheses setting. Example: valNumeric 0
            // with valSpaces 18 writes 18 spaces.
            if (valNumeric != 0)
            {
                refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
            }
            else
            {
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
            }
        }

        // --------------------------------------------------------------------------------
        static public void HasSetContentNumericODeBlancosParaDisminucionPatrimonio(ref LibObSpecialVar refVarEspecial, Decimal valNumeric, Byte valSpaces)
        {
            // Same rule as the increment helper: blanks for exactly zero, formatted number for
            // anything else.
            if (valNumeric != 0)
            {
                refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
            }
            else
            {
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
            }
        }

        // --------------------------------------------------------------------------------
        static public void HasSetContentNumericODeBlancosParaTotalAPagar(ref LibObSpecialVar refVarEspecial, Decimal valNumeric, Byte valSpaces)
        {
            // Same zero-to-spaces rule, used for the total to pay so that a return with nothing to
            // pay shows an empty box.
            if (valNumeric != 0)
            {
                refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
            }
            else
            {
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
            }
        }

        // --------------------------------------------------------------------------------
        static public void HasSetContentNumericODeBlancosParaTotalCantidadPorCompensar(ref LibObSpecialVar refVarEspecial, Decimal valNumeric, Byte valSpaces)
        {
            // Same zero-to-spaces rule for the amount to offset. The four helpers differ only in
            // name, so changing the rule in one leaves the others unchanged.
            if (valNumeric != 0)
            {
                refVarEspecial.SetContentNumeric(valNumeric, clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
            }
            else
            {
                refVarEspecial.SetContentString(LibText.NSpaces(valSpaces));
            }
        }

        #endregion

    } // class clsRar23Traduc
} // namespace Der
