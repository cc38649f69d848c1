/*
 * Answers report special variables whose record name is "CIA" or "COMP" by copying the matching
 * value of the current company, read from the static clsCompaniaActual, into the variable passed
 * by reference. TraduceVarEspecial compares the variable's field name against a long if-else chain
 * of names, most of them taken upper-cased from a clsCompaniaNav instance. Each branch picks how
 * the value is stored: as a string, an array, a boolean, an enum or a number. Address fields go
 * through two helpers that turn the variable's array position into one line of a split address,
 * and economic activity fields are handed on to clsCiiuTraduc.
 */
using System.Windows.Forms;
using LibCyretra.Reportes;
using LibCyretra.Base;

namespace Der
{
   /// <summary>
   /// Apart from an empty constructor every member is static, so callers use TraduceVarEspecial
   /// directly without an instance.
   /// </summary>
   public class clsCompaniaTraduc
   {
      public clsCompaniaTraduc() { }
      /// <summary>
      /// Returns one line of the company address when the variable's array position is 1, 2 or 3,
      /// and the whole address for any other position, including 0 and negatives. The position is
      /// one-based, so position 2 becomes index 1, the second element of DireccionAsArray3x40.
      /// </summary>
      private static string ExtraeLaDireccion(LibObSpecialVar valVarEspecial)
      {
         int indice = valVarEspecial.ArrayPosition;
         if (indice >= 1 && indice < 4)
         {
            // Converts the one-based array position to the zero-based array index.
            indice--;
            return clsCompaniaActual.DireccionAsArray3x40()[indice];
         }
         else
         {
            return clsCompaniaActual.Direccion;
         }
      }
      /// <summary>
      /// Same selection as ExtraeLaDireccion but over the legal representative's address: positions
      /// 1 to 3 pick from RLDireccionAsArray3x30 at position minus one, and any other position
      /// returns RLDireccion whole.
      /// </summary>
      private static string ExtraeLaDireccionRepresentanteLegal(LibObSpecialVar valVarEspecial)
      {
         int indice = valVarEspecial.ArrayPosition;
         if (indice >= 1 && indice < 4)
         {
            indice--;
            return clsCompaniaActual.RLDireccionAsArray3x30()[indice];
         }
         else
         {
            return clsCompaniaActual.RLDireccion;
         }
      }
      /// <summary>
      /// Fills the content of refVarEspecial and returns true when its record and field name are
      /// recognized. It returns false, without setting any content, when the record name is neither
      /// "CIA" nor "COMP" or when the field name matches no branch. Most names are compared with ==
      /// against upper-cased names, so the caller must pass the field name in upper case for those
      /// branches to match.
      /// </summary>
      public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial)
      {
         bool resultado = false;
         string codigoGeografico;
         string zonaPostal;
         string direccionTemporal;

         // Used only to read field names through its GetFN_ methods, and dropped at the end of the
         // recognized-record block.
         clsCompaniaNav insComp = new clsCompaniaNav();
         if (refVarEspecial.RecordName == "CIA" || refVarEspecial.RecordName == "COMP")
         {
            // Assumed true once the record is recognized; only the final else and the two economic
            // activity branches change it.
            resultado = true;
            // Padded copies are built before the chain because the array-position branches for
            // these two codes index single characters. For example a code "ABC" becomes "ABC"
            // followed by seven spaces, so position 2 yields "B" and position 5 yields a space.
            codigoGeografico = LibText.FillWithChar(eAlignmentType.Left, clsCompaniaActual.CodigoGeografico, ' ', 10);
            zonaPostal = LibText.FillWithChar(eAlignmentType.Left, clsCompaniaActual.ZonaPostal, ' ', 8);
            // The chain is tested top to bottom and the first matching name wins, so a branch
            // added for a name already tested higher up is never reached. The name branch also
            // accepts the literal names "NOMBRE" and "RAZONSOCIAL".
            if (refVarEspecial.FieldName == "NOMBRE" || refVarEspecial.FieldName == "RAZONSOCIAL" || refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Nombre()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Nombre);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Direccion()))
            {
               direccionTemporal = ExtraeLaDireccion(refVarEspecial);
               // Removes line breaks so that a multi-line address arrives as a single line of
               // text.
               direccionTemporal = LibCyretra.Base.LibString.EraseCharacter(direccionTemporal, LibString.CRLF());
               refVarEspecial.SetContentString(direccionTemporal);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_NumeroDeRIF()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "Rif"))
            {
               // The RIF, and the NIT below, also match the alternate names "Rif" and "Nit"
               // through LibString.S1IsEqualToS2, and are stored as array content of length 10.
               refVarEspecial.SetContentArray(clsCompaniaActual.NumeroDeRIF, 10);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_NumeroDeNIT()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "Nit"))
            {
               refVarEspecial.SetContentArray(clsCompaniaActual.NumeroDeNIT, 10);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_CodigoGeografico()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "CodigoGeografico"))
            {
               // A positive array position returns one character of the padded 10-character code
               // at position minus one; zero or a negative position returns the unpadded code
               // whole.
               if (refVarEspecial.ArrayPosition > 0)
               {
                  refVarEspecial.SetContentString(codigoGeografico[refVarEspecial.ArrayPosition - 1]);
               }
               else
               {
                  refVarEspecial.SetContentString(clsCompaniaActual.CodigoGeografico);
               }
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_ZonaPostal()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "ZonaPostal"))
            {
               // Works like the geographic code above, but over the postal zone padded to 8
               // characters.
               if (refVarEspecial.ArrayPosition > 0)
               {
                  refVarEspecial.SetContentString(zonaPostal[refVarEspecial.ArrayPosition - 1]);
               }
               else
               {
                  refVarEspecial.SetContentString(clsCompaniaActual.ZonaPostal);
               }
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Telefonos()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Telefonos);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Urbanizacion()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Urbanizacion);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Calle()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Calle);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Edificio()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Edificio);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Apartamento()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Apartamento);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Ciudad()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Ciudad);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Municipio()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Municipio);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Estado()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Estado);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Parroquia()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Parroquia);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_EMail()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.EMail);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Fax()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.Fax);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLNoRif()))
            {
               refVarEspecial.SetContentArray(clsCompaniaActual.RLNoRif, 10);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLApellidos()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.RLApellidos);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLDireccion()))
            {
               // The variable's array position decides whether one address line or the whole legal
               // representative address is returned.
               refVarEspecial.SetContentString(ExtraeLaDireccionRepresentanteLegal(refVarEspecial));
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLEmail()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.RLEmail);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_ExentoIslrSN()))
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.ExentoIslrSN);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_CodigoCIIU()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.CodigoCIIU);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_CodigoCIIU2()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.CodigoCIIU2);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_CodigoGeografico()))
            {
               refVarEspecial.SetContentArray(clsCompaniaActual.CodigoGeografico, 10);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLNacionalidad()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.RLNacionalidadAsString);
            }
            else if (refVarEspecial.FieldName == LibString.UCase("RLNacionalidadAsDB"))
            {
               // Unlike the nationality branch above, which gives the display string, this one
               // stores the enum value itself.
               refVarEspecial.SetContentEnum(clsCompaniaActual.RLNacionalidadAsDB);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLCedulaDeIdentidad()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.RLCedulaDeIdentidad);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_ZonaPostal()))
            {
               refVarEspecial.SetContentArray(clsCompaniaActual.ZonaPostal, 8);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_TipoDeSociedad()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.TipoDeSociedadAsString);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_SinFinesDeLucro()))
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.SinFinesDeLucro);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLNoNit()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.RLNoNit);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLCiudad()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.RLCiudad);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLEstado()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.RLEstado);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_RLTelefonos()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.RLTelefonos);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_TipoDeTarifa()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.TipoDeTarifaAsString);
            }
            else if (refVarEspecial.FieldName == "ACTIVIDADECONOMICA")
            {
               // For economic activity the result is whatever clsCiiuTraduc returns, given the
               // field name of the CIIU code and the company's current code; the second activity
               // does the same with the second CIIU code.
               resultado = clsCiiuTraduc.TraduceVarEspecial(ref refVarEspecial,
                  insComp.GetFN_CodigoCIIU(), clsCompaniaActual.CodigoCIIU);
            }
            else if (refVarEspecial.FieldName == "ACTIVIDADECONOMICA2")
            {
               resultado = clsCiiuTraduc.TraduceVarEspecial(ref refVarEspecial,
                  insComp.GetFN_CodigoCIIU2(), clsCompaniaActual.CodigoCIIU2);
            }
            else if (refVarEspecial.FieldName == "USATARIFA3")
            {
               // Each of the three tariff flags asks clsCompaniaActual whether the company is a
               // contributor of that tariff.
               refVarEspecial.SetContentBoolean(clsCompaniaActual.EsUnContribuyenteTarifa3());
            }
            else if (refVarEspecial.FieldName == "USATARIFA2")
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.EsUnContribuyenteTarifa2());
            }
            else if (refVarEspecial.FieldName == "USATARIFA1")
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.EsUnContribuyenteTarifa1());
            }
            else if (refVarEspecial.FieldName == LibString.UCase("TipoDeTarifaAsDB"))
            {
               refVarEspecial.SetContentEnum(clsCompaniaActual.TipoDeTarifaAsDB);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_CambioDomicilioUltimamente()))
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.CambioDomicilioUltimamente);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_BaseFijaSN()))
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.BaseFijaSN);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_DomiciliadaSN()))
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.DomiciliadaSN);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_CasadoSN()))
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.CasadoSN);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_NumeroDePasaporte()))
            {
               // An empty passport number is replaced by ten spaces so the output keeps its width.
               if (clsCompaniaActual.NumeroDePasaporte != "")
               {
                  refVarEspecial.SetContentString(clsCompaniaActual.NumeroDePasaporte);
               }
               else
               {
                  refVarEspecial.SetContentString(LibText.NSpaces(10));
               }
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_Nacionalidad()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.NacionalidadAsString);
            }
            else if (refVarEspecial.FieldName == LibString.UCase("NacionalidadAsDB"))
            {
               refVarEspecial.SetContentEnum(clsCompaniaActual.NacionalidadAsDB);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_CedulaDeIdentidad()))
            {
               refVarEspecial.SetContentString(clsCompaniaActual.CedulaDeIdentidad);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_DeclaraPorSeparadoSN()))
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.DeclaraPorSeparadoSN);
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_SeparadoDeBienesSN()))
            {
               refVarEspecial.SetContentBoolean(clsCompaniaActual.SeparadoDeBienesSN);
            }
            else if (refVarEspecial.FieldName == "CIVENEZOLANATURAL")
            {
               // The cédula is given only when the company's Nacionalidad is Venezolana, and ten
               // spaces fill the field otherwise; CIEXTRANJERANATURAL below is the mirror case for
               // Extranjera.
               if (clsCompaniaActual.Nacionalidad == eTipoDeNacionalidad.Venezolana)
               {
                  refVarEspecial.SetContentString(clsCompaniaActual.CedulaDeIdentidad);
               }
               else
               {
                  refVarEspecial.SetContentString(LibText.NSpaces(10));
               }
            }
            else if (refVarEspecial.FieldName == "CIEXTRANJERANATURAL")
            {
               if (clsCompaniaActual.Nacionalidad == eTipoDeNacionalidad.Extranjera)
               {
                  refVarEspecial.SetContentString(clsCompaniaActual.CedulaDeIdentidad);
               }
               else
               {
                  refVarEspecial.SetContentString(LibText.NSpaces(10));
               }
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_CedulaDeIdentidad()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "CedulaSeparadaVenezolana"))
            {
               // When the nationality matches, the cédula is stored as array content of length 8;
               // otherwise a single space is stored as a string.
               if (clsCompaniaActual.Nacionalidad == eTipoDeNacionalidad.Venezolana)
               {
                  refVarEspecial.SetContentArray(clsCompaniaActual.CedulaDeIdentidad, 8);
               }
               else
               {
                  refVarEspecial.SetContentString(LibText.NSpaces(1));
               }
            }
            else if (refVarEspecial.FieldName == LibString.UCase(insComp.GetFN_CedulaDeIdentidad()) || LibString.S1IsEqualToS2(refVarEspecial.FieldName, "CedulaSeparadaExtranjera"))
            {
               if (clsCompaniaActual.Nacionalidad == eTipoDeNacionalidad.Extranjera)
               {
                  refVarEspecial.SetContentArray(clsCompaniaActual.CedulaDeIdentidad, 8);
               }
               else
               {
                  refVarEspecial.SetContentString(LibText.NSpaces(1));
               }
            }
            else if (refVarEspecial.FieldName == "DIADECIERRE")
            {
               // Closing day and month are stored as numeric content, not as text.
               refVarEspecial.SetContentNumeric(clsCompaniaActual.DiaDeCierre);
            }
            else if (refVarEspecial.FieldName == "MESDECIERRE")
            {
               refVarEspecial.SetContentNumeric(clsCompaniaActual.MesDeCierre);
            }
            else
            {
               // The record is recognized but the field name is not, so the call reports failure.
               resultado = false;
            }
            insComp = null;
         }
         return resultado;
      }
   }
}
