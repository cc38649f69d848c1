/*
 * Turns a Form 02 payment record into the text or numbers that fill named fields on its printed
 * form. TraduceVarEspecial first lets the company translator try the field; only if that fails
 * does it match the name against this form's own fields, and it returns false for a name neither
 * of them knows. Much of the layout depends on the form model: the Graficheck model spreads dates,
 * amounts and portions into single-character boxes through the private helpers, while other models
 * get plain or space-separated text. Amount fields also depend on whether distribution is to be
 * printed.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Reportes;
namespace Der {
   public class clsForma02Traduc {
      #region Metodos Publicos
      /// <summary>
      /// Fills refVarEspecial in place and returns true when the field was handled here or by the
      /// company translator.
      /// </summary>
      public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, clsForma02Nav valInsForma02, string valNoRIF,
            string valNoNIT, string valNombreCompania, bool valImprimirDistribucion) {
         bool result;
         String valueToReturn, tempFecha;
         // Both period texts are built on every call, whatever field is asked for; the FECHADESDE
         // and FECHAHASTA branches use them for every model except Graficheck, which rebuilds them
         // in box form.
         string tempFechaDesde = BuildFechaDesde(valInsForma02);
         string tempFechaHasta = BuildFechaHasta(valInsForma02);
         tempFecha = "";
         result = true;

         // A field the company translator handles leaves result true and skips all the names
         // below.
         if (!clsCompaniaTraduc.TraduceVarEspecial(ref refVarEspecial)) {
            if (refVarEspecial.FieldName == "MARCADEPRUEBA") {
               refVarEspecial.SetContentString("");
            } else if (refVarEspecial.FieldName == "PAGODIA") {
               // PAGODIA, PAGOMES and PAGOANO are the numeric parts of Fecha, not of
               // FechaDeclaracion.
               refVarEspecial.SetContentNumeric(valInsForma02.Fecha.Day);
            } else if (refVarEspecial.FieldName == "PAGOMES") {
               refVarEspecial.SetContentNumeric(valInsForma02.Fecha.Month);
            } else if (refVarEspecial.FieldName == "PAGOANO") {
               refVarEspecial.SetContentNumeric(valInsForma02.Fecha.Year);
            } else if (refVarEspecial.FieldName == "PAGONOMBRE") {
               // The company name is left-justified to 50 characters for Graficheck and to 35 for
               // every other model.
               if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
                  refVarEspecial.SetContentString(LibText.LeftJustStr(valNombreCompania, 50));
               } else {
                  refVarEspecial.SetContentString(LibText.LeftJustStr(valNombreCompania, 35));
               }
            } else if (refVarEspecial.FieldName == "TPRETENCION") {
               // Each of the three payment-type boxes gets X only when TipoDePago matches its own
               // type, so at most one of them is marked.
               if (valInsForma02.TipoDePago == eTipoDePago.Retencion) {
                  refVarEspecial.SetContentString("X");
               } else {
                  refVarEspecial.SetContentString("");
               }
            } else if (refVarEspecial.FieldName == "TPAUTOLIQUIDACION") {
               if (valInsForma02.TipoDePago == eTipoDePago.Autoliquidacion) {//Autoliquidacion
                  refVarEspecial.SetContentString("X");
               } else {
                  refVarEspecial.SetContentString("");
               }
            } else if (refVarEspecial.FieldName == "TPLIQUIDACION") {
               if (valInsForma02.TipoDePago == eTipoDePago.Liquidacion) {
                  refVarEspecial.SetContentString("X");
               } else {
                  refVarEspecial.SetContentString("");
               }
            } else if (refVarEspecial.FieldName == "NUMEROFORMA") {
               refVarEspecial.SetContentString(valInsForma02.NroForma);
            } else if (refVarEspecial.FieldName == "NOSERIAL") {
               // Graficheck receives the serial as an array of 15 positions, other models as one
               // string.
               if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
                  refVarEspecial.SetContentArray(valInsForma02.NroSerialLiquidacion, 15);
               } else {
                  refVarEspecial.SetContentString(valInsForma02.NroSerialLiquidacion);
               }
            } else if (refVarEspecial.FieldName == "FECHADECLARACION") {
               // An empty declaration date prints nothing, except on Graficheck, where 18 spaces
               // are written; that is the length the box breakdown gives for eight date
               // characters.
               if (!LibDate.F1IsEqualToF2(valInsForma02.FechaDeclaracion, LibDate.EmptyDate())) {
                  // These four models take day, month and year joined by two spaces; Graficheck
                  // uses the box breakdown and any other model the dd/MM/yyyy pattern.
                  if (valInsForma02.ModeloDeForma02 == "FORM02_H99_GraficasAlejandrina" ||
                      valInsForma02.ModeloDeForma02 == "FORM02_H2000_Manpa" ||
                      valInsForma02.ModeloDeForma02 == "FORM02_H99_SinIdentificacion" ||
                      valInsForma02.ModeloDeForma02 == "FORM02_H2001_ABCFormasYSistemas") {
                     tempFecha = LibConvert.ToStr(valInsForma02.FechaDeclaracion.Day) + "  " +
                                 LibConvert.ToStr(valInsForma02.FechaDeclaracion.Month) + "  " +
                                 LibConvert.ToStr(valInsForma02.FechaDeclaracion.Year);
                  } else if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
                     tempFecha = DesglosaLaFechaParaPlanillaDeCuadros(valInsForma02.FechaDeclaracion);
                  } else {
                     tempFecha = LibConvert.ToStr(valInsForma02.FechaDeclaracion, "dd/MM/yyyy");
                  }
                  refVarEspecial.SetContentString(tempFecha);
               } else if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
                  refVarEspecial.SetContentString(LibText.NSpaces(18));
               } else {
                  refVarEspecial.SetContentString(tempFecha);
               }
            } else if (refVarEspecial.FieldName == "PORCION1") {
               // Graficheck always gets the two-box form, so a zero portion becomes three spaces
               // there, while other models print nothing for zero and the plain number otherwise.
               if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
                  valueToReturn = DesglosaElCampoPorcion(valInsForma02.Porcion1);
                  refVarEspecial.SetContentString(valueToReturn);
               } else if (valInsForma02.Porcion1 == 0) {
                  refVarEspecial.SetContentString("");
               } else {
                  refVarEspecial.SetContentString(LibConvert.ToStr(valInsForma02.Porcion1));
               }
            } else if (refVarEspecial.FieldName == "PORCION2") {
               // Same rule as PORCION1, but the value is the total number of portions.
               if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
                  valueToReturn = DesglosaElCampoPorcion(valInsForma02.TotalPorciones);
                  refVarEspecial.SetContentString(valueToReturn);
               } else if (valInsForma02.TotalPorciones == 0) {
                  refVarEspecial.SetContentString("");
               } else {
                  refVarEspecial.SetContentString(LibConvert.ToStr(valInsForma02.TotalPorciones));
               }
            } else if (refVarEspecial.FieldName == "PLAZO") {
               refVarEspecial.SetContentString(valInsForma02.FechaPagoPlazoEnDias);
            } else if (refVarEspecial.FieldName == "CODIGOCLASIFICADOR") {
               refVarEspecial.SetContentString(valInsForma02.CodigoClasificador);
            } else if (refVarEspecial.FieldName == "CODIGODESCRIPCION") {
               refVarEspecial.SetContentString(valInsForma02.DescripcionDelCodigo);
            } else if (refVarEspecial.FieldName == "MONTOAPAGAR") {
               refVarEspecial.SetContentNumeric(valInsForma02.MontoAPagar);
            } else if (refVarEspecial.FieldName == "FECHADESDE") {
               // For Graficheck the text from BuildFechaDesde is replaced by the box breakdown of
               // FechaDesde.
               if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
                  tempFechaDesde = DesglosaLaFechaParaPlanillaDeCuadros(valInsForma02.FechaDesde);
                  refVarEspecial.SetContentString(tempFechaDesde);
               } else {
                  refVarEspecial.SetContentString(tempFechaDesde);
               }
            } else if (refVarEspecial.FieldName == "FECHAHASTA") {
               if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
                  tempFechaHasta = DesglosaLaFechaParaPlanillaDeCuadros(valInsForma02.FechaHasta);
                  refVarEspecial.SetContentString(tempFechaHasta);
               } else {
                  refVarEspecial.SetContentString(tempFechaHasta);
               }
            } else if (refVarEspecial.FieldName == "MONTOENEFECTIVO") {
               // The three amount fields share one helper, which blanks them when distribution is
               // not printed.
               HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsForma02.MontoEnEfectivo, valInsForma02.ModeloDeForma02, valImprimirDistribucion);
            } else if (refVarEspecial.FieldName == "MONTOENBONOS") {
               HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsForma02.MontoEnBonos, valInsForma02.ModeloDeForma02, valImprimirDistribucion);
            } else if (refVarEspecial.FieldName == "MONTOENCERTIFICADOS") {
               HasElSetContentDeMontosEnPlanillaDePago(ref refVarEspecial, valInsForma02.MontoEnCertificados, valInsForma02.ModeloDeForma02, valImprimirDistribucion);
            } else if (refVarEspecial.FieldName == "CIUDADLUGAR") {
               refVarEspecial.SetContentString(valInsForma02.CiudadLugar);
            } else if (refVarEspecial.FieldName == "TRIBUTO") {
               // Tributo and, further down, CodigoClasificador are written as arrays of 2 and 9
               // positions.
               refVarEspecial.SetContentArray(valInsForma02.Tributo, 2);
            } else if (refVarEspecial.FieldName == "MONTOEFECTIVOENCADENA") {
               // The ENCADENA fields give box-spaced amounts; each is empty when its amount is not
               // positive or when distribution is not printed.
               valueToReturn = BuildMontoParaPlanillaDeCuadros(valInsForma02.MontoEnEfectivo, valImprimirDistribucion);
               refVarEspecial.SetContentString(valueToReturn);
            } else if (refVarEspecial.FieldName == "MONTOCHEQUEENCADENA") {
               valueToReturn = BuildMontoParaPlanillaDeCuadros(valInsForma02.MontoEnChequeGerencia, valImprimirDistribucion);
               refVarEspecial.SetContentString(valueToReturn);
            } else if (refVarEspecial.FieldName == "MONTOCERTIFICADOENCADENA") {
               valueToReturn = BuildMontoParaPlanillaDeCuadros(valInsForma02.MontoEnCertificados, valImprimirDistribucion);
               refVarEspecial.SetContentString(valueToReturn);
            } else if (refVarEspecial.FieldName == "MONTOBONOSENCADENA") {
               valueToReturn = BuildMontoParaPlanillaDeCuadros(valInsForma02.MontoEnBonos, valImprimirDistribucion);
               refVarEspecial.SetContentString(valueToReturn);
            } else if (refVarEspecial.FieldName == "MONTOBONOSDPNENCADENA") {
               valueToReturn = BuildMontoParaPlanillaDeCuadros(valInsForma02.MontoEnBonosDPN, valImprimirDistribucion);
               refVarEspecial.SetContentString(valueToReturn);
            } else if (refVarEspecial.FieldName == "MONTOAPAGARENCADENA") {
               // The total to pay passes true as the distribution flag, so it is boxed whenever it
               // is positive, whatever valImprimirDistribucion says.
               valueToReturn = BuildMontoParaPlanillaDeCuadros(valInsForma02.MontoAPagar, true);
               refVarEspecial.SetContentString(valueToReturn);
            } else if (refVarEspecial.FieldName == "CC") {
               refVarEspecial.SetContentArray(valInsForma02.CodigoClasificador, 9);
            } else {
               // An unknown name leaves the variable untouched and reports false to the caller.
               result = false;
            }//if
         } //if
         return result;
      }//TraduceVarEspecial

      #endregion Metodos Publicos
      #region Metodos Privados
      /// <summary>
      /// Builds the start date as day, month and year text; the four older models put one space
      /// after the day and two after the month, and all other models put two after each.
      /// </summary>
      private static string BuildFechaDesde(clsForma02Nav valInsForma02) {
         string valueToReturn = "";
         if (valInsForma02.ModeloDeForma02 == "FORM02_H99_GraficasAlejandrina" ||
             valInsForma02.ModeloDeForma02 == "FORM02_H2000_Manpa" ||
             valInsForma02.ModeloDeForma02 == "FORM02_H99_SinIdentificacion" ||
             valInsForma02.ModeloDeForma02 == "FORM02_H2001_ABCFormasYSistemas") {
            valueToReturn = LibConvert.ToStr(valInsForma02.FechaDesde.Day) + " " + LibConvert.ToStr(valInsForma02.FechaDesde.Month) + "  " + LibConvert.ToStr(valInsForma02.FechaDesde.Year);
         } else if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
            valueToReturn = LibConvert.ToStr(valInsForma02.FechaDesde.Day) + "  " +
                            LibConvert.ToStr(valInsForma02.FechaDesde.Month) + "  " +
                            LibConvert.ToStr(valInsForma02.FechaDesde.Year);
         } else {
            valueToReturn = LibConvert.ToStr(valInsForma02.FechaDesde.Day) + "  " +
                            LibConvert.ToStr(valInsForma02.FechaDesde.Month) + "  " +
                            LibConvert.ToStr(valInsForma02.FechaDesde.Year);
         }
         return valueToReturn;
      }//BuildFechaDesde

      /// <summary>
      /// Builds the end date; the four older models and Graficheck put two spaces after the day and
      /// one after the month, with an extra space before the year only for
      /// FORM02_H99_SinIdentificacion, while any other model uses two spaces after each part.
      /// </summary>
      private static string BuildFechaHasta(clsForma02Nav valInsForma02) {
         Byte nroDeEspacios = 0;
         string valueToReturn = "";
         if (valInsForma02.ModeloDeForma02 == "FORM02_H99_SinIdentificacion") {
            nroDeEspacios = 1;
         }
         if (valInsForma02.ModeloDeForma02 == "FORM02_H99_GraficasAlejandrina" ||
             valInsForma02.ModeloDeForma02 == "FORM02_H2000_Manpa" ||
             valInsForma02.ModeloDeForma02 == "FORM02_H99_SinIdentificacion" ||
             valInsForma02.ModeloDeForma02 == "FORM02_H2001_ABCFormasYSistemas") {
            valueToReturn = LibConvert.ToStr(valInsForma02.FechaHasta.Day) + "  " +
                            LibConvert.ToStr(valInsForma02.FechaHasta.Month) + " " +
                            LibText.NSpaces(nroDeEspacios) + LibConvert.ToStr(valInsForma02.FechaHasta.Year);
         } else if (valInsForma02.ModeloDeForma02 == "FORM02_F2008_Graficheck") {
            valueToReturn = LibConvert.ToStr(valInsForma02.FechaHasta.Day) + "  " +
                            LibConvert.ToStr(valInsForma02.FechaHasta.Month) + " " +
                            LibText.NSpaces(nroDeEspacios) + LibConvert.ToStr(valInsForma02.FechaHasta.Year);
         } else {
            valueToReturn = LibConvert.ToStr(valInsForma02.FechaHasta.Day) + "  " +
                            LibConvert.ToStr(valInsForma02.FechaHasta.Month) + "  " +
                            LibConvert.ToStr(valInsForma02.FechaHasta.Year);
         }
         return valueToReturn;
      }//BuildFechaHasta

      /// <summary>
      /// When distribution is not printed, the amount is replaced by spaces: 28 for the three
      /// listed models and 26 for the rest. Otherwise it is written as a number whose negatives
      /// follow the general parentheses setting.
      /// </summary>
      public static void HasElSetContentDeMontosEnPlanillaDePago(ref LibObSpecialVar refVarEspecial, decimal valNumeric, string valModeloPlanilla, bool valImprimirDistribucion) {
         if (!valImprimirDistribucion) {
            if (valModeloPlanilla == "FORM02_H94_FormasFederal" ||
                valModeloPlanilla == "FORM02_H95_ABCFormasYSistemas" ||
                valModeloPlanilla == "FORM02_H96_Manpa") {
               refVarEspecial.SetContentString(LibText.NSpaces(28));
            } else {
               refVarEspecial.SetContentString(LibText.NSpaces(26));
            }
         } else {
            refVarEspecial.SetContentNumeric(valNumeric,clsParametrosGeneralesActual.MostrarNegativoEntreParentesis);
         }
      }//HasElSetContentDeMontosEnPlanillaDePago

      /// <summary>
      /// Spreads a positive amount over boxes: each integer digit is followed by a space, two more
      /// spaces come before the decimals, which are spaced the same way, and the text is
      /// left-padded to 28 characters. For 6554,55 that gives 14 characters, so 14 spaces go in
      /// front. A non-positive amount or a false flag gives an empty string, and text of 28
      /// characters or more is not padded.
      /// </summary>
      private static string BuildMontoParaPlanillaDeCuadros(decimal valMonto, bool valImprimirDistribucion) {
         string resultado = "" ,tempMontoConNSeparadoresEnVez;
         int nroCamposDeCuadro = 28, indexOfSeparador ,longitud ;
         string parteEntera, parteDecimal;
         string currSeparator = LibConvert.CurrentDecimalSeparator();
         if (valMonto > 0) {
            if (valImprimirDistribucion) {
               tempMontoConNSeparadoresEnVez = LibConvert.ToStr(valMonto);
               // Removes whichever of comma and dot is not the current decimal separator, so only
               // the decimal separator splits the digits.
               if(currSeparator == ".")
                  tempMontoConNSeparadoresEnVez = LibString.EraseInvalidCharsFromText(tempMontoConNSeparadoresEnVez, ",");
               else
                  tempMontoConNSeparadoresEnVez = LibString.EraseInvalidCharsFromText(tempMontoConNSeparadoresEnVez, ".");

               longitud = LibString.Len(tempMontoConNSeparadoresEnVez) - 1;// 6554,55
               indexOfSeparador = LibString.IndexOf(tempMontoConNSeparadoresEnVez,currSeparator); if(indexOfSeparador < 0) indexOfSeparador = 0;//2
               // Takes the text before the separator as the integer part and leaves the rest, the
               // decimals, in the variable.
               parteEntera = LibText.ExtractUntilSeparatorAndCut(ref tempMontoConNSeparadoresEnVez,currSeparator);//6554
               parteDecimal = tempMontoConNSeparadoresEnVez;//55
               for (int sizeOfParteEntera = 0; sizeOfParteEntera < LibString.Len(parteEntera); sizeOfParteEntera++) {
                  resultado += parteEntera[sizeOfParteEntera] + " ";
               }
               resultado += "  ";
               for (int sizeOfParteDecimal = 0; sizeOfParteDecimal < LibString.Len(parteDecimal); sizeOfParteDecimal++) {
                  resultado += parteDecimal[sizeOfParteDecimal] + " ";
               }
               // Padding goes at the start, so the digits end at the right edge of the
               // 28-character area.
               if(LibString.Len(resultado) < nroCamposDeCuadro)
                  resultado = LibString.InsertAt(resultado,LibString.NCar(' ',nroCamposDeCuadro - LibString.Len(resultado)),0);
            }
         }
         return resultado;
      }//BuildMontoParaPlanillaDeCuadros

      /// <summary>
      /// Removes the slashes from the date's text and follows each remaining character by one
      /// space, or by two after the second and fourth characters. If the text is 05/03/2009, the
      /// result is 0 5  0 3  2 0 0 9 with a trailing space, 18 characters in all.
      /// </summary>
      private static string DesglosaLaFechaParaPlanillaDeCuadros(DateTime valFecha) {
         string resultado = "";
         string tempFecha = LibConvert.ToStr(valFecha);
         tempFecha = LibString.Replace(tempFecha, "/", "");
         byte spaceCount = 2;
         for (int size = 0; size < (LibString.Len(tempFecha)); size++) {
            if(size == 1 || size == 3) spaceCount=2;else spaceCount=1;
            resultado = resultado +LibString.Mid(tempFecha, size, 1) + LibString.Space(spaceCount);
         }
         return resultado;
      }//DesglosaLaFechaParaPlanillaDeCuadros

      /// <summary>
      /// Renders a portion as two boxes: zero becomes three spaces, a single digit gets a leading
      /// zero, and the first two characters are joined by a space, so 3 gives 0 3 and 12 gives 1 2.
      /// </summary>
      private static string DesglosaElCampoPorcion(int valPorcion) {
         string resultado = "";
         string tempValPorcion = LibConvert.ToStr(valPorcion);
         if (valPorcion == 0) {
            resultado = "   ";
         } else {
            if (LibString.Len(tempValPorcion) == 1) {
               tempValPorcion = LibString.InsertAt(tempValPorcion, "0", 0);
            }
            resultado = tempValPorcion[0] + " "+tempValPorcion[1];
         }//if
         return resultado;
      }//DesglosaElCampoPorcion
      #endregion Metodos Privados
   }//clsForma02Traduc
}//namespace Der
