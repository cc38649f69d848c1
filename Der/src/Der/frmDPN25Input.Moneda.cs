/*
 * Manages which Venezuelan currency, bolívar (VEB) or bolívar fuerte (VEF), the form uses, and
 * rounds currency cells in its grids. The selection in cmbMonedasVenezolanas is mapped both to a
 * currency code and to a reference date, and that date drives the currency label shown on the
 * form. ConvertirPlanillaDeBsABsF switches the whole form to bolívar fuerte, then rebinds every
 * section grid and recomputes. ConvertirMontoBsABsFSiAplica converts single amounts only in
 * insert-amended or Secret mode. Grid edits are rounded except in Consultar and Reset modes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;
using System.Xml.XPath;
using LibCyretra;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
using Syncfusion.Windows.Forms.Grid;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der {
   public partial class frmDPN25Input:LibFrmBaseInput {
   #region Funciones privadas

      /// <summary>
      /// Covers nine amounts: three Perdida values, three MontoEjFuturo values and three AE_Monto
      /// values. When an amount is exactly zero, its from and to dates are set to the empty date,
      /// so a period with no amount keeps no dates. Non-zero amounts, including negative ones,
      /// leave their dates unchanged.
      /// </summary>
      private void InicializaEnFechaVaciaSeccionesHIyJSiAplica() {
         if (insDPN25.Perdida1==0) {
            insDPN25.Periodo1desde=LibDate.EmptyDate();
            insDPN25.Periodo1Hasta=LibDate.EmptyDate();
         }
         if (insDPN25.Perdida2==0) {
            insDPN25.Periodo2Desde=LibDate.EmptyDate();
            insDPN25.Periodo2Hasta=LibDate.EmptyDate();
         }
         if (insDPN25.Perdida3==0) {
            insDPN25.Periodo3Desde=LibDate.EmptyDate();
            insDPN25.Periodo3Hasta=LibDate.EmptyDate();
         }
         if (insDPN25.MontoEjFuturo1==0) {
            insDPN25.EjFuturoDesde1=LibDate.EmptyDate();
            insDPN25.EJFuturoHasta1=LibDate.EmptyDate();
         }
         if (insDPN25.MontoEjFuturo2==0) {
            insDPN25.EjFuturoDesde2=LibDate.EmptyDate();
            insDPN25.EJFuturoHasta2=LibDate.EmptyDate();
         }
         if (insDPN25.MontoEjFuturo3==0) {
            insDPN25.EjFuturoDesde3=LibDate.EmptyDate();
            insDPN25.EJFuturoHasta3=LibDate.EmptyDate();
         }
         if (insDPN25.AE_Monto1==0) {
            insDPN25.AE_Desde1=LibDate.EmptyDate();
            insDPN25.AE_Hasta1=LibDate.EmptyDate();
         }
         if (insDPN25.AE_Monto2==0) {
            insDPN25.AE_Desde2=LibDate.EmptyDate();
            insDPN25.AE_Hasta2=LibDate.EmptyDate();
         }
         if (insDPN25.AE_Monto3==0) {
            insDPN25.AE_Desde3=LibDate.EmptyDate();
            insDPN25.AE_Hasta3=LibDate.EmptyDate();
         }        
      }

      /// <summary>
      /// Matches grid rows 68 and 69 by row index alone, so adding or moving rows in that grid
      /// changes which rows match.
      /// </summary>
      private bool SeInsertoElMontoEnCasilla62o63(int valActualRow) {
         return valActualRow==68 || valActualRow==69;
      }

      /// <summary>
      /// Computes the reference date first because both label calls depend on it. The first call
      /// adds the currency label at 2,650 in the form's controls, and the second sets that label's
      /// colours and text for the same date.
      /// </summary>
      private void ActualizaMonedaQueAplicaAEstaPlanilla() {
         DateTime fecha=FechaMonedaSeleccionada(); 
         clsMonedaLocalActual.AgregaEtiquetaDeMoneda(this.Controls,2,650,fecha);          
         clsMonedaLocalActual.EstableceColoresYTextoAEtiquetaMoneda(this.Controls,fecha);
      }

      /// <summary>
      /// Defaults to the bolívar end-of-validity date. Only when the combo shows bolívar fuerte
      /// does it return the bolívar fuerte start date; any other selection, including none, gets
      /// the default.
      /// </summary>
      private DateTime FechaMonedaSeleccionada() {
         DateTime retorno=clsLibDer.FechaFinVigenciaBolivar();
         if (LibBaseApi.SelectedElementInComboToStr(cmbMonedasVenezolanas)==clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte)) {
            retorno=clsLibDer.FechaInicioVigenciaBolivarFuerte();
         }
         return retorno;
      } 
      
      private string BuscaNombreMonedaLocalMasSimboloALaFecha(string valCodigoMoneda) {
         string retorno="";
         // A new navigator is created on every call; its result replaces the empty-string initial
         // value.
         clsMonedaNav monedaNav=new clsMonedaNav();
         retorno=monedaNav.NombreSimboloMoneda(valCodigoMoneda);
         return retorno;
      }
      
      private void AsignaValoresReferencialesDeMonedaSegunCodigo() {
         // Only the codes VEB and VEF change the combo; any other code leaves it as it is. The
         // label is refreshed in every case.
         if (txtCodigoMoneda.Text=="VEB") {
            LibBaseApi.SelectElementInComboBox(cmbMonedasVenezolanas,clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.Bolivar));
         } else if (txtCodigoMoneda.Text=="VEF") {
            LibBaseApi.SelectElementInComboBox(cmbMonedasVenezolanas,clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte));
         }
         ActualizaMonedaQueAplicaAEstaPlanilla();
      }

      private void ConvertirPlanillaDeBsABsF() {
         // The combo is set first so that the code looked up at the start date and the refreshed
         // grids all follow bolívar fuerte. Sections C through L are rebound before
         // RealizaLosCalculos, so the totals are computed from the refreshed grids.
         LibBaseApi.SelectElementInComboBox(cmbMonedasVenezolanas,clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte));
         DateTime fecha=clsLibDer.FechaInicioVigenciaBolivarFuerte();
         txtCodigoMoneda.Text=insDPN25.BuscaCodigoMonedaLocalDeFecha(fecha);
         ColocaValorUTEnLosCamposDeUnidadTributaria();
         SetPlanillaSeccionCWithNavigator(gcuSeccionC);
         SetPlanillaSeccionDWithNavigator(gcuSeccionD);
         SetPlanillaSeccionEWithNavigator(gcuSeccionE);
         SetPlanillaSeccionFWithNavigator(gcuSeccionF);
         SetPlanillaSeccionGWithNavigator(gcuSeccionG);
         SetPlanillaSeccionHWithNavigator(gcuSeccionH);
         SetPlanillaSeccionIWithNavigator(gcuSeccionI);
         SetPlanillaSeccionJWithNavigator(gcuSeccionJ);
         SetPlanillaSeccionKWithNavigator(gcuSeccionK);
         SetPlanillaSeccionLWithNavigator(gcuSeccionL);
         RealizaLosCalculos();
      }

      /// <summary>
      /// Returns the amount unchanged unless all three hold: the amount is non-zero, the form is
      /// inserting an amended return or applying the currency reconversion, and the stored currency is VEB while the combo
      /// now selects VEF. Only then is it converted at the bolívar fuerte start date.
      /// </summary>
      private decimal ConvertirMontoBsABsFSiAplica(decimal valMonto) {
         decimal retorno=valMonto;
         if (valMonto!=0) {
            if (mEntroPorInsertarSustitutiva || mAction==eAccionSR.Secret) {
               // The target code comes from the combo through CodigoMonedaSeleccionado, not from
               // txtCodigoMoneda. For example, a stored VEB with the combo on bolívar fuerte
               // converts the amount; a stored VEF returns the amount unchanged.
               if (insDPN25.CodigoMoneda=="VEB" && CodigoMonedaSeleccionado()=="VEF") {
                  retorno=insDPN25.ConvertirBolivarABolivarFuerte(valMonto,clsLibDer.FechaInicioVigenciaBolivarFuerte());
               }
            }
         }
         return retorno;
      }

      private string CodigoMonedaSeleccionado() {
         // Only the bolívar entry yields VEB; every other selection, including none, yields VEF.
         if (LibBaseApi.SelectedElementInComboToStr(cmbMonedasVenezolanas)==clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.Bolivar)) {
            return "VEB";
         }
         return "VEF";
      }
      
      public bool PuedeEscogerMoneda(DateTime valFecha,out string vMsgAlert) {
         bool retorno=true;
         vMsgAlert="";
         // Blocks the choice only when both hold: today is on or after the current currency's
         // start date, and valFecha is earlier than that start date. In every other case the
         // method returns true and vMsgAlert stays empty.
         if (LibDate.F1IsGreaterOrEqualThanF2(LibDate.Today(),clsMonedaLocalActual.VigenteDesde(LibDate.Today())) &&
            LibDate.F1IsLessThanF2(valFecha,clsMonedaLocalActual.VigenteDesde(LibDate.Today()))) {
            vMsgAlert="La fecha actual de su computador le indica al sistema que la moneda vigente para esta fecha "+LibDate.Today().ToShortDateString()+" es Bólivar Fuerte, por tanto no podrá escoger la moneda.";
            retorno=false;
         }          
         return retorno;
      }


      #endregion

      #region Eventos de los controles

      protected override void GridCurrentCellAcceptedChanges(object sender,CancelEventArgs e) {
         try {
            // Only cells whose type is Currency are rounded. The base handler still runs in every
            // mode, and any exception is shown to the user instead of escaping the grid event.
            if (mAction !=eAccionSR.Consultar && mAction !=eAccionSR.Reset ) {
               GridControl grid=(GridControl)sender;
               GridCurrentCell gridCurrentCell=grid.CurrentCell;            
               if (grid[gridCurrentCell.RowIndex,gridCurrentCell.ColIndex].CellType =="Currency") {
                  RedondearCasilla(grid,gridCurrentCell.RowIndex,gridCurrentCell.ColIndex);
               }
            }
            base.GridCurrentCellAcceptedChanges(sender,e);
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      
      private void RedondearCasilla(GridControl refGrid,int valFila,int valCol) {
         // Checks the mode again here, so a caller other than the grid handler also gets no
         // rounding in Consultar or Reset mode.
         if (mAction !=eAccionSR.Consultar && mAction !=eAccionSR.Reset ) {
            clsLibDer.RedondearCasilla(refGrid,valFila,valCol);
         }
      }

      private void RedondeaTodasLasCasillasSiAplica(GridControl refGrid) {
         if (mAction !=eAccionSR.Consultar && mAction !=eAccionSR.Reset ) {
            // Rounds all cells of the grid through clsLibDer, passing insPlanillaGeneral; nothing
            // is rounded in Consultar or Reset mode.
            clsLibDer.RedondeaTodasLasCasillasSiAplica(refGrid,insPlanillaGeneral);
         }
      }

      #endregion
   }
}
