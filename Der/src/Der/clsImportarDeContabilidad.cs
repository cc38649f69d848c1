/*
 * Imports accounting data from an exported text file into the statement boxes (DatosContables) of
 * a DPJ26 or DPN25 declaration, picking the navigator by whether the current company is a legal or
 * a natural person. ImportarDatos drives the work: it loads the declaration, opens the file,
 * checks the five header lines against the company and period, and runs a validation pass that
 * logs bad lines to a dated result file. After the user agrees, a second pass over the same reader
 * writes the amounts. When the declaration uses working papers, each imported amount also goes
 * into its paper as a "Saldo Contable" row, and the statement is rebuilt from the papers before it
 * is calculated and saved. Parsing state lives in fields, so for each line DistribuyeLaLinea must
 * run before ColocaElValorEnLasCasillasDelEstadoDemostrativo, which reads the section, box and
 * amount it set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibCyretra.IOMng;
using LibDb;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der
{
    /// <summary>
    /// One instance serves one import: the result file name is fixed at construction, and the
    /// constructor is the only place that sets mHuboError to false.
    /// </summary>
    public class clsImportarDeContabilidad
    {
        /// <summary>
        /// A single reader is shared by the header check, the validation pass and the second pass,
        /// which rewinds it; SeAbrenLosArchivos opens it and ImportarDatos closes it.
        /// </summary>
        StreamReader mArchivoDeTexto;
        /// <summary>
        /// Path of the dated result file that collects rejected lines; it is also handed to
        /// DecideIfContinueImporting so the user can see it.
        /// </summary>
        string mNombreArchivoDeResultadoImportacion;
        /// <summary>
        /// InstanciaLaClaseQueCorresponda creates only the navigator that matches the company type
        /// and the other stays null, so every branch on EsUnaPersonaJuridica must use the matching
        /// one.
        /// </summary>
        clsDPJ26Nav insDPJ26Local;
        clsDPN25Nav insDPN25Local;
        /// <summary>
        /// Section, box and amount of the last parsed line, with mLineaCorrecta telling whether
        /// they can be used; DistribuyeLaLinea writes them and
        /// ColocaElValorEnLasCasillasDelEstadoDemostrativo reads them.
        /// </summary>
        eSeccionEdoDemostrativo mSeccionEdoDemostrativo;
        /// <summary>
        /// Last line read. After the header check it holds the fifth header line (the currency
        /// code), which ImportarDatos passes on to both data passes.
        /// </summary>
        string mLineaDeArchivoLeida;
        bool mLineaCorrecta;
        int mCasillaEdoDemostrativoNum;
        decimal mMontoEnLinea;
        string mMensajeDeError;
        /// <summary>
        /// Starts true in the second pass and turns false only when the user picks Salir in the
        /// working-papers prompt, which stops both the paper update and the final save.
        /// </summary>
        bool mEliminaOLimpiaLosPapelesDeTrabajo;
        clsPapelesDeTrabajoNav insPapelesDeTrabajo;
        bool mHuboError;
        clsDetallePapelesDeTrabajoNav insDetallePapeles;
        /// <summary>
        /// Set once the third header line is one of the two person-type labels; otherwise the file
        /// is treated as foreign and the import is cancelled.
        /// </summary>
        bool mElArchivoTxtEsElEsperado;
        /// <summary>
        /// Copied from the declaration by AsignaDefinitivayValoresSegunTipoDePersona. A consecutive
        /// of 0 means the declaration has no working-papers record yet.
        /// </summary>
        bool mTienePapelesDeTrabajo;
        int mConsecutivoPapelesDeTrabajo;
        /// <summary>
        /// Fifth header line, compared with the declaration's currency to decide whether amounts
        /// need converting.
        /// </summary>
        string mCodigoMonedaArch;

        public clsImportarDeContabilidad()
        {
            // One result file per logic unit and day: the date key makes every import on the same
            // day use the same name, and SeAbrenLosArchivos deletes the old file before each
            // import.
            mNombreArchivoDeResultadoImportacion = LibWorkPaths.LogicUnitDir + LibConvert.DateToKeyOrder(LibDate.Today()) + "_ResultadoDeImportacion.txt";
            mHuboError = false;
            mElArchivoTxtEsElEsperado = false;
        }

        public string NombreArchivoDeResultadoImportacion()
        {
            return mNombreArchivoDeResultadoImportacion;
        }

        public void AbreElArchivoDeImportacion(string valPathAndFileName)
        {
            // Any exception raised while opening is caught and reported by SeAbrenLosArchivos,
            // which then returns false.
            mArchivoDeTexto = LibCyretra.Base.LibImportData.GetFileImportacion(valPathAndFileName);
        }

        public void CierraElArchivoDeImportacion()
        {
            LibCyretra.Base.LibImportData.CloseFileImportacion(mArchivoDeTexto);
        }

        /// <summary>
        /// Reads and checks the five header lines in a fixed order: RIF, company name, person type,
        /// period and currency code. Each mismatch adds a message to vMsgErr, and the raw values
        /// are joined with ";" into vCampoDif for the warning form. It must run right after
        /// opening, because the validation pass continues from where this leaves the shared reader.
        /// </summary>
        public bool LaEmpresaYElPeriodoCoincidenOElUsuarioPulsoContinuar(string valLblFechaDesde, string valLblFechaHasta)
        {
            // The form is created up front but shown only for a recognized file that has
            // mismatches.
            frmImportacionDeContabilidadAdvertencia frmAdvertencia = new frmImportacionDeContabilidadAdvertencia();
            bool vSeContinuaImportando = true;
            string vCampoDif = "";
            string vMsgErr = "";
            LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
            mLineaDeArchivoLeida = LibImportData.CleanTextForDOSImport(mLineaDeArchivoLeida);
            vCampoDif = mLineaDeArchivoLeida;
            // RIF and name are compared case-insensitively after CleanTextForDOSImport, while the
            // period and currency lines are used exactly as read.
            if (LibString.UCase(clsCompaniaActual.NumeroDeRIF) != LibString.UCase(mLineaDeArchivoLeida))
            {
                vMsgErr = "No coincide el Número de RIF; ";
                vSeContinuaImportando = false;
            }
            LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
            mLineaDeArchivoLeida = LibImportData.CleanTextForDOSImport(mLineaDeArchivoLeida);
            vCampoDif = vCampoDif + ";" + mLineaDeArchivoLeida;
            if (LibString.UCase(clsCompaniaActual.Nombre) != LibString.UCase(mLineaDeArchivoLeida))
            {
                vMsgErr = vMsgErr + "No coincide la Razón Social; ";
                vSeContinuaImportando = false;
            }
            LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
            mLineaDeArchivoLeida = LibImportData.CleanTextForDOSImport(mLineaDeArchivoLeida);
            vCampoDif = vCampoDif + ";" + mLineaDeArchivoLeida;
            // The person-type label must match the company type exactly, case included, but the
            // recognition check below ignores case. A label in different case therefore identifies
            // the file and still reports a type mismatch.
            if (((clsCompaniaActual.EsUnaPersonaJuridica() == true) && (mLineaDeArchivoLeida != "DPJ-Persona Jurídica"))
                || ((clsCompaniaActual.EsUnaPersonaNatural() == true) && (mLineaDeArchivoLeida != "DPN-Persona Natural")))
            {
                vMsgErr = vMsgErr + "No coincide el Tipo de Persona; ";
                vSeContinuaImportando = false;
            }
            if ((LibString.UCase(mLineaDeArchivoLeida) == LibString.UCase("DPJ-Persona Jurídica")) || (LibString.UCase(mLineaDeArchivoLeida) == LibString.UCase("DPN-Persona Natural")))
            {
                mElArchivoTxtEsElEsperado = true;
            }
            LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
            vCampoDif = vCampoDif + ";" + mLineaDeArchivoLeida;
            if (LasFechasCoincidenConPlanillaActual(mLineaDeArchivoLeida, valLblFechaDesde, valLblFechaHasta) == false)
            {
                vMsgErr = vMsgErr + "No coincide el Período";
                vSeContinuaImportando = false;
            }
            LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
            // The currency line is stored without cleaning, and
            // ColocaElValorEnLasCasillasDelEstadoDemostrativo compares it exactly with "VEB".
            mCodigoMonedaArch = mLineaDeArchivoLeida;
            // An unrecognized file gets only an alert and never the warning form. The form appears
            // only for a recognized file with mismatches, and then the user's button becomes the
            // result.
            if (mElArchivoTxtEsElEsperado == false)
            {
                LibMsg.Alert("El archivo indicado no se corresponde con el que se exporta a partir del sistema de contabilidad. Verifique su contenido. El proceso será cancelado.", "ADVERTENCIA");
            }
            else if (vSeContinuaImportando == false)
            {
                frmAdvertencia.InicializaValoresDeLosControles(vCampoDif, vMsgErr, valLblFechaDesde, valLblFechaHasta);
                frmAdvertencia.ShowDialog();
                vSeContinuaImportando = frmAdvertencia.ContinueImporting;
            }
            return vSeContinuaImportando;
        }

        /// <summary>
        /// Splits the period line at "-" and compares the first piece with varlblFechaDesde and the
        /// second with varlblFechaHasta as plain strings. For example, a line "A-B" matches only
        /// when the two labels are exactly "A" and "B".
        /// </summary>
        bool LasFechasCoincidenConPlanillaActual(string valLinea, string varlblFechaDesde, string varlblFechaHasta)
        {
            string vDelimiter, vAno, vMes;
            bool vSuccess = false;
            vDelimiter = "-";
            vAno = LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, vDelimiter);
            vMes = LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, vDelimiter);
            if ((varlblFechaDesde == vAno) && (varlblFechaHasta == vMes))
            {
                vSuccess = true;
            }
            return vSuccess;
        }

        /// <summary>
        /// Validation pass. The parameter shadows the field and receives the fifth header line, so
        /// the pass runs only when that currency line is not empty. It sends every remaining line
        /// through DistribuyeLaLinea, which logs each bad line and sets mHuboError; no amount
        /// reaches the declaration here.
        /// </summary>
        public void ChequeaLaIntegridadDeDatos(string mLineaDeArchivoLeida)
        {
            if (mLineaDeArchivoLeida != "")
            {
                bool hayMasLineas = LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
                while (hayMasLineas)
                {
                    DistribuyeLaLinea(mLineaDeArchivoLeida);
                    hayMasLineas = LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
                }
            }
        }

        /// <summary>
        /// Parses a fixed-width line: two characters of section, two of box, then eighteen of
        /// amount. For "03" + "05" + an 18-character amount, section 3 must not exceed the last
        /// eSeccionEdoDemostrativo value, box 5 must be within the box enum of that section, and
        /// only then is the amount converted.
        /// </summary>
        void DistribuyeLaLinea(string mLineaDeArchivoLeida)
        {
            mLineaCorrecta = true;
            int vCasillaEdoDemostrativoNum = 0;
            mCasillaEdoDemostrativoNum = 0;
            mMontoEnLinea = 0;
            string montoString, seccionEdoDemostrativoString, casillaEdoDemostrativoString;
            seccionEdoDemostrativoString = LibString.Mid(mLineaDeArchivoLeida, 0, 2);
            casillaEdoDemostrativoString = LibString.Mid(mLineaDeArchivoLeida, 2, 2);
            montoString = LibString.Mid(mLineaDeArchivoLeida, 4, 18);
            if ((LibConvert.IsNumeric(seccionEdoDemostrativoString) == true) && (LibConvert.IsNumeric(casillaEdoDemostrativoString) == true) && (LibConvert.IsNumeric(montoString) == true))
            {
                vCasillaEdoDemostrativoNum = LibImportData.ToInt(seccionEdoDemostrativoString.Trim());
                if ((vCasillaEdoDemostrativoNum < 0) || (vCasillaEdoDemostrativoNum > new clsESeccionEdoDemostrativo().LastEnum()))
                {
                    mLineaCorrecta = false;
                }
                else
                {
                    mSeccionEdoDemostrativo = (eSeccionEdoDemostrativo)vCasillaEdoDemostrativoNum;
                }

                if (mLineaCorrecta == true)
                {
                    mCasillaEdoDemostrativoNum = LibImportData.ToInt(casillaEdoDemostrativoString.Trim());
                    // A section value that is in range but is not one of these three cases passes
                    // with no range check on its box.
                    switch (mSeccionEdoDemostrativo)
                    {
                        case eSeccionEdoDemostrativo.Ingresos:
                            if ((mCasillaEdoDemostrativoNum < 0) || (mCasillaEdoDemostrativoNum > new clsEIngresosPropiosActividad().LastEnum()))
                            {
                                mLineaCorrecta = false;
                            }
                            break;
                        case eSeccionEdoDemostrativo.CostoDeVentas:
                            if ((mCasillaEdoDemostrativoNum < 0) || (mCasillaEdoDemostrativoNum > new clsECostoDeVentas().LastEnum()))
                            {
                                mLineaCorrecta = false;
                            }
                            break;
                        case eSeccionEdoDemostrativo.Gastos:
                            if ((mCasillaEdoDemostrativoNum < 0) || (mCasillaEdoDemostrativoNum > new clsEGastos().LastEnum()))
                            {
                                mLineaCorrecta = false;
                            }
                            break;
                    }
                }
                // The amount stays 0 on a rejected line, and mCasillaEdoDemostrativoNum also stays
                // 0 when the section was out of range.
                if (mLineaCorrecta == true)
                {
                    mMontoEnLinea = LibImportData.ToDec(montoString.Trim());
                }
            }
            else
            {
                mLineaCorrecta = false;
            }
            // Each rejected line sets mHuboError and appends its three raw pieces to the result
            // file.
            if (mLineaCorrecta == false)
            {
                mHuboError = true;
                EscribeDatosEnArchivoDeError(seccionEdoDemostrativoString, casillaEdoDemostrativoString, montoString);
            }
        }

        /// <summary>
        /// Writes mMontoEnLinea into DatosContables of the declaration slot for the current section
        /// and box, so it must follow a successful DistribuyeLaLinea. Income boxes map directly to
        /// their index, cost boxes go through DeterminaCasillaCostoDeVentas, and expense boxes are
        /// shifted by 36, so expense box 2 lands in index 38.
        /// </summary>
        void ColocaElValorEnLasCasillasDelEstadoDemostrativo()
        {
            eCostoDeVentas vCosto;
            string vCodMonPlanTemp = "";
            DateTime vFechaInicDeVigenciaBs = clsLibDer.FechaInicioVigenciaBolivarFuerte();
            // Looked up again for every line; the lookup also creates the navigator if it is still
            // null.
            vCodMonPlanTemp = AsignaCodMonDePlanillaCorrespondiente();
            // The amount is converted only when the declaration is in VEF and the file says VEB,
            // through ConvierteMontoALaFecha with the Bolivar Fuerte start date. Every other pair
            // of codes leaves the amount unchanged.
            if ((vCodMonPlanTemp == "VEF") && (mCodigoMonedaArch == "VEB"))
            {
                mMontoEnLinea = ConvertirBolivarABolivarFuerte(mMontoEnLinea, vFechaInicDeVigenciaBs);
            }     
            switch (mSeccionEdoDemostrativo)
            {
                case eSeccionEdoDemostrativo.Ingresos:
                    if (clsCompaniaActual.EsUnaPersonaJuridica())
                    {
                        insDPJ26Local.ArrayDPJEstadoDemostrativo[mCasillaEdoDemostrativoNum].DatosContables = mMontoEnLinea;
                    }
                    else
                    {
                        insDPN25Local.ArrayDPNEstadoDemostrativo[mCasillaEdoDemostrativoNum].DatosContables = mMontoEnLinea;
                    }
                    break;
                case eSeccionEdoDemostrativo.CostoDeVentas:
                    vCosto = (eCostoDeVentas)mCasillaEdoDemostrativoNum;
                    if (clsCompaniaActual.EsUnaPersonaJuridica())
                    {
                        insDPJ26Local.ArrayDPJEstadoDemostrativo[DeterminaCasillaCostoDeVentas(vCosto)].DatosContables = mMontoEnLinea;
                    }
                    else
                    {
                        insDPN25Local.ArrayDPNEstadoDemostrativo[DeterminaCasillaCostoDeVentas(vCosto)].DatosContables = mMontoEnLinea;
                    }
                    break;
                case eSeccionEdoDemostrativo.Gastos:
                    if (clsCompaniaActual.EsUnaPersonaJuridica())
                    {
                        insDPJ26Local.ArrayDPJEstadoDemostrativo[mCasillaEdoDemostrativoNum + 36].DatosContables = mMontoEnLinea;
                    }
                    else
                    {
                        insDPN25Local.ArrayDPNEstadoDemostrativo[mCasillaEdoDemostrativoNum + 36].DatosContables = mMontoEnLinea;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the currency code of the loaded declaration for the current company type,
        /// creating the navigator first if needed.
        /// </summary>
        string AsignaCodMonDePlanillaCorrespondiente()
        {
            string vCodMonPlanTemp = "";
            InstanciaLaClaseQueCorresponda();
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                vCodMonPlanTemp = insDPJ26Local.CodigoMoneda;
            }
            else
            {
                vCodMonPlanTemp = insDPN25Local.CodigoMoneda;
            }
            return vCodMonPlanTemp;
        }

        /// <summary>
        /// Maps each listed cost-of-sales box to the statement index with the same number, so
        /// CV20ComprasNetasMateriaPrima goes to 20. Any value not listed falls back to 12.
        /// </summary>
        int DeterminaCasillaCostoDeVentas(eCostoDeVentas valCosto)
        {
            int vCasillaCostoDeVenta = 12;
            switch (valCosto)
            {
                case eCostoDeVentas.CV12InventarioInicial: vCasillaCostoDeVenta = 12; break;
                case eCostoDeVentas.CV13ComprasNetasNacionales: vCasillaCostoDeVenta = 13; break;
                case eCostoDeVentas.CV14ComprasNetasExterior: vCasillaCostoDeVenta = 14; break;
                case eCostoDeVentas.CV17MenosInventarioFinal: vCasillaCostoDeVenta = 17; break;
                case eCostoDeVentas.CV19InvInicialMateriasPrimas: vCasillaCostoDeVenta = 19; break;
                case eCostoDeVentas.CV20ComprasNetasMateriaPrima: vCasillaCostoDeVenta = 20; break;
                case eCostoDeVentas.CV21MenosInvFinalMatPrimas: vCasillaCostoDeVenta = 21; break;
                case eCostoDeVentas.CV22ManodeObraDirecta: vCasillaCostoDeVenta = 22; break;
                case eCostoDeVentas.CV24OtrasRemuneraciones: vCasillaCostoDeVenta = 24; break;
                case eCostoDeVentas.CV25Contribuciones: vCasillaCostoDeVenta = 25; break;
                case eCostoDeVentas.CV26CompradeBienesServicios: vCasillaCostoDeVenta = 26; break;
                case eCostoDeVentas.CV27InvInicProdenProceso: vCasillaCostoDeVenta = 27; break;
                case eCostoDeVentas.CV28MenosInvFinalProdProces: vCasillaCostoDeVenta = 28; break;
                case eCostoDeVentas.CV29InvInicProductTerminados: vCasillaCostoDeVenta = 29; break;
                case eCostoDeVentas.CV30MenosInvFinalProdTermin: vCasillaCostoDeVenta = 30; break;
                case eCostoDeVentas.CV32OtrosCostosdeVentas: vCasillaCostoDeVenta = 32; break;
                case eCostoDeVentas.CV33CostosdeServicios: vCasillaCostoDeVenta = 33; break;
            }
            return vCasillaCostoDeVenta;
        }
       
        /// <summary>
        /// Appends one line per rejected record to the dated result file, holding section, box and
        /// amount as read so the user can find the line.
        /// </summary>
        void EscribeDatosEnArchivoDeError(string valSeccionEdoDemostrativo, string valCasillaEdoDemostrativo, string valMonto)
        {
            string vLineaDeArchivo = GeneraMensajeDeError(valSeccionEdoDemostrativo, valCasillaEdoDemostrativo, valMonto);
            LibFile.WriteLineInFile(NombreArchivoDeResultadoImportacion(), vLineaDeArchivo);
        }

        private string GeneraMensajeDeError(string valSeccionEdoDemostrativo, string valCasillaEdoDemostrativo, string valMonto)
        {
            // The three pieces are joined with no separator, so section "03", box "05" and the
            // amount appear as one run of characters.
            string vMensajeDeError = "El siguiente registro presenta datos no válidos, revise y vuelva a hacer la importación: "
                + valSeccionEdoDemostrativo + valCasillaEdoDemostrativo + valMonto;
            return vMensajeDeError;
        }

        /// <summary>
        /// Deletes the previous result file of the same day before opening the import file, so the
        /// error log covers only this import. An exception from the delete or the open is shown and
        /// returned as false, and ImportarDatos then shows the "No se pudo abrir" alert.
        /// </summary>
        bool SeAbrenLosArchivos(string mPathDelArchivoAEjecutar)
        {
            bool vSeAbrioElArchivo = false;
            try
            {
                if (LibIO.FileExists(NombreArchivoDeResultadoImportacion()))
                {
                    LibIO.DeleteFile(NombreArchivoDeResultadoImportacion());
                }
                AbreElArchivoDeImportacion(mPathDelArchivoAEjecutar);
                vSeAbrioElArchivo = true;
            }
            catch (Exception vEx)
            {
                LibError.Show(vEx);
            }
            return vSeAbrioElArchivo;
        }

        void EscribeElEncabezadoDelReporteDeError()
        {
            LibFile.WriteLineInFile(NombreArchivoDeResultadoImportacion(), "");
            LibFile.WriteLineInFile(NombreArchivoDeResultadoImportacion(), LibARGenericReport.MarkOfTitle + LibText.NSpaces(22) + "Resultado de la Importación de Contabilidad");
            LibFile.WriteLineInFile(NombreArchivoDeResultadoImportacion(), "");
        }

        /// <summary>
        /// Entry point. FechaDeApertura and FechaDeCierre are the period pieces the header check
        /// expects, and valConsecutivoPlanilla selects the declaration; if that is not found,
        /// nothing happens and no message is shown. The steps run in order: header check,
        /// validation pass, user decision on errors, clearing the statement, second pass. The file
        /// is closed whenever it was opened, even when the header was rejected.
        /// </summary>
        public void ImportarDatos(Form refOwner, string FechaDeApertura, string FechaDeCierre, string mPathDelArchivoAEjecutar, int valConsecutivoPlanilla)
        {
            insDetallePapeles = new clsDetallePapelesDeTrabajoNav();
            insPapelesDeTrabajo = new clsPapelesDeTrabajoNav();
            bool seContinuaImportando = true;
            // Cleared so the header check can fill it; after that it holds the currency line
            // handed to both passes.
            mLineaDeArchivoLeida = "";
            InstanciaLaClaseQueCorresponda();
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                if (insDPJ26Local.SearchAndSetPlanillaAndDetailByConsecutivoPlanilla(valConsecutivoPlanilla) == true)
                {
                    if (SeAbrenLosArchivos(mPathDelArchivoAEjecutar) == true)
                    {
                        seContinuaImportando = LaEmpresaYElPeriodoCoincidenOElUsuarioPulsoContinuar(FechaDeApertura, FechaDeCierre);
                        if (seContinuaImportando == true)
                        {
                            ChequeaLaIntegridadDeDatos(mLineaDeArchivoLeida);
                            if (mHuboError == true)
                            {
                                // When errors were logged, the user decides with the result file
                                // in view whether to import anyway. In the second pass bad lines
                                // are skipped either way.
                                seContinuaImportando = LibImportData.DecideIfContinueImporting(refOwner, NombreArchivoDeResultadoImportacion(), "Contabilidad");
                            }
                            if (seContinuaImportando == true)
                            {
                                // Every statement box is zeroed first, so boxes missing from the
                                // file end up at 0 instead of keeping older amounts.
                                LimpiaEstadoDemostrativo();
                                SegundoCicloParaDistribuirlosDatos(mLineaDeArchivoLeida);
                            }
                        }
                        CierraElArchivoDeImportacion();
                    }
                    else
                    {
                        LibMsg.Alert("No se pudo abrir el archivo .txt.", "ADVERTENCIA");
                    }
                }
            }
            else
            {
                if (insDPN25Local.SearchAndSetPlanillaAndDetailByConsecutivoPlanilla(valConsecutivoPlanilla) == true)
                {
                    if (SeAbrenLosArchivos(mPathDelArchivoAEjecutar) == true)
                    {
                        seContinuaImportando = LaEmpresaYElPeriodoCoincidenOElUsuarioPulsoContinuar(FechaDeApertura, FechaDeCierre);
                        if (seContinuaImportando == true)
                        {
                            ChequeaLaIntegridadDeDatos(mLineaDeArchivoLeida);
                            // Same sequence as the legal-person branch, on the DPN25 navigator.
                            if (mHuboError == true)
                            {
                                seContinuaImportando = LibImportData.DecideIfContinueImporting(refOwner, NombreArchivoDeResultadoImportacion(), "Contabilidad");
                            }
                            if (seContinuaImportando == true)
                            {
                                LimpiaEstadoDemostrativo();
                                SegundoCicloParaDistribuirlosDatos(mLineaDeArchivoLeida);
                            }
                        }
                        CierraElArchivoDeImportacion();
                    }
                    else
                    {
                        LibMsg.Alert("No se pudo abrir el archivo .txt.", "ADVERTENCIA");
                    }
                }
            }
        }

        /// <summary>
        /// Second pass: rereads the data lines and writes each valid amount into the statement,
        /// then handles working papers and saves. The parameter serves only as the read buffer.
        /// </summary>
        void SegundoCicloParaDistribuirlosDatos(string mLineaDeArchivoLeida)
        {
            bool vHayMasLineas, vHuboImportacion;
            int vConsecutivoCasillaEDdelPrimero = 0;
            eSeccionEdoDemostrativo vSeccion;
            // AsignaDefinitivayValoresSegunTipoDePersona replaces this with the navigator for the
            // current company type; it is then passed by reference to the working-papers
            // calculation.
            LibBaseNavigator vInsEnbase = insDPJ26Local;
            AsignaDefinitivayValoresSegunTipoDePersona(ref vInsEnbase);
            vHuboImportacion = false;
            mEliminaOLimpiaLosPapelesDeTrabajo = true;
            // The second pass reuses the reader from the integrity pass: the raw stream is rewound
            // and the text the reader had buffered is dropped, so the five header lines have to be
            // skipped again before the data lines.
            mArchivoDeTexto.BaseStream.Position = 0;
            mArchivoDeTexto.DiscardBufferedData();
            vConsecutivoCasillaEDdelPrimero = 0;
            // Used only when a new working-papers record must be created;
            // BuscaPrimeraCasillaDelEDConInformacion overwrites it when a nonzero box exists.
            vSeccion = eSeccionEdoDemostrativo.CostoDeVentas; //valor por defecto
            for (int i = 0; i < 5; i = i + 1)
            {
                LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
            }
            vHayMasLineas = LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
            while (vHayMasLineas)
            {
                // Blank lines are skipped and do not count as data, but any non-empty line, even
                // an invalid one, sets vHuboImportacion.
                if (mLineaDeArchivoLeida != "")
                {
                    vHuboImportacion = true;
                    // Invalid lines are appended to the result file a second time here, since
                    // DistribuyeLaLinea logs on every call.
                    DistribuyeLaLinea(mLineaDeArchivoLeida);
                    // The next line is read before the amount is placed, which works because
                    // ColocaElValorEnLasCasillasDelEstadoDemostrativo uses only the fields
                    // DistribuyeLaLinea set.
                    vHayMasLineas = LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
                    //Si la línea en el archivo está correcta, coloca el monto
                    if (mLineaCorrecta == true)
                    {
                        ColocaElValorEnLasCasillasDelEstadoDemostrativo();
                    }
                }
                else
                {
                    vHayMasLineas = LibFile.ReadLine(mArchivoDeTexto, out mLineaDeArchivoLeida);
                }
            }
            // The loop ends only when ReadLine reports no more lines, so vHayMasLineas is always
            // false below and the final save depends only on mEliminaOLimpiaLosPapelesDeTrabajo.
            if (vHuboImportacion == true)
            {
                if (clsCompaniaActual.EsUnaPersonaJuridica())
                {
                    // The declaration is searched again by its own consecutive before the papers
                    // and the save; if that fails, nothing is saved and no message is shown.
                    if (insDPJ26Local.SearchByConsecutivoPlanilla(insDPJ26Local.ConsecutivoPlanilla, false) == true)
                    {
                        if (mTienePapelesDeTrabajo == true)
                        {
                            // A consecutive of 0 means the declaration has no working-papers
                            // record yet, so one is created, anchored on the first statement box
                            // that holds a value (none when every box is zero).
                            if (mConsecutivoPapelesDeTrabajo == 0)
                            {
                                BuscaPrimeraCasillaDelEDConInformacion(ref vConsecutivoCasillaEDdelPrimero, ref vSeccion);
                                insPapelesDeTrabajo.InsertaOModificaSegunCorresponda(mConsecutivoPapelesDeTrabajo, vConsecutivoCasillaEDdelPrimero, vSeccion);
                                mConsecutivoPapelesDeTrabajo = insPapelesDeTrabajo.ConsecutivoPapelesDeTrabajo;
                            }
                            else
                            {
                                if (insPapelesDeTrabajo.SearchByConsecutivoPapelesDeTrabajo(mConsecutivoPapelesDeTrabajo, true) == true)
                                {
                                    insPapelesDeTrabajo.SearchAndSetDetailValuesWithDataSet();
                                }
                            }
                            // The user chooses between keeping the papers, deleting them, or
                            // quitting. Quitting clears mEliminaOLimpiaLosPapelesDeTrabajo and
                            // skips both the paper update and the save.
                            EjecutaProcesosParaPapelesDetrabajo();
                            if (mEliminaOLimpiaLosPapelesDeTrabajo == true)
                            {
                                // Each imported amount is moved into the first row of its paper,
                                // then the statement is zeroed and rebuilt from all papers. The
                                // saved DatosContables therefore come from the papers, not
                                // straight from the file.
                                AgregaMontoComoSaldoContableEnLaPrimeraFila();
                                LimpiaEstadoDemostrativo();
                                insPapelesDeTrabajo.CalculaTodasLasCasillasDelEstadoDemostrativo(mConsecutivoPapelesDeTrabajo, ref vInsEnbase, clsCompaniaActual.EsUnaPersonaJuridica());
                            }
                        }
                        if ((vHayMasLineas == false) && (mEliminaOLimpiaLosPapelesDeTrabajo == true))
                        {
                            RealizaLosCalculosYGuardaLosDatosImportados();
                            LibMsg.Alert("La importación se realizó con éxito", "");
                        }
                    }
                }
                else
                {
                    // Same working-papers and save flow as the legal-person branch, on the DPN25
                    // navigator.
                    if (insDPN25Local.SearchByConsecutivoPlanilla(insDPN25Local.ConsecutivoPlanilla, false) == true)
                    {
                        if (mTienePapelesDeTrabajo == true)
                        {
                            if (mConsecutivoPapelesDeTrabajo == 0)
                            {
                                BuscaPrimeraCasillaDelEDConInformacion(ref vConsecutivoCasillaEDdelPrimero, ref vSeccion);
                                insPapelesDeTrabajo.InsertaOModificaSegunCorresponda(mConsecutivoPapelesDeTrabajo, vConsecutivoCasillaEDdelPrimero, vSeccion);
                                mConsecutivoPapelesDeTrabajo = insPapelesDeTrabajo.ConsecutivoPapelesDeTrabajo;
                            }
                            else
                            {
                                if (insPapelesDeTrabajo.SearchByConsecutivoPapelesDeTrabajo(mConsecutivoPapelesDeTrabajo, true) == true)
                                {
                                    insPapelesDeTrabajo.SearchAndSetDetailValuesWithDataSet();
                                }
                            }
                            EjecutaProcesosParaPapelesDetrabajo();
                            if (mEliminaOLimpiaLosPapelesDeTrabajo == true)
                            {
                                AgregaMontoComoSaldoContableEnLaPrimeraFila();
                                LimpiaEstadoDemostrativo();
                                insPapelesDeTrabajo.CalculaTodasLasCasillasDelEstadoDemostrativo(mConsecutivoPapelesDeTrabajo, ref vInsEnbase, clsCompaniaActual.EsUnaPersonaJuridica());
                            }
                        }
                        if ((vHayMasLineas == false) && (mEliminaOLimpiaLosPapelesDeTrabajo == true))
                        {
                            RealizaLosCalculosYGuardaLosDatosImportados();
                            LibMsg.Alert("La importación se realizó con éxito", "");
                        }
                    }
                }
            }
            else
            {
                // Reached when the data section had no non-empty line.
                LibMsg.Alert("No se encontró información para importar.", "ADVERTENCIA");
            }
            
        }

        /// <summary>
        /// Zeroes DatosContables in the 67 statement positions of the current navigator, both
        /// before the second pass and before the statement is rebuilt from working papers.
        /// </summary>
        void LimpiaEstadoDemostrativo()
        {
            for (int i = 0; i < 67; i = i + 1)
            {
                if (clsCompaniaActual.EsUnaPersonaJuridica())
                {
                    insDPJ26Local.ArrayDPJEstadoDemostrativo[i].DatosContables = 0;
                }
                else
                {
                    insDPN25Local.ArrayDPNEstadoDemostrativo[i].DatosContables = 0;
                }
            }
        }

        /// <summary>
        /// The answer is matched as text against the three option labels, and when the out flag
        /// comes back true it is treated as Salir. Continuar removes only detail rows with a
        /// nonzero SaldoContable, while Borrar removes the papers of mConsecutivoPapelesDeTrabajo.
        /// An answer matching no label changes nothing, and the import goes on.
        /// </summary>
        void EjecutaProcesosParaPapelesDetrabajo()
        {
            bool aux = false;
            string opcion = ""; 
            string tituloDelMensaje = "IMPORTANTE";
            string cuerpoDelMensaje = "La Declaración escogida tiene la opción usa Papeles de trabajo." +
                " Los Datos que allí se encuentren pueden no tener sentido después de la importación, ya que los"
                + " valores importados SIEMPRE SUSTITUYEN LOS MONTOS CONTABLES del Estado Demostrativo." +
                " Si usted desea continuar con la importación sin borrar los Papeles de Trabajo, presione CONTINUAR."
                + " Si por el contrario, desea borrar todos los Papeles de Trabajo existentes en la declaración, presione BORRAR";
            string[] opciones = new string[] { "Salir", "Continuar", "Borrar" };

            opcion = LibMsg.RequestOption(tituloDelMensaje, cuerpoDelMensaje, opciones, out aux);
            if (aux == true)
            { opcion = "Salir"; }

            switch (opcion)
            {
                case "Salir":
                    mEliminaOLimpiaLosPapelesDeTrabajo = false;
                    LibMsg.Alert("El proceso ha sido cancelado. No se continuará con la importación.", "");
                    break;
                case "Continuar":
                    EliminaDetallePapelesDeTrabajoParaImportar();
                    break;
                case "Borrar":
                    EliminaLosPapelesDeTrabajo();
                    break;
            }
        }

        void EliminaLasLineasDeSaldoContable()
        {
            for (int i = 0; i < 67; i++)
            {
                for (int j = 0; j < insPapelesDeTrabajo.NumeroDeFilasDetallePapelesDeTrabajo; j++)
                {
                    insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[j].SaldoContable = 0;
                }
                insPapelesDeTrabajo.UpdateMasterDetailRecord(eAccionSR.Update, true, out mMensajeDeError);
            }
        }

        void EliminaLosPapelesDeTrabajo()
        {
            insPapelesDeTrabajo.EliminaPapelesdeTrabajoPorImportacion(mConsecutivoPapelesDeTrabajo);
        }

        /// <summary>
        /// Maps a statement index to its section: 0–10 Ingresos, 12–34 CostoDeVentas, 36–45 Gastos.
        /// Any other index, such as 11 or 35, leaves valCualSeccion as it came in.
        /// </summary>
        public void DeterminaSeccionDelEdoDemostrativo(int valInt, ref eSeccionEdoDemostrativo valCualSeccion)
        {
            if ((valInt >= 0) && (valInt <= 10))
            {
                valCualSeccion = eSeccionEdoDemostrativo.Ingresos;
            }
            else
            {
                if ((valInt >= 12) && (valInt <= 34))
                {
                    valCualSeccion = eSeccionEdoDemostrativo.CostoDeVentas;
                }
                else
                {
                    if ((valInt >= 36) && (valInt <= 45))
                    {
                        valCualSeccion = eSeccionEdoDemostrativo.Gastos;
                    }
                }
            }
        }

        /// <summary>
        /// For each statement index with a nonzero amount, calls InsertaOModificaSegunCorresponda
        /// for paper cell i + 3 in the matching section and ties the declaration to
        /// mConsecutivoPapelesDeTrabajo. It then shifts the detail rows down, writes the amount
        /// into row 0 as "Saldo Contable" with no debit, credit or adjustment target, and saves.
        /// For example, an amount at index 38 goes to cell 41 in Gastos.
        /// </summary>
        void AgregaMontoComoSaldoContableEnLaPrimeraFila()
        {
            string vMensaje = default(string);
            // Carried between iterations, so an index outside the known ranges reuses the section
            // of the last index that had one, or Ingresos before any.
            eSeccionEdoDemostrativo vCualSeccion = eSeccionEdoDemostrativo.Ingresos;
            for (int i = 0; i < 67; i = i + 1)
            {
                if (clsCompaniaActual.EsUnaPersonaJuridica())
                {
                    if (insDPJ26Local.ArrayDPJEstadoDemostrativo[i].DatosContables != 0)
                    {
                        DeterminaSeccionDelEdoDemostrativo(i, ref vCualSeccion);
                        insPapelesDeTrabajo.InsertaOModificaSegunCorresponda(mConsecutivoPapelesDeTrabajo, i + 3, vCualSeccion);
                        insDPJ26Local.ConsecutivoPapelesDeTrabajo = mConsecutivoPapelesDeTrabajo;
                        // Shifting frees row 0 for the balance; the last row is overwritten by the
                        // row above it, so its old contents are lost.
                        CorreLaslineasDelDetalle();
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].Descripcion = "Saldo Contable ";
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].SaldoContable = insDPJ26Local.ArrayDPJEstadoDemostrativo[i].DatosContables;
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].MontoDebe = 0;
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].MontoHaber = 0;
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].CasillaReceptoraDelAjuste = eConciliacionFiscal.NoAplica;
                        insPapelesDeTrabajo.UpdateMasterDetailRecord(eAccionSR.Update, true, out vMensaje);
                    }
                }
                else
                {
                    if (insDPN25Local.ArrayDPNEstadoDemostrativo[i].DatosContables != 0)
                    {
                        DeterminaSeccionDelEdoDemostrativo(i, ref vCualSeccion);
                        insPapelesDeTrabajo.InsertaOModificaSegunCorresponda(mConsecutivoPapelesDeTrabajo, i + 3, vCualSeccion);
                        insDPN25Local.ConsecutivoPapelesDeTrabajo = mConsecutivoPapelesDeTrabajo;
                        CorreLaslineasDelDetalle();
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].Descripcion = "Saldo Contable ";
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].SaldoContable = insDPN25Local.ArrayDPNEstadoDemostrativo[i].DatosContables;
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].MontoDebe = 0;
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].MontoHaber = 0;
                        insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[0].CasillaReceptoraDelAjuste = eConciliacionFiscal.NoAplica;
                        insPapelesDeTrabajo.UpdateMasterDetailRecord(eAccionSR.Update, true, out vMensaje);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes, for the current company and mConsecutivoPapelesDeTrabajo, every detail row
        /// whose SaldoContable is not zero, keeping only rows whose SaldoContable is zero. The
        /// consecutive values are written straight into the SQL text.
        /// </summary>
        public void EliminaDetallePapelesDeTrabajoParaImportar()
        {
            string vQuery;
            vQuery = "DELETE FROM " + insDetallePapeles.GetTableName()
                + " WHERE " + insDetallePapeles.GetFN_ConsecutivoPapelesDeTrabajo() + " = " + mConsecutivoPapelesDeTrabajo
                + " AND " + insDetallePapeles.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania
                + " AND " + insDetallePapeles.GetFN_SaldoContable() + " <> " + LibConvert.ToDec("0");
            Db.Execute(vQuery);
        }

        /// <summary>
        /// Copies each detail row onto the next, from the last row up to row 1, so every row moves
        /// down one place and row 0 is left equal to the new row 1 for the caller to overwrite.
        /// With three rows, row 2 gets row 1, then row 1 gets row 0; with one row nothing moves.
        /// Only the five listed fields are copied.
        /// </summary>
        void CorreLaslineasDelDetalle()
        {
            for (int i = insPapelesDeTrabajo.NumeroDeFilasDetallePapelesDeTrabajo - 1; i != 0; i--)
            {
                insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i].SaldoContable = insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i - 1].SaldoContable;
                insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i].MontoDebe = insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i - 1].MontoDebe;
                insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i].MontoHaber = insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i - 1].MontoHaber;
                insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i].CasillaReceptoraDelAjuste = insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i - 1].CasillaReceptoraDelAjuste;
                insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i].Descripcion = insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[i - 1].Descripcion;
            }
        }

        /// <summary>
        /// The search stops at the end of the statement (67 positions); when every box is zero,
        /// vCasilla and vSeccion keep the values passed in. The caller passes box 0, which the
        /// working papers refuse to store, so no paper is created for an all-zero import.
        /// </summary>
        void BuscaPrimeraCasillaDelEDConInformacion(ref int vCasilla, ref eSeccionEdoDemostrativo vSeccion)
        {
            bool hayValor = true;
            int i = 0;
            while (hayValor && (i < 67))
            {
                if (clsCompaniaActual.EsUnaPersonaJuridica())
                {
                    if (insDPJ26Local.ArrayDPJEstadoDemostrativo[i].DatosContables != 0)
                    {
                        // The paper cell number is the statement index plus 3, the same offset
                        // AgregaMontoComoSaldoContableEnLaPrimeraFila uses; the navigator then
                        // sets vSeccion for that cell.
                        vCasilla = i + 3;
                        insDPJ26Local.DeterminaAQueSeccionDelEdoDemostrativoPerteneceLaCeldaActual(vCasilla, ref vSeccion);
                        hayValor = false;
                    }
                    else
                    {
                        i = i + 1;
                    }
                }
                else
                {
                    if (insDPN25Local.ArrayDPNEstadoDemostrativo[i].DatosContables != 0)
                    {
                        vCasilla = i + 3;
                        insDPN25Local.DeterminaAQueSeccionDelEdoDemostrativoPerteneceLaCeldaActual(vCasilla, ref vSeccion);
                        hayValor = false;
                    }
                    else
                    {
                        i = i + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the navigator for the current company type only while it is null, so a
        /// declaration already loaded is kept across calls.
        /// </summary>
        void InstanciaLaClaseQueCorresponda()
        {
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                if (insDPJ26Local == null)
                {
                    insDPJ26Local = new clsDPJ26Nav();
                }
            }
            else
            {
                if (insDPN25Local == null)
                {
                    insDPN25Local = new clsDPN25Nav();
                }
            }
        }

        /// <summary>
        /// Points insDefinitiva at the navigator for the current type. It also copies whether the
        /// declaration uses working papers, and its paper consecutive, into the fields the second
        /// pass reads after the amounts are placed.
        /// </summary>
        void AsignaDefinitivayValoresSegunTipoDePersona(ref LibBaseNavigator insDefinitiva)
        {
            mTienePapelesDeTrabajo = false;
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                insDefinitiva = insDPJ26Local;
                mTienePapelesDeTrabajo = insDPJ26Local.TienePapelesDeTrabajo;
                mConsecutivoPapelesDeTrabajo = insDPJ26Local.ConsecutivoPapelesDeTrabajo;
            }
            else
            {
                insDefinitiva = insDPN25Local;
                mTienePapelesDeTrabajo = insDPN25Local.TienePapelesDeTrabajo;
                mConsecutivoPapelesDeTrabajo = insDPN25Local.ConsecutivoPapelesDeTrabajo;
            }
        }

        /// <summary>
        /// Recalculates the declaration from the imported DatosContables and saves master and
        /// detail; the error text from the save goes into mMensajeDeError and is not shown.
        /// </summary>
        void RealizaLosCalculosYGuardaLosDatosImportados()
        {
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                insDPJ26Local.RealizaLosCalculos();
                insDPJ26Local.UpdateMasterDetailRecord(eAccionSR.Update, true, out mMensajeDeError);
            }
            else
            {
                insDPN25Local.RealizaLosCalculos();
                insDPN25Local.UpdateMasterDetailRecord(eAccionSR.Update, true, out mMensajeDeError);
            }
        }

        /// <summary>
        /// Passes the amount and valFecha to the local-currency helper; the import calls it with
        /// the Bolivar Fuerte start date.
        /// </summary>
        public decimal ConvertirBolivarABolivarFuerte(decimal valMonto, DateTime valFecha)
        {
            return clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha);
        }

    }
}
