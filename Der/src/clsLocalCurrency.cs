/*
 * Holds the current and previous currency of a country: codes, names, symbols, a conversion
 * factor, a decimal count and a validity window. The constructor calls Clear, so a new instance
 * starts with empty strings, zero numbers and the widest date range the database type allows.
 * CopyTo pushes every value into another instance through that instance's setters, and ToString
 * gives a one-line summary.
 */
using LibCyretra.Base;

public class clsLocalCurrency
   {
   #region Variables
   private string mCodigoPais;
   private string mCodigoMoneda;
   private string mCodigoMonedaAnt;
   private decimal mFactorDeConversion;
   private int mNumeroDecimales;
   private System.DateTime mVigenteDesde;
   private System.DateTime mVigenteHasta;
   private string mNombreMoneda;
   private string mNombreMonedaAnt;
   private string mSimboloMoneda;
   private string mSimboloMonedaAnt;
   #endregion

   #region Propiedades

   /// <summary>
   /// Country and currency codes are cut to their first 4 characters; names and symbols are stored
   /// uncut.
   /// </summary>
   public string CodigoPais
      {
      get
         {
         return mCodigoPais;
         }

      set
         {
         mCodigoPais = LibString.Mid(value, 0, 4);
         }
      }

   public string CodigoMoneda
      {
      get
         {
         return mCodigoMoneda;
         }

      set
         {
         mCodigoMoneda = LibString.Mid(value, 0, 4);
         }
      }

   public string CodigoMonedaAnt
      {
      get
         {
         return mCodigoMonedaAnt;
         }

      set
         {
         mCodigoMonedaAnt = LibString.Mid(value, 0, 4);
         }
      }
   /// <summary>
   /// No check is made here, and Clear leaves the factor at 0.
   /// </summary>
   public decimal FactorDeConversion
      {
      get
         {
         return mFactorDeConversion;
         }

      set
         {
         mFactorDeConversion = value;
         }
      }

   public int NumeroDecimales
      {
      get
         {
         return mNumeroDecimales;
         }

      set
         {
         mNumeroDecimales = value;
         }
      }

   /// <summary>
   /// Both validity bounds pass through LibConvert.DateToDbValue when set.
   /// </summary>
   public System.DateTime VigenteDesde
      {
      get
         {
         return mVigenteDesde;
         }

      set
         {
         mVigenteDesde = LibConvert.DateToDbValue(value);
         }
      }

   public System.DateTime VigenteHasta
      {
      get
         {
         return mVigenteHasta;
         }

      set
         {
         mVigenteHasta = LibConvert.DateToDbValue(value);
         }
      }

   public string NombreMoneda
      {
      get
         {
         return mNombreMoneda;
         }

      set
         {
         mNombreMoneda = value;
         }
      }

   public string NombreMonedaAnt
      {
      get
         {
         return mNombreMonedaAnt;
         }

      set
         {
         mNombreMonedaAnt = value;
         }
      }

   public string SimboloMoneda
      {
      get
         {
         return mSimboloMoneda;
         }

      set
         {
         mSimboloMoneda = value;
         }
      }

   public string SimboloMonedaAnt
      {
      get
         {
         return mSimboloMonedaAnt;
         }

      set
         {
         mSimboloMonedaAnt = value;
         }
      }
   #endregion

   #region Constructores y Destructores
   /// <summary>
   /// Calling Clear here means the strings start as "" instead of null.
   /// </summary>
   public clsLocalCurrency()
      {
      Clear();
      }

   #endregion

   #region Metodos

   public void Clear()
      {
      this.CodigoMoneda = "";
      this.CodigoMonedaAnt = "";
      this.CodigoPais = "";
      this.FactorDeConversion = 0;
      this.NumeroDecimales = 0;
      // Using the smallest and largest dates of the database type makes a cleared currency valid
      // for any storable date.
      this.VigenteDesde = LibDb.Db.MinValueForDateType();
      this.VigenteHasta = LibDb.Db.MaxValueForDateType();
      this.NombreMoneda = "";
      this.NombreMonedaAnt = "";
      this.SimboloMoneda = "";
      this.SimboloMonedaAnt = "";
      }

   /// <summary>
   /// Every value of the target is overwritten through its setters, so the code truncation and date
   /// conversion run again on the copy.
   /// </summary>
   public void CopyTo(clsLocalCurrency refMoneda)
      {
      refMoneda.CodigoMoneda = CodigoMoneda;
      refMoneda.CodigoMonedaAnt = CodigoMonedaAnt;
      refMoneda.CodigoPais = CodigoPais;
      refMoneda.FactorDeConversion = FactorDeConversion;
      refMoneda.NumeroDecimales = NumeroDecimales;
      refMoneda.VigenteDesde = VigenteDesde;
      refMoneda.VigenteHasta = VigenteHasta;
      refMoneda.NombreMoneda = NombreMoneda;
      refMoneda.NombreMonedaAnt = NombreMonedaAnt;
      refMoneda.SimboloMoneda = SimboloMoneda;
      refMoneda.SimboloMonedaAnt = SimboloMonedaAnt;
      }
   /// <summary>
   /// Names and symbols are left out of the summary; dates are formatted through LibConvert.ToStr.
   /// </summary>
   public override string ToString()
      {
      string result;
      result = CodigoPais + " - Actual: " + CodigoMoneda + " - Anterior: " + CodigoMonedaAnt
             + " - VigenteDesde: " + LibConvert.ToStr(VigenteDesde) + " - Vigente Hasta: " + LibConvert.ToStr(VigenteHasta)
             + " - Nro Decimales: " + NumeroDecimales.ToString() + " -Factor: " + FactorDeConversion.ToString();
      return result;
      }
   #endregion
}
