/*
 * Holds the parameters of one legal entry: when it takes effect, the gazette that published it,
 * and its decimal rates, rebate values, limits and unit counts, plus two tariff collections. Every
 * member is a plain property over a private field. The only logic is in the setters, which pass
 * dates through LibConvert.DateToDbValue and cut NoGaceta and Comentarios to their first 10 and 30
 * characters. The two enum properties each have read-only AsDB and AsString views for storage and
 * display. The constructor sets nothing, so values stay at the language defaults until assigned.
 */
using System;
using LibCyretra.Base;

namespace Der
{
   public class clsItemLey
   {
      #region Variables

      /// <summary>
      /// Until assigned, dates start as DateTime.MinValue, strings and both tariff references as
      /// null, and decimals as 0.
      /// </summary>
      DateTime mFechaDeInicioDeVigencia;
      string mNoGaceta;
      DateTime mFechaDeLaGaceta;
      eTipoDeGaceta mTipoDeGaceta;
      string mComentarios;
      /// <summary>
      /// The T2 and T3 fields come in pairs, one of each prefix per kind of value, and none of them
      /// is range-checked.
      /// </summary>
      decimal mT2PorcRentaGravableEstimada;
      decimal mT3PorcRentaGravableEstimada;
      decimal mT2PorcImpuestoLiquidableEst;
      decimal mT3PorcImpuestoLiquidableEst;
      decimal mT2RebajaInversionEstArt56;
      decimal mT3RebajaInversionEstArt56;
      decimal mT2RebajaAdicionalEstArt56;
      decimal mT3RebajaAdicionalEstArt56;
      decimal mT2RebajaServiciosEstArt57;
      decimal mT3RebajaServiciosEstArt57;
      decimal mT2RebajaAgricolasEstArt57;
      decimal mT3RebajaAgricolasEstArt57;
      decimal mT2RebajaMAmbienteEstArt57;
      decimal mT3RebajaMAmbienteEstArt57;
      decimal mT2RebajaInversionEstArt57;
      decimal mT3RebajaInversionEstArt57;
      decimal mT2RebajaInversionEstArt58;
      decimal mT3RebajaInversionEstArt58;
      eTipoDeLimiteEstimada mTipoDeLimiteEstimada;
      decimal mLimiteEnUt;
      decimal mLimiteEnBs;
      decimal mNoUTporSerPersonaNatural;
      decimal mNoUTporConyuge;
      decimal mNoUTporCadenaDescendiente;
      decimal mNoUTDesgravamenUnico;
      decimal mNoUTRebajaActAgricola;
      decimal mPorcentajeNoResidente;
      /// <summary>
      /// Nothing in this class creates these collections; they stay null until the Tarifa2 and
      /// Tarifa1 setters run.
      /// </summary>
      clsCollTarifa2 mTarifa2;
      clsCollTarifa1 mTarifa1;
      #endregion

      #region Constructores y Destructores
      /// <summary>
      /// Empty, so callers must fill each property they need. By contrast, clsLocalCurrency's
      /// constructor clears its fields.
      /// </summary>
      public clsItemLey()
      {
      }
      #endregion

      #region Propiedades
      public DateTime FechaDeInicioDeVigencia
      {
         get
         {
            return mFechaDeInicioDeVigencia;
         }

         // The getter returns the value produced by LibConvert.DateToDbValue, not necessarily the
         // argument itself.
         set
         {
            mFechaDeInicioDeVigencia = LibConvert.DateToDbValue(value);
         }
      }

      public string NoGaceta
      {
         get
         {
            return mNoGaceta;
         }

         set
         {
            // Keeps at most the first 10 characters; a 12-character number loses its last 2.
            mNoGaceta = LibString.Mid(value, 0, 10);
         }
      }

      public DateTime FechaDeLaGaceta
      {
         get
         {
            return mFechaDeLaGaceta;
         }

         set
         {
            mFechaDeLaGaceta = LibConvert.DateToDbValue(value);
         }
      }

      public eTipoDeGaceta TipoDeGaceta
      {
         get
         {
            return mTipoDeGaceta;
         }

         set
         {
            mTipoDeGaceta = value;
         }
      }

      /// <summary>
      /// Read-only: the enum's integer value goes through LibConvert.EnumToDbValue, so TipoDeGaceta
      /// must be set before storing. No setter accepts this form back.
      /// </summary>
      public string TipoDeGacetaAsDB
      {
         get
         {
            return LibConvert.EnumToDbValue((int)mTipoDeGaceta);
         }
      }
      /// <summary>
      /// A new clsETipoDeGaceta is built on every read to turn the integer value into its display
      /// text.
      /// </summary>
      public string TipoDeGacetaAsString
      {
         get
         {
            LibCyretra.Base.LibEnum LEnum = new Der.clsETipoDeGaceta();
            return LEnum.ToString((int)mTipoDeGaceta);
         }
      }
      
      public string Comentarios
      {
          get
          {
              return mComentarios;
          }

          set
          {
              // Keeps at most the first 30 characters of the comment.
              mComentarios = LibString.Mid(value, 0, 30);
          }      
      }

      /// <summary>
      /// Stored exactly as given. No percentage range is enforced, so 150 or a negative value is
      /// accepted.
      /// </summary>
      public decimal T2PorcRentaGravableEstimada
      {
         get
         {
            return mT2PorcRentaGravableEstimada;
         }

         set
         {
            mT2PorcRentaGravableEstimada = value;
         }
      }

      public decimal T3PorcRentaGravableEstimada
      {
         get
         {
            return mT3PorcRentaGravableEstimada;
         }

         set
         {
            mT3PorcRentaGravableEstimada = value;
         }
      }

      public decimal T2PorcImpuestoLiquidableEst
      {
         get
         {
            return mT2PorcImpuestoLiquidableEst;
         }

         set
         {
            mT2PorcImpuestoLiquidableEst = value;
         }
      }

      public decimal T3PorcImpuestoLiquidableEst
      {
         get
         {
            return mT3PorcImpuestoLiquidableEst;
         }

         set
         {
            mT3PorcImpuestoLiquidableEst = value;
         }
      }

      public decimal T2RebajaInversionEstArt56
      {
         get
         {
            return mT2RebajaInversionEstArt56;
         }

         set
         {
            mT2RebajaInversionEstArt56 = value;
         }
      }

      public decimal T3RebajaInversionEstArt56
      {
         get
         {
            return mT3RebajaInversionEstArt56;
         }

         set
         {
            mT3RebajaInversionEstArt56 = value;
         }
      }

      public decimal T2RebajaAdicionalEstArt56
      {
         get
         {
            return mT2RebajaAdicionalEstArt56;
         }

         set
         {
            mT2RebajaAdicionalEstArt56 = value;
         }
      }

      public decimal T3RebajaAdicionalEstArt56
      {
         get
         {
            return mT3RebajaAdicionalEstArt56;
         }

         set
         {
            mT3RebajaAdicionalEstArt56 = value;
         }
      }

      public decimal T2RebajaServiciosEstArt57
      {
         get
         {
            return mT2RebajaServiciosEstArt57;
         }

         set
         {
            mT2RebajaServiciosEstArt57 = value;
         }
      }

      public decimal T3RebajaServiciosEstArt57
      {
         get
         {
            return mT3RebajaServiciosEstArt57;
         }

         set
         {
            mT3RebajaServiciosEstArt57 = value;
         }
      }

      public decimal T2RebajaAgricolasEstArt57
      {
         get
         {
            return mT2RebajaAgricolasEstArt57;
         }

         set
         {
            mT2RebajaAgricolasEstArt57 = value;
         }
      }

      public decimal T3RebajaAgricolasEstArt57
      {
         get
         {
            return mT3RebajaAgricolasEstArt57;
         }

         set
         {
            mT3RebajaAgricolasEstArt57 = value;
         }
      }

      public decimal T2RebajaMAmbienteEstArt57
      {
         get
         {
            return mT2RebajaMAmbienteEstArt57;
         }

         set
         {
            mT2RebajaMAmbienteEstArt57 = value;
         }
      }

      public decimal T3RebajaMAmbienteEstArt57
      {
         get
         {
            return mT3RebajaMAmbienteEstArt57;
         }

         set
         {
            mT3RebajaMAmbienteEstArt57 = value;
         }
      }

      public decimal T2RebajaInversionEstArt57
      {
         get
         {
            return mT2RebajaInversionEstArt57;
         }

         set
         {
            mT2RebajaInversionEstArt57 = value;
         }
      }

      public decimal T3RebajaInversionEstArt57
      {
         get
         {
            return mT3RebajaInversionEstArt57;
         }

         set
         {
            mT3RebajaInversionEstArt57 = value;
         }
      }

      public decimal T2RebajaInversionEstArt58
      {
         get
         {
            return mT2RebajaInversionEstArt58;
         }

         set
         {
            mT2RebajaInversionEstArt58 = value;
         }
      }

      public decimal T3RebajaInversionEstArt58
      {
         get
         {
            return mT3RebajaInversionEstArt58;
         }

         set
         {
            mT3RebajaInversionEstArt58 = value;
         }
      }

      /// <summary>
      /// Kept separately from LimiteEnUt and LimiteEnBs; nothing in this class links this value to
      /// which limit applies.
      /// </summary>
      public eTipoDeLimiteEstimada TipoDeLimiteEstimada
      {
         get
         {
            return mTipoDeLimiteEstimada;
         }

         set
         {
            mTipoDeLimiteEstimada = value;
         }
      }
      /// <summary>
      /// Same conversion as TipoDeGacetaAsDB, applied to TipoDeLimiteEstimada.
      /// </summary>
      public string TipoDeLimiteEstimadaAsDB
      {
         get
         {
            return LibConvert.EnumToDbValue((int)mTipoDeLimiteEstimada);
         }
      }
      /// <summary>
      /// Same lookup as TipoDeGacetaAsString, using clsETipoDeLimiteEstimada.
      /// </summary>
      public string TipoDeLimiteEstimadaAsString
      {
         get
         {
            LibCyretra.Base.LibEnum LEnum = new Der.clsETipoDeLimiteEstimada();
            return LEnum.ToString((int)mTipoDeLimiteEstimada);
         }
      }

      /// <summary>
      /// Both limits are stored independently, and no conversion between them is done here.
      /// </summary>
      public decimal LimiteEnUt
      {
         get
         {
            return mLimiteEnUt;
         }

         set
         {
            mLimiteEnUt = value;
         }
      }

      public decimal LimiteEnBs
      {
         get
         {
            return mLimiteEnBs;
         }

         set
         {
            mLimiteEnBs = value;
         }
      }

      /// <summary>
      /// The setter assigns the given collection without checking it.
      /// </summary>
      public clsCollTarifa2 Tarifa2
      {
         get
         {
            return mTarifa2;
         }

         set
         {
            mTarifa2 = value;
         }
      }

      public clsCollTarifa1 Tarifa1
      {
         get
         {
            return mTarifa1;
         }

         set
         {
            mTarifa1 = value;
         }
      }

      /// <summary>
      /// These unit counts are stored as given, with no checks.
      /// </summary>
      public decimal NoUTporSerPersonaNatural
      {
         get
         {
            return mNoUTporSerPersonaNatural;
         }

         set
         {
            mNoUTporSerPersonaNatural = value;
         }
      }

      public decimal NoUTporConyuge
      {
         get
         {
            return mNoUTporConyuge;
         }

         set
         {
            mNoUTporConyuge = value;
         }
      }

      public decimal NoUTporCadenaDescendiente
      {
         get
         {
            return mNoUTporCadenaDescendiente;
         }

         set
         {
            mNoUTporCadenaDescendiente = value;
         }
      }

      public decimal NoUTDesgravamenUnico
      {
         get
         {
            return mNoUTDesgravamenUnico;
         }

         set
         {
            mNoUTDesgravamenUnico = value;
         }
      }

      public decimal NoUTRebajaActAgricola
      {
         get
         {
            return mNoUTRebajaActAgricola;
         }

         set
         {
            mNoUTRebajaActAgricola = value;
         }
      }

      /// <summary>
      /// Stored as given, with no range check.
      /// </summary>
      public decimal PorcentajeNoResidente
      {
         get
         {
            return mPorcentajeNoResidente;
         }

         set
         {
            mPorcentajeNoResidente = value;
         }
      }

      #endregion                                 
   }   
}
