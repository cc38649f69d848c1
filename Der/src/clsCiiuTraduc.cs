/*
 * Fills a report's special variable from an economic-activity code. A variable naming the code
 * field gets the code itself. Fields of the "CIIU" or "CIA" records get the description or the
 * title flag, loaded through clsCiiuNav.
 */
using LibCyretra.Base;
using LibCyretra.Reportes;

public class clsCiiuTraduc
{
  public clsCiiuTraduc()
  {
  }

  public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, string valFieldNameCodigo,
                                          string valCodigoCiiu)
  {
    clsCiiuNav ciiuData;
    bool retValue = false;
    ciiuData = new clsCiiuNav();
    // The code field name is upper-cased before the comparison, and a matching variable receives
    // the code unchanged and returns true without a lookup.
    if (LibString.UCase(valFieldNameCodigo) == refVarEspecial.FieldName)
    {
      retValue = true;
      refVarEspecial.SetContentString(valCodigoCiiu);
    }
    else if (refVarEspecial.RecordName == "CIIU" || refVarEspecial.RecordName == "CIA")
    {
      retValue = true;
      bool foundCiiu;
      // An empty code counts as found and skips the search, so the supported fields get empty
      // content. A code the search does not find, or any other field name, returns false.
      if (LibCyretra.Base.LibString.Len(valCodigoCiiu) == 0)
        foundCiiu = true;
      else
        foundCiiu = ciiuData.SearchByCodigo(valCodigoCiiu, true);
      if (!foundCiiu)
      {
        retValue = false;
      }
      else if (LibString.UCase("Descripcion") == refVarEspecial.FieldName ||
          refVarEspecial.FieldName == "ACTIVIDADECONOMICA" ||
          refVarEspecial.FieldName == "ACTIVIDADECONOMICA2")
      {
        if (LibCyretra.Base.LibString.Len(valCodigoCiiu) > 0)
          refVarEspecial.SetContentString(ciiuData.Descripcion);
        else
          refVarEspecial.SetContentString("");
      }
      else if (LibString.UCase("EsTitulo") == refVarEspecial.FieldName)
      {
        if (LibCyretra.Base.LibString.Len(valCodigoCiiu) > 0)
          refVarEspecial.SetContentString(LibCyretra.Base.LibConvert.BoolToSN(ciiuData.EsTitulo));
        else
          refVarEspecial.SetContentString("");
      }
      else
        retValue = false;
    }
    return retValue;
  }
}
