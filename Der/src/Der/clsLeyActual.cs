/*
 * Holds the loaded tax laws as a static collection plus a static current position, so every caller
 * shares one selected law. BuscaYAsignaLeyActual picks that position by date, and the static
 * properties read fields of the selected law. Many of them return a neutral default (0, empty,
 * Ordinaria, LimiteEnBs) while no collection is loaded. The BuscaPorcentaje methods pick the
 * tariff-2 or tariff-3 field by the current company's tariff type and turn the stored percentage
 * into a fraction. The DeterminaNivel methods look up the law in force at a date on their own and
 * compute tax from its bracket tables.
 */
using System;
using LibCyretra.Base;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der
{
    public class clsLeyActual
    {
        /// <summary>
        /// Shared by all callers; it stays null until set, which is the case the property getters
        /// test.
        /// </summary>
        private static clsCollLey mLasLeyes = null;
        /// <summary>
        /// Position of the selected law in mLasLeyes. Replacing LasLeyes does not reset it, so
        /// BuscaYAsignaLeyActual should follow any reload.
        /// </summary>
        private static int mCurrentIndex = 0;
        public clsLeyActual()
        {
        }
        /// <summary>
        /// Loading or replacing the laws goes through this setter; the selected position is set
        /// separately by BuscaYAsignaLeyActual.
        /// </summary>
        public static clsCollLey LasLeyes
        {
            get { return clsLeyActual.mLasLeyes; }
            set { clsLeyActual.mLasLeyes = value; }
        }
        private static int CurrentIndex
        {
            get { return clsLeyActual.mCurrentIndex; }
            set { clsLeyActual.mCurrentIndex = value; }
        }
        /// <summary>
        /// The getters from here through Tarifa2 guard against an unloaded collection and return a
        /// default instead; they do not check that CurrentIndex is within range.
        /// </summary>
        public static DateTime FechaDeInicioDeVigencia
        {
            get
            {
                // Only a null collection gets the default; an empty but non-null collection still
                // reaches the indexer.
                if (LasLeyes == null)
                    return LibDate.EmptyDate();
                else
                    return LasLeyes[CurrentIndex].FechaDeInicioDeVigencia;
            }
        }
        public static string NoGaceta
        {
            get
            {
                if (LasLeyes == null)
                    return "";
                else
                    return LasLeyes[CurrentIndex].NoGaceta;
            }
        }
        public static DateTime FechaDeLaGaceta
        {
            get
            {
                if (LasLeyes == null)
                    return LibDate.EmptyDate();
                else
                    return LasLeyes[CurrentIndex].FechaDeLaGaceta;
            }
        }
        public static eTipoDeGaceta TipoDeGaceta
        {
            get
            {
                if (LasLeyes == null)
                    return eTipoDeGaceta.Ordinaria;
                else
                    return LasLeyes[CurrentIndex].TipoDeGaceta;
            }
        }
        public static string TipoDeGacetaAsDB
        {
            get
            {
                if (LasLeyes == null)
                    return "0";
                else
                    return LasLeyes[CurrentIndex].TipoDeGacetaAsDB;
            }
        }
        public static string TipoDeGacetaAsString
        {
            get
            {
                // Falls back to the text of Ordinaria, matching the default of TipoDeGaceta.
                if (LasLeyes == null)
                    return clsETipoDeGaceta.ToString(eTipoDeGaceta.Ordinaria);
                else
                    return LasLeyes[CurrentIndex].TipoDeGacetaAsString;
            }
        }
        public static string Comentarios
        {
            get
            {
                if (LasLeyes == null)
                    return "";
                else
                    return LasLeyes[CurrentIndex].Comentarios;
            }
        }
        public static decimal T2PorcRentaGravableEstimada
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T2PorcRentaGravableEstimada;
            }
        }
        public static decimal T3PorcRentaGravableEstimada
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T3PorcRentaGravableEstimada;
            }
        }
        public static decimal T2PorcImpuestoLiquidableEst
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T2PorcImpuestoLiquidableEst;
            }
        }
        public static decimal T3PorcImpuestoLiquidableEst
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T3PorcImpuestoLiquidableEst;
            }
        }
        public static decimal T2RebajaInversionEstArt56
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T2RebajaInversionEstArt56;
            }
        }
        public static decimal T3RebajaInversionEstArt56
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T3RebajaInversionEstArt56;
            }
        }
        public static decimal T2RebajaAdicionalEstArt56
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T2RebajaAdicionalEstArt56;
            }
        }
        public static decimal T3RebajaAdicionalEstArt56
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T3RebajaAdicionalEstArt56;
            }
        }
        public static decimal T2RebajaServiciosEstArt57
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T2RebajaServiciosEstArt57;
            }
        }
        public static decimal T3RebajaServiciosEstArt57
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T3RebajaServiciosEstArt57;
            }
        }
        public static decimal T2RebajaAgricolasEstArt57
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T2RebajaAgricolasEstArt57;
            }
        }
        public static decimal T3RebajaAgricolasEstArt57
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T3RebajaAgricolasEstArt57;
            }
        }
        public static decimal T2RebajaMAmbienteEstArt57
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T2RebajaMAmbienteEstArt57;
            }
        }
        public static decimal T3RebajaMAmbienteEstArt57
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T3RebajaMAmbienteEstArt57;
            }
        }
        public static decimal T2RebajaInversionEstArt57
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T2RebajaInversionEstArt57;
            }
        }
        public static decimal T3RebajaInversionEstArt57
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T3RebajaInversionEstArt57;
            }
        }
        public static decimal T2RebajaInversionEstArt58
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T2RebajaInversionEstArt58;
            }
        }
        public static decimal T3RebajaInversionEstArt58
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].T3RebajaInversionEstArt58;
            }
        }
        public static eTipoDeLimiteEstimada TipoDeLimiteEstimada
        {
            get
            {
                if (LasLeyes == null)
                    return eTipoDeLimiteEstimada.LimiteEnBs;
                else
                    return LasLeyes[CurrentIndex].TipoDeLimiteEstimada;
            }
        }
        public static string TipoDeLimiteEstimadaAsDB
        {
            get
            {
                // Same default as TipoDeLimiteEstimada, converted to its database form.
                if (LasLeyes == null)
                    return new clsETipoDeLimiteEstimada().ToDBValue((int)eTipoDeLimiteEstimada.LimiteEnBs);
                else
                    return LasLeyes[CurrentIndex].TipoDeLimiteEstimadaAsDB;
            }
        }
        public static string TipoDeLimiteEstimadaAsString
        {
            get
            {
                if (LasLeyes == null)
                    return clsETipoDeLimiteEstimada.ToString(eTipoDeLimiteEstimada.LimiteEnBs);
                else
                    return LasLeyes[CurrentIndex].TipoDeLimiteEstimadaAsString;
            }
        }
        public static decimal LimiteEnUt
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].LimiteEnUt;
            }
        }
        public static decimal LimiteEnBs
        {
            get
            {
                if (LasLeyes == null)
                    return 0;
                else
                    return LasLeyes[CurrentIndex].LimiteEnBs;
            }
        }
        /// <summary>
        /// Returns null rather than an empty table when nothing is loaded, so callers that iterate
        /// it must check first.
        /// </summary>
        public static clsCollTarifa2 Tarifa2
        {
            get
            {
                if (LasLeyes == null)
                    return null;
                else
                    return LasLeyes[CurrentIndex].Tarifa2;
            }
        }
        /// <summary>
        /// From here through PorcentajeNoResidente there is no null check: LasLeyes must be loaded
        /// (see HayItemsEnMemoria) before these are read.
        /// </summary>
        public static clsCollTarifa1 Tarifa1
        {
            get
            {
                return LasLeyes[CurrentIndex].Tarifa1;
            }
        }
        public static decimal NoUTporSerPersonaNatural
        {
            get
            {
                return LasLeyes[CurrentIndex].NoUTporSerPersonaNatural;
            }
        }
        public static decimal NoUTporConyuge
        {
            get
            {
                return LasLeyes[CurrentIndex].NoUTporConyuge;
            }
        }
        public static decimal NoUTporCadenaDescendiente
        {
            get
            {
                return LasLeyes[CurrentIndex].NoUTporCadenaDescendiente;
            }
        }
        public static decimal NoUTDesgravamenUnico
        {
            get
            {
                return LasLeyes[CurrentIndex].NoUTDesgravamenUnico;
            }
        }
        public static decimal NoUTRebajaActAgricola
        {
            get
            {
                return LasLeyes[CurrentIndex].NoUTRebajaActAgricola;
            }
        }
        public static decimal PorcentajeNoResidente
        {
            get
            {
                return LasLeyes[CurrentIndex].PorcentajeNoResidente;
            }
        }
        /// <summary>
        /// Scans the collection in its stored order and returns the first law whose start date is
        /// on or before valFecha, so when several qualify, that order decides which one wins. When
        /// the collection is null, empty or has no such law, outIndiceEnColeccion is -1 and a
        /// warning is shown.
        /// </summary>
        public static bool BuscaIndiceLeyVigenteALaFecha(DateTime valFecha, out int outIndiceEnColeccion)
        {
            int I;
            bool retorno = false;

            outIndiceEnColeccion = -1;
            if (mLasLeyes != null)
            {
                // The comparison is inclusive, so a law that starts on valFecha itself is in force
                // on that day.
                for (I = 0; I < mLasLeyes.Count; I++)
                {
                    if (LibDate.F1IsLessOrEqualThanF2(mLasLeyes[I].FechaDeInicioDeVigencia, valFecha))
                    {
                        outIndiceEnColeccion = I;
                        retorno = true;
                        break;
                    }
                }
            }
            // The warning also runs for a null collection, since retorno stays false in that case
            // too.
            if (!retorno)
                LibMsg.Warning("No se encontró ninguna ley registrada en el sistema vigente a la fecha: " + LibConvert.ToStr(valFecha, "dd/MM/yyyy"));
            return retorno;
        }
        /// <summary>
        /// Sets the shared position used by every property. When no law applies, the position falls
        /// back to 0, after the search has already shown its warning.
        /// </summary>
        public static void BuscaYAsignaLeyActual(DateTime valFecha)
        {
            int indice;
            if (BuscaIndiceLeyVigenteALaFecha(valFecha, out indice))
                clsLeyActual.mCurrentIndex = indice;
            else
                clsLeyActual.mCurrentIndex = 0;
        }

        /// <summary>
        /// True for any date on or after the fixed cutoff built below and false for earlier dates;
        /// it does not consult the loaded laws.
        /// </summary>
        public static bool EsLaLeyDelAno99(DateTime valFecha)
        {
            bool mLeyActual99 = false;
            DateTime mFechaLey99 = new DateTime(1999, 10, 5);
            if (LibDate.F1IsGreaterOrEqualThanF2(valFecha, mFechaLey99))
                mLeyActual99 = true;
            return mLeyActual99;
        }

        /// <summary>
        /// Companies on tariff 2, or with no tariff defined, read the tariff-2 value; all others
        /// read tariff 3. Example: a stored 50.0000 becomes 0.50, and 12.3456 becomes 0.123456,
        /// truncated to 0.12.
        /// </summary>
        public static decimal BuscaPorcentajeInversionDeclaracionEstimada()
        {
            decimal percInversion;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2 || clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.NoDefinido)
                percInversion = T2PorcImpuestoLiquidableEst;
            else
                percInversion = T3PorcImpuestoLiquidableEst;
            percInversion = LibMath.TruncToNDecimals(percInversion / 100, 2); // Porque en la ley está guardado como 50.0000
            return percInversion;
        }
        /// <summary>
        /// Same tariff choice as BuscaPorcentajeInversionDeclaracionEstimada, applied to the
        /// article 58 investment rebate.
        /// </summary>
        public static decimal BuscaPorcentajeArt58Ley()
        {
            decimal percInversion;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2 || clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.NoDefinido)
                percInversion = T2RebajaInversionEstArt58;
            else
                percInversion = T3RebajaInversionEstArt58;
            percInversion = LibMath.TruncToNDecimals(percInversion / 100, 2); // Porque en la ley está guardado como 50.0000
            return percInversion;
        }
        /// <summary>
        /// Article 57 industrial investment rebate, with tariff 2 also covering NoDefinido.
        /// </summary>
        public static decimal BuscaPorcentajeActIndustrial()
        {
            decimal percInversion;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2 || clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.NoDefinido)
                percInversion = T2RebajaInversionEstArt57;
            else
                percInversion = T3RebajaInversionEstArt57;
            percInversion = LibMath.TruncToNDecimals(percInversion / 100, 2); // Porque en la ley está guardado como 50.0000
            return percInversion;
        }
        /// <summary>
        /// Only TarifaN2 reads the tariff-2 value here; NoDefinido falls to tariff 3, as it also
        /// does in the medio ambiente, petrolera, nuevas inversiones and Art57Ley methods.
        /// </summary>
        public static decimal BuscaPorcentajeServTuristico()
        {
            decimal percInversion;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                percInversion = T2RebajaServiciosEstArt57;
            else
                percInversion = T3RebajaServiciosEstArt57;
            percInversion = LibMath.TruncToNDecimals(percInversion / 100, 2); // Porque en la ley está guardado como 50.0000
            return percInversion;
        }
        /// <summary>
        /// Article 57 agricultural rebate, with the same tariff choice as
        /// BuscaPorcentajeActIndustrial.
        /// </summary>
        public static decimal BuscaPorcentajeActAgricola()
        {
            decimal percInversion;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2 || clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.NoDefinido)
                percInversion = T2RebajaAgricolasEstArt57;
            else
                percInversion = T3RebajaAgricolasEstArt57;
            percInversion = LibMath.TruncToNDecimals(percInversion / 100, 2); // Porque en la ley está guardado como 50.0000
            return percInversion;
        }
        public static decimal BuscaPorcentajeMedioAmbiente()
        {
            decimal percInversion;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                percInversion = T2RebajaMAmbienteEstArt57;
            else
                percInversion = T3RebajaMAmbienteEstArt57;
            percInversion = LibMath.TruncToNDecimals(percInversion / 100, 2); // Porque en la ley está guardado como 50.0000
            return percInversion;
        }

        /// <summary>
        /// Share of income used as the estimated taxable base; tariff 2 also covers NoDefinido
        /// here.
        /// </summary>
        public static decimal BuscaPorcentajeBaseDeclaracionEstimada()
        {
            decimal percInversion;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2 || clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.NoDefinido)
                percInversion = T2PorcRentaGravableEstimada;
            else
                percInversion = T3PorcRentaGravableEstimada;
            percInversion = LibMath.TruncToNDecimals(percInversion / 100, 2); // Porque en la ley está guardado como 50.0000
            return percInversion;
        }
        /// <summary>
        /// Reads the article 56 investment rebate; the stored percentage is truncated to a
        /// two-decimal fraction like the others.
        /// </summary>
        public static decimal BuscaPorcentajeInversionPetrolera()
        {
            decimal percInversionPetrolera;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                percInversionPetrolera = T2RebajaInversionEstArt56;
            else
                percInversionPetrolera = T3RebajaInversionEstArt56;
            percInversionPetrolera = LibMath.TruncToNDecimals(percInversionPetrolera / 100, 2); // Porque en la ley está guardado como 50.0000
            return percInversionPetrolera;
        }
        /// <summary>
        /// Article 56 additional rebate, with the same tariff choice and scaling as
        /// BuscaPorcentajeInversionPetrolera.
        /// </summary>
        public static decimal BuscaPorcentajeNuevasInversiones()
        {
            decimal nuevasInversiones;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                nuevasInversiones = T2RebajaAdicionalEstArt56;
            else
                nuevasInversiones = T3RebajaAdicionalEstArt56;
            nuevasInversiones = LibMath.TruncToNDecimals(nuevasInversiones / 100, 2);
            // Porque en la ley está guardado como 50.0000
            return nuevasInversiones;
        }
        /// <summary>
        /// Reads the same article 57 investment fields as BuscaPorcentajeActIndustrial and differs
        /// only in sending NoDefinido to tariff 3.
        /// </summary>
        public static decimal BuscaPorcentajeArt57Ley() 
        {
            decimal percInversion;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                percInversion = T2RebajaInversionEstArt57;
            else
                percInversion = T3RebajaInversionEstArt57;
            percInversion = LibMath.TruncToNDecimals(percInversion / 100, 2); // Porque en la ley está guardado como 50.0000
            return percInversion;
        }
        /// <summary>
        /// Picks the law in force at valFecha without using the current position, then walks its
        /// Tarifa2 brackets in order. It uses the first bracket whose lower bound is at most the
        /// income and whose upper bound is at least the income or is 0, which marks an open top
        /// bracket. Tax = income × rate / 100 − subtrahend. For instance, income 1500 in a 22%
        /// bracket with subtrahend 140 gives 330 − 140 = 190. If no law or no bracket matches, the
        /// result is 0.
        /// </summary>
        public static decimal DeterminaNivelDeRentaEnUt(decimal valRentaGravable, DateTime valFecha)
        {
            decimal retorno = 0;
            int I;
            int indice = BuscaIndiceDeLaLeyDeFecha(valFecha);
            if (indice >= 0)
            {
                for (I = 0; I < clsLeyActual.LasLeyes[indice].Tarifa2.Count; I++)
                {
                    if (valRentaGravable >= clsLeyActual.LasLeyes[indice].Tarifa2[I].UTDesde)
                    {
                        // A bracket with UTHasta 0 accepts any income at or above its lower bound;
                        // because brackets are taken in order, such a bracket placed before others
                        // would be chosen first.
                        if (valRentaGravable <= clsLeyActual.LasLeyes[indice].Tarifa2[I].UTHasta ||
                            clsLeyActual.LasLeyes[indice].Tarifa2[I].UTHasta == 0)
                        {
                            // The rate is stored as a percentage, hence the division by 100 before
                            // the bracket's fixed amount is subtracted.
                            retorno = (valRentaGravable * clsLeyActual.LasLeyes[indice].Tarifa2[I].Porcentaje / 100) - clsLeyActual.LasLeyes[indice].Tarifa2[I].Sustraendo;
                            break;
                        }
                    }
                }
            }
            return retorno;
        }
        /// <summary>
        /// Works like DeterminaNivelDeRentaEnUt but in money. The law comes from valFechaDesde,
        /// while the UT value at valFechaHasta scales the bracket bounds and the subtrahend.
        /// Example with a UT of 100: a bracket of 1000 to 1500 UT covers incomes from 100000 to
        /// 150000. At 15% with a subtrahend of 50 UT, an income of 120000 gives 18000 − 5000 =
        /// 13000.
        /// </summary>
        public static decimal DeterminaNiveldeRentaEnBs(decimal valRentaGravable, DateTime valFechaDesde, DateTime valFechaHasta, string valMonedaPlanilla)
        {
            decimal retorno = 0;
            decimal tarifa;
            int I;
            int indice = BuscaIndiceDeLaLeyDeFecha(valFechaDesde);
            // A VEB UT value is converted to VEF here before scaling, so the bounds and the
            // subtrahend come out in the planilla's currency.
            tarifa = BuscaValorRealUT(valFechaHasta, valMonedaPlanilla);
            if (indice >= 0)
            {
                for (I = 0; I < clsLeyActual.LasLeyes[indice].Tarifa2.Count; I++)
                {
                    if (valRentaGravable >= clsLeyActual.LasLeyes[indice].Tarifa2[I].UTDesde * tarifa)
                    {
                        if (valRentaGravable <= clsLeyActual.LasLeyes[indice].Tarifa2[I].UTHasta * tarifa ||
                            clsLeyActual.LasLeyes[indice].Tarifa2[I].UTHasta == 0)
                        {
                            // Only the subtrahend is multiplied by the UT value; the rate applies
                            // directly to the money amount.
                            retorno = (valRentaGravable * clsLeyActual.LasLeyes[indice].Tarifa2[I].Porcentaje / 100) - clsLeyActual.LasLeyes[indice].Tarifa2[I].Sustraendo * tarifa;
                            break;
                        }
                    }
                }
            }
            return retorno;
        }
        /// <summary>
        /// Returns the tax unit value for the date. When that value is in VEB but the planilla is
        /// kept in VEF, it is converted with clsMonedaLocalActual as of the date
        /// FechaInicioVigenciaBolivarFuerte returns. Any other pair of codes returns the value
        /// unconverted.
        /// </summary>
        public static decimal BuscaValorRealUT(DateTime valFecha, string valMonedaPlanilla)
        {
            decimal UT;
            string mMonedaUT;
            UT = clsValorUTActual.UnidadTributariaDeFecha(valFecha);
            mMonedaUT = clsValorUTActual.BuscaCodMonedaUnidadTributariaDeFecha(valFecha, false);
            // The strings are compared exactly, so the codes must match in case and spelling.
            if (mMonedaUT == "VEB" && valMonedaPlanilla == "VEF")
                UT = clsMonedaLocalActual.ConvierteMontoALaFecha(UT, clsLibDer.FechaInicioVigenciaBolivarFuerte(), 3, false);
            return UT;
        }
        /// <summary>
        /// Same bracket search and formula as DeterminaNivelDeRentaEnUt, over the Tarifa1 table.
        /// </summary>
        public static decimal DeterminaNivelDeRentaEnUtTarifaUno(decimal valRentaGravable, DateTime valFecha)
        {
            decimal retorno = 0;
            int I;
            int indice = BuscaIndiceDeLaLeyDeFecha(valFecha);
            if (indice >= 0)
            {
                for (I = 0; I < clsLeyActual.LasLeyes[indice].Tarifa1.Count; I++)
                {
                    if (valRentaGravable >= clsLeyActual.LasLeyes[indice].Tarifa1[I].UTDesde)
                    {
                        if (valRentaGravable <= clsLeyActual.LasLeyes[indice].Tarifa1[I].UTHasta ||
                            clsLeyActual.LasLeyes[indice].Tarifa1[I].UTHasta == 0)
                        {
                            retorno = (valRentaGravable * clsLeyActual.LasLeyes[indice].Tarifa1[I].Porcentaje / 100) - clsLeyActual.LasLeyes[indice].Tarifa1[I].Sustraendo;
                            break;
                        }
                    }
                }
            }
            return retorno;
        }
        /// <summary>
        /// Money version over Tarifa1, mirroring DeterminaNiveldeRentaEnBs: the law comes from the
        /// start date and the UT value from the end date.
        /// </summary>
        public static decimal DeterminaNiveldeRentaEnBsTarifaUno(decimal valRentaGravable, DateTime valFechaDesde, DateTime valFechaHasta, string valMonedaPlanilla)
        {
            decimal retorno = 0;
            decimal tarifa;
            int I;
            int indice = BuscaIndiceDeLaLeyDeFecha(valFechaDesde);
            tarifa = BuscaValorRealUT(valFechaHasta, valMonedaPlanilla);
            if (indice >= 0)
            {
                for (I = 0; I < clsLeyActual.LasLeyes[indice].Tarifa1.Count; I++)
                {
                    if (valRentaGravable >= clsLeyActual.LasLeyes[indice].Tarifa1[I].UTDesde * tarifa)
                    {
                        if (valRentaGravable <= clsLeyActual.LasLeyes[indice].Tarifa1[I].UTHasta * tarifa ||
                            clsLeyActual.LasLeyes[indice].Tarifa1[I].UTHasta == 0)
                        {
                            retorno = (valRentaGravable * clsLeyActual.LasLeyes[indice].Tarifa1[I].Porcentaje / 100) - clsLeyActual.LasLeyes[indice].Tarifa1[I].Sustraendo * tarifa;
                            break;
                        }
                    }
                }
            }
            return retorno;
        }
        /// <summary>
        /// Forwards unchanged to DeterminaNiveldeRentaEnBs.
        /// </summary>
        public static decimal DeterminaNivelDeRentaTablaTarifaDosDeFecha(decimal valRentaGravable, DateTime valFechaDesde, DateTime valFechaHasta, string valMonedaPlanilla)
        {
            decimal retorno;
            retorno = DeterminaNiveldeRentaEnBs(valRentaGravable, valFechaDesde, valFechaHasta, valMonedaPlanilla);
            return retorno;
        }
        /// <summary>
        /// Forwards unchanged to DeterminaNiveldeRentaEnBsTarifaUno.
        /// </summary>
        public static decimal DeterminaNivelDeRentaTablaTarifaUnoDeFecha(decimal valRentaGravable, DateTime valFechaDesde, DateTime valFechaHasta, string valMonedaDePlanilla)
        {
            decimal retorno;
            retorno = DeterminaNiveldeRentaEnBsTarifaUno(valRentaGravable, valFechaDesde, valFechaHasta, valMonedaDePlanilla);
            return retorno;
        }
        /// <summary>
        /// Returns -1 when no law applies, which the DeterminaNivel methods turn into a result of
        /// 0. It shows the same warning as the search and never changes the current position.
        /// </summary>
        private static int BuscaIndiceDeLaLeyDeFecha(DateTime valFecha)
        {
            int indice;
            BuscaIndiceLeyVigenteALaFecha(valFecha, out indice);
            return indice;
        }
        /// <summary>
        /// Formats with two decimals, then strips trailing zeros and then a trailing dot before
        /// appending the sign. So 12.50 gives "12.5%", and 10.00 gives "10%", because the dot stops
        /// the zero stripping before the integer part.
        /// </summary>
        public static string PercentageWithDigits(decimal valNumber)
        {
            string mDataTemp;
            
            mDataTemp = LibConvert.NumToString(valNumber, 2);
            mDataTemp = LibString.CleanFromCharsToRigth(mDataTemp, "0");
            mDataTemp = LibString.CleanFromCharsToRigth(mDataTemp, ".");
            mDataTemp += "%";
            return mDataTemp;
        }
        /// <summary>
        /// True only when the collection exists and holds at least one law. When valShowMsg is set
        /// and there is none, the user is told how to load laws.
        /// </summary>
        public static bool HayItemsEnMemoria(bool valShowMsg)
        {
            bool retorno = false;
            // The null test comes first so Count is never read on an unloaded collection.
            if (clsLeyActual.LasLeyes != null)
                if (clsLeyActual.LasLeyes.Count > 0)
                    retorno = true;
            if (retorno == false)
                if (valShowMsg)
                    LibMsg.Information("No hay ninguna Ley cargada en memoria.\nDebe dirigirse al Menú de Leyes e Ingresar al menos una o bien, Activar Modo Avanzado y ejecutar la opción Instalar del mencionado Menú.", "Proceso Cancelado");
            return retorno;
        }
    }
}
