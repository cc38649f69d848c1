/*
 * Holds one local-currency entry as plain values: country code, current and previous currency
 * codes, conversion factor, decimal count and a validity period. It has no behavior of its own.
 * The three code setters pass the value through LibString.Mid(value, 0, 4). This matches the
 * four-character code columns that clsMonedaLocalNav.SQLCreateTable declares. The two date setters
 * store the result of LibConvert.DateToDbValue rather than the raw date. A value read back may
 * therefore differ from the value assigned.
 */
using System;
using LibCyretra.Base;

public class clsItemMonedaLocal
{
    #region Variables

    private string mCodigoPais;          ///CodigoPais
    private string mCodigoMoneda;        ///CodigoMoneda
    private string mCodigoMonedaAnt;     ///CodigoMonedaAnt
    private decimal mFactorDeConversion; ///FactorDeConversion
    private int mNumeroDecimales;        ///NumeroDecimales
    private DateTime mVigenteDesde;      ///VigenteDesde
    private DateTime mVigenteHasta;      ///VigenteHasta

    #endregion
    #region Propiedades

    public string CodigoPais                       ///CodigoPais
    {
        get { return mCodigoPais; }
        // The same LibString.Mid call is used for CodigoMoneda and CodigoMonedaAnt below, so all
        // three codes share one width rule.
        set { mCodigoPais = LibString.Mid(value, 0, 4); }
    }

    public string CodigoMoneda                     ///CodigoMoneda
    {
        get { return mCodigoMoneda; }
        set { mCodigoMoneda = LibString.Mid(value, 0, 4); }
    }

    public string CodigoMonedaAnt                  ///CodigoMonedaAnt
    {
        get { return mCodigoMonedaAnt; }
        set { mCodigoMonedaAnt = LibString.Mid(value, 0, 4); }
    }

    public decimal FactorDeConversion             ///FactorDeConversion
    {
        get { return mFactorDeConversion; }
        set { mFactorDeConversion = value; }
    }

    public int NumeroDecimales                    ///NumeroDecimales
    {
        get { return mNumeroDecimales; }
        set { mNumeroDecimales = value; }
    }

    public DateTime VigenteDesde                   ///VigenteDesde
    {
        get { return mVigenteDesde; }
        // VigenteHasta below goes through the same conversion, so both ends of the period compare
        // on equal terms.
        set { mVigenteDesde = LibConvert.DateToDbValue(value); }
    }

    public DateTime VigenteHasta                   ///VigenteHasta
    {
        get { return mVigenteHasta; }
        set { mVigenteHasta = LibConvert.DateToDbValue(value); }
    }

    #endregion
}
