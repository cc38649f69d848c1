/*
 * Holds one ARI form of the current company in memory, copies it to and from a row of the
 * IGDer_ARI table, checks it and works out its derived amounts and withholding percentage.
 * ClrRecord sets the defaults. SetValuesWithDataSet and SetDataSetWithValues copy between the
 * properties and mDataRow. Both are driven by the field lists from CamposDeNombre and
 * CamposDeMonto, which also shape SQLCreateTable and RecordWasModifiedByCurrentUser. On insert,
 * ValidateAll refuses a second initial form, or a second variation of the same month, in one year,
 * and ExecuteProcessBeforeInsert finds a free form number. RealizaLosCalculos fills the totals
 * from the entered amounts, the tax-unit value and the law looked up for FechaIndice.
 */
using System;
using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der {
   /// <summary>
   /// Navigator of the ARI form (estimate of the income-tax withholding percentage of a natural
   /// person). Amounts are kept in bolívares; the form shows them in tax units by dividing by
   /// MontoUnidadTributaria, the unit value in force on FechaIndice. The search list, the form
   /// dispatch and printing are in clsARINav.BusquedaEImpresion.cs.
   /// </summary>
   public partial class clsARINav : LibBaseNavigator {
      /// <summary>
      /// The two key columns: the company that owns the form and the form number within that
      /// company.
      /// </summary>
      private int mConsecutivoCompania;
      private int mConsecutivoPlanilla;
      /// <summary>
      /// Date of the form; its year decides which forms count as repeated, and its date picks the
      /// law used in the calculations.
      /// </summary>
      private DateTime mFechaIndice;
      private decimal mCantidadEmpresaA;
      private decimal mCantidadEmpresaB;
      private decimal mCantidadEmpresaC;
      private decimal mCantidadEmpresaD;
      private decimal mMontoUnidadTributaria;
      private decimal mMontoPorConyuge;
      private string mNombreEmpresauOrganismo1;
      private string mNombreEmpresauOrganismo2;
      private string mNombreEmpresauOrganismo3;
      private string mNombreEmpresauOrganismo4;
      /// <summary>
      /// True for a variation form, false for the initial form of the year; the month below only
      /// matters when this is true.
      /// </summary>
      private bool mEsVariacion;
      private eMesVariacion mMesdelavariacion;
      private decimal mAlquilerViviendaPcpal;
      private decimal mInstitutosDocentes;
      private decimal mSegurosdeVida;
      private decimal mServiciosMedicos;
      /// <summary>
      /// From here on most amounts are results written by RealizaLosCalculos rather than entered
      /// values; NumerodeCargas, ImpuestosRetenidosdemas, TotalImpuestoRetenido and
      /// TotalRemuneracionesPercibidas are read by it, not written.
      /// </summary>
      private decimal mTotalRemuneraciones;
      private decimal mTotalDesgravamenes;
      private decimal mTotalRentaGravable;
      private decimal mTotalImptAnoGravable;
      private int mNumerodeCargas;
      private decimal mTotalCargasFamiliares;
      private decimal mImpuestosRetenidosdemas;
      private decimal mTotalRebajas;
      private decimal mImpuestoEstimadoaPagar;
      private decimal mPorcentaje;
      private decimal mTotalImpuestoRetenido;
      private decimal mTotalRemuneracionesPercibidas;
      /// <summary>
      /// Held in tax units, not bolívares; RealizaLosCalculos multiplies it by the unit value only
      /// when adding up TotalRebajas.
      /// </summary>
      private decimal mRebajaPersonal;
      private bool mOptaPorDesgravamenUnico;
      private decimal mDesgravamenUnico;
      /// <summary>
      /// Both conversion totals are the bolívar totals divided by MontoUnidadTributaria and rounded
      /// to 2 decimals.
      /// </summary>
      private decimal mTotalConversionDesgravamenes;
      private decimal mTotalConvesionRemuneraciones;

      public clsARINav() : base() {
      }

      public override string MessageName() {
         return "ARI";
      }

      public override string ClassName() {
         return "clsARINav";
      }

      public override string GetTableName() {
         return "IGDer_ARI";
      }

      /// <summary>
      /// Puts a fresh form in memory: the current company, number 0 so that
      /// ExecuteProcessBeforeInsert assigns one, today's date, the initial-form kind with March as
      /// the variation month, every amount at zero, and the current user as operator.
      /// </summary>
      public override void ClrRecord() {
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         ConsecutivoPlanilla = 0;
         FechaIndice = LibDate.Today();
         CantidadEmpresaA = 0;
         CantidadEmpresaB = 0;
         CantidadEmpresaC = 0;
         CantidadEmpresaD = 0;
         MontoUnidadTributaria = 0;
         MontoPorConyuge = 0;
         NombreEmpresauOrganismo1 = "";
         NombreEmpresauOrganismo2 = "";
         NombreEmpresauOrganismo3 = "";
         NombreEmpresauOrganismo4 = "";
         EsVariacion = false;
         // The month only takes effect when EsVariacion is set, so this default is harmless for an
         // initial form.
         Mesdelavariacion = eMesVariacion.Marzo;
         AlquilerViviendaPcpal = 0;
         InstitutosDocentes = 0;
         SegurosdeVida = 0;
         ServiciosMedicos = 0;
         TotalRemuneraciones = 0;
         TotalDesgravamenes = 0;
         TotalRentaGravable = 0;
         TotalImptAnoGravable = 0;
         NumerodeCargas = 0;
         TotalCargasFamiliares = 0;
         ImpuestosRetenidosdemas = 0;
         TotalRebajas = 0;
         ImpuestoEstimadoaPagar = 0;
         Porcentaje = 0;
         TotalImpuestoRetenido = 0;
         TotalRemuneracionesPercibidas = 0;
         RebajaPersonal = 0;
         OptaPorDesgravamenUnico = false;
         DesgravamenUnico = 0;
         TotalConversionDesgravamenes = 0;
         TotalConvesionRemuneraciones = 0;
         // The operator and modification date are inherited audit values that SetDataSetWithValues
         // also writes to the row.
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      #region Propiedades
      public int ConsecutivoCompania { get { return mConsecutivoCompania; } set { mConsecutivoCompania = value; } }
      public int ConsecutivoPlanilla { get { return mConsecutivoPlanilla; } set { mConsecutivoPlanilla = value; } }
      /// <summary>
      /// Every assignment goes through LibConvert.DateToDbValue, including the ones in ClrRecord,
      /// SetValuesWithDataSet and DeterminaFechaExactaSiEsVariacion.
      /// </summary>
      public DateTime FechaIndice { get { return mFechaIndice; } set { mFechaIndice = LibConvert.DateToDbValue(value); } }
      public decimal CantidadEmpresaA { get { return mCantidadEmpresaA; } set { mCantidadEmpresaA = value; } }
      public decimal CantidadEmpresaB { get { return mCantidadEmpresaB; } set { mCantidadEmpresaB = value; } }
      public decimal CantidadEmpresaC { get { return mCantidadEmpresaC; } set { mCantidadEmpresaC = value; } }
      public decimal CantidadEmpresaD { get { return mCantidadEmpresaD; } set { mCantidadEmpresaD = value; } }
      public decimal MontoUnidadTributaria { get { return mMontoUnidadTributaria; } set { mMontoUnidadTributaria = value; } }
      public decimal MontoPorConyuge { get { return mMontoPorConyuge; } set { mMontoPorConyuge = value; } }
      // Text setters cut the value to the column size, as in SQLCreateTable.
      public string NombreEmpresauOrganismo1 { get { return mNombreEmpresauOrganismo1; } set { mNombreEmpresauOrganismo1 = LibString.Mid(value, 0, 40); } }
      public string NombreEmpresauOrganismo2 { get { return mNombreEmpresauOrganismo2; } set { mNombreEmpresauOrganismo2 = LibString.Mid(value, 0, 40); } }
      public string NombreEmpresauOrganismo3 { get { return mNombreEmpresauOrganismo3; } set { mNombreEmpresauOrganismo3 = LibString.Mid(value, 0, 40); } }
      public string NombreEmpresauOrganismo4 { get { return mNombreEmpresauOrganismo4; } set { mNombreEmpresauOrganismo4 = LibString.Mid(value, 0, 40); } }
      public bool EsVariacion { get { return mEsVariacion; } set { mEsVariacion = value; } }
      public eMesVariacion Mesdelavariacion { get { return mMesdelavariacion; } set { mMesdelavariacion = value; } }
      /// <summary>
      /// The stored form of the month, used when writing the row, when comparing it in
      /// RecordWasModifiedByCurrentUser and in the WHERE clause of the repeated-form search.
      /// </summary>
      public string MesdelavariacionAsDB { get { return LibConvert.EnumToDbValue((int)mMesdelavariacion); } }
      /// <summary>
      /// The readable month name, used in the repeated-form validation message.
      /// </summary>
      public string MesdelavariacionAsString { get { return clsEMesVariacion.ToString(mMesdelavariacion); } }
      public decimal AlquilerViviendaPcpal { get { return mAlquilerViviendaPcpal; } set { mAlquilerViviendaPcpal = value; } }
      public decimal InstitutosDocentes { get { return mInstitutosDocentes; } set { mInstitutosDocentes = value; } }
      public decimal SegurosdeVida { get { return mSegurosdeVida; } set { mSegurosdeVida = value; } }
      public decimal ServiciosMedicos { get { return mServiciosMedicos; } set { mServiciosMedicos = value; } }
      public decimal TotalRemuneraciones { get { return mTotalRemuneraciones; } set { mTotalRemuneraciones = value; } }
      public decimal TotalDesgravamenes { get { return mTotalDesgravamenes; } set { mTotalDesgravamenes = value; } }
      public decimal TotalRentaGravable { get { return mTotalRentaGravable; } set { mTotalRentaGravable = value; } }
      public decimal TotalImptAnoGravable { get { return mTotalImptAnoGravable; } set { mTotalImptAnoGravable = value; } }
      public int NumerodeCargas { get { return mNumerodeCargas; } set { mNumerodeCargas = value; } }
      public decimal TotalCargasFamiliares { get { return mTotalCargasFamiliares; } set { mTotalCargasFamiliares = value; } }
      public decimal ImpuestosRetenidosdemas { get { return mImpuestosRetenidosdemas; } set { mImpuestosRetenidosdemas = value; } }
      public decimal TotalRebajas { get { return mTotalRebajas; } set { mTotalRebajas = value; } }
      public decimal ImpuestoEstimadoaPagar { get { return mImpuestoEstimadoaPagar; } set { mImpuestoEstimadoaPagar = value; } }
      public decimal Porcentaje { get { return mPorcentaje; } set { mPorcentaje = value; } }
      public decimal TotalImpuestoRetenido { get { return mTotalImpuestoRetenido; } set { mTotalImpuestoRetenido = value; } }
      public decimal TotalRemuneracionesPercibidas { get { return mTotalRemuneracionesPercibidas; } set { mTotalRemuneracionesPercibidas = value; } }
      public decimal RebajaPersonal { get { return mRebajaPersonal; } set { mRebajaPersonal = value; } }
      public bool OptaPorDesgravamenUnico { get { return mOptaPorDesgravamenUnico; } set { mOptaPorDesgravamenUnico = value; } }
      public decimal DesgravamenUnico { get { return mDesgravamenUnico; } set { mDesgravamenUnico = value; } }
      public decimal TotalConversionDesgravamenes { get { return mTotalConversionDesgravamenes; } set { mTotalConversionDesgravamenes = value; } }
      public decimal TotalConvesionRemuneraciones { get { return mTotalConvesionRemuneraciones; } set { mTotalConvesionRemuneraciones = value; } }
      #endregion Propiedades

      #region Nombres de los campos
      /// <summary>
      /// These methods return the column names; the amount and name cases in Monto, AsignaMonto,
      /// Nombre and AsignaNombre must stay spelled the same as what they return.
      /// </summary>
      public string GetFN_ConsecutivoCompania() { return "ConsecutivoCompania"; }
      public string GetFN_ConsecutivoPlanilla() { return "ConsecutivoPlanilla"; }
      public string GetFN_FechaIndice() { return "FechaIndice"; }
      public string GetFN_CantidadEmpresaA() { return "CantidadEmpresaA"; }
      public string GetFN_CantidadEmpresaB() { return "CantidadEmpresaB"; }
      public string GetFN_CantidadEmpresaC() { return "CantidadEmpresaC"; }
      public string GetFN_CantidadEmpresaD() { return "CantidadEmpresaD"; }
      public string GetFN_MontoUnidadTributaria() { return "MontoUnidadTributaria"; }
      public string GetFN_MontoPorConyuge() { return "MontoPorConyuge"; }
      public string GetFN_NombreEmpresauOrganismo1() { return "NombreEmpresauOrganismo1"; }
      public string GetFN_NombreEmpresauOrganismo2() { return "NombreEmpresauOrganismo2"; }
      public string GetFN_NombreEmpresauOrganismo3() { return "NombreEmpresauOrganismo3"; }
      public string GetFN_NombreEmpresauOrganismo4() { return "NombreEmpresauOrganismo4"; }
      public string GetFN_EsVariacion() { return "EsVariacion"; }
      public string GetFN_Mesdelavariacion() { return "Mesdelavariacion"; }
      public string GetFN_AlquilerViviendaPcpal() { return "AlquilerViviendaPcpal"; }
      public string GetFN_InstitutosDocentes() { return "InstitutosDocentes"; }
      public string GetFN_SegurosdeVida() { return "SegurosdeVida"; }
      public string GetFN_ServiciosMedicos() { return "ServiciosMedicos"; }
      public string GetFN_TotalRemuneraciones() { return "TotalRemuneraciones"; }
      public string GetFN_TotalDesgravamenes() { return "TotalDesgravamenes"; }
      public string GetFN_TotalRentaGravable() { return "TotalRentaGravable"; }
      public string GetFN_TotalImptAnoGravable() { return "TotalImptAnoGravable"; }
      public string GetFN_NumerodeCargas() { return "NumerodeCargas"; }
      public string GetFN_TotalCargasFamiliares() { return "TotalCargasFamiliares"; }
      public string GetFN_ImpuestosRetenidosdemas() { return "ImpuestosRetenidosdemas"; }
      public string GetFN_TotalRebajas() { return "TotalRebajas"; }
      public string GetFN_ImpuestoEstimadoaPagar() { return "ImpuestoEstimadoaPagar"; }
      public string GetFN_Porcentaje() { return "Porcentaje"; }
      public string GetFN_TotalImpuestoRetenido() { return "TotalImpuestoRetenido"; }
      public string GetFN_TotalRemuneracionesPercibidas() { return "TotalRemuneracionesPercibidas"; }
      public string GetFN_RebajaPersonal() { return "RebajaPersonal"; }
      public string GetFN_OptaPorDesgravamenUnico() { return "OptaPorDesgravamenUnico"; }
      public string GetFN_DesgravamenUnico() { return "DesgravamenUnico"; }
      public string GetFN_TotalConversionDesgravamenes() { return "TotalConversionDesgravamenes"; }
      public string GetFN_TotalConvesionRemuneraciones() { return "TotalConvesionRemuneraciones"; }
      #endregion Nombres de los campos

      /// <summary>
      /// The amounts in the order they are stored, every one a DECIMAL(25,4) column read and written
      /// the same way.
      /// </summary>
      private string[] CamposDeMonto() {
         // The same list feeds the modification check, both row copies and the table definition. A
         // new amount must therefore be added here and in both switches, or it will never be
         // stored or read. NumerodeCargas is an integer and is handled on its own.
         return new string[] { GetFN_CantidadEmpresaA(), GetFN_CantidadEmpresaB(), GetFN_CantidadEmpresaC(), GetFN_CantidadEmpresaD(),
            GetFN_MontoUnidadTributaria(), GetFN_MontoPorConyuge(), GetFN_AlquilerViviendaPcpal(), GetFN_InstitutosDocentes(),
            GetFN_SegurosdeVida(), GetFN_ServiciosMedicos(), GetFN_TotalRemuneraciones(), GetFN_TotalDesgravamenes(),
            GetFN_TotalRentaGravable(), GetFN_TotalImptAnoGravable(), GetFN_TotalCargasFamiliares(), GetFN_ImpuestosRetenidosdemas(),
            GetFN_TotalRebajas(), GetFN_ImpuestoEstimadoaPagar(), GetFN_Porcentaje(), GetFN_TotalImpuestoRetenido(),
            GetFN_TotalRemuneracionesPercibidas(), GetFN_RebajaPersonal(), GetFN_DesgravamenUnico(),
            GetFN_TotalConversionDesgravamenes(), GetFN_TotalConvesionRemuneraciones() };
      }

      /// <summary>
      /// Reads the property that matches a column name from CamposDeMonto. Any name not listed
      /// falls to the default and returns TotalConvesionRemuneraciones, so only names from that
      /// list may be passed.
      /// </summary>
      private decimal Monto(string valFieldName) {
         switch (valFieldName) {
            case "CantidadEmpresaA": return CantidadEmpresaA;
            case "CantidadEmpresaB": return CantidadEmpresaB;
            case "CantidadEmpresaC": return CantidadEmpresaC;
            case "CantidadEmpresaD": return CantidadEmpresaD;
            case "MontoUnidadTributaria": return MontoUnidadTributaria;
            case "MontoPorConyuge": return MontoPorConyuge;
            case "AlquilerViviendaPcpal": return AlquilerViviendaPcpal;
            case "InstitutosDocentes": return InstitutosDocentes;
            case "SegurosdeVida": return SegurosdeVida;
            case "ServiciosMedicos": return ServiciosMedicos;
            case "TotalRemuneraciones": return TotalRemuneraciones;
            case "TotalDesgravamenes": return TotalDesgravamenes;
            case "TotalRentaGravable": return TotalRentaGravable;
            case "TotalImptAnoGravable": return TotalImptAnoGravable;
            case "TotalCargasFamiliares": return TotalCargasFamiliares;
            case "ImpuestosRetenidosdemas": return ImpuestosRetenidosdemas;
            case "TotalRebajas": return TotalRebajas;
            case "ImpuestoEstimadoaPagar": return ImpuestoEstimadoaPagar;
            case "Porcentaje": return Porcentaje;
            case "TotalImpuestoRetenido": return TotalImpuestoRetenido;
            case "TotalRemuneracionesPercibidas": return TotalRemuneracionesPercibidas;
            case "RebajaPersonal": return RebajaPersonal;
            case "DesgravamenUnico": return DesgravamenUnico;
            case "TotalConversionDesgravamenes": return TotalConversionDesgravamenes;
            default: return TotalConvesionRemuneraciones;
         }
      }

      /// <summary>
      /// Writes the property that matches a column name from CamposDeMonto. As in Monto, an
      /// unlisted name writes TotalConvesionRemuneraciones, so the two switches must list the same
      /// cases.
      /// </summary>
      private void AsignaMonto(string valFieldName, decimal valValue) {
         switch (valFieldName) {
            case "CantidadEmpresaA": CantidadEmpresaA = valValue; break;
            case "CantidadEmpresaB": CantidadEmpresaB = valValue; break;
            case "CantidadEmpresaC": CantidadEmpresaC = valValue; break;
            case "CantidadEmpresaD": CantidadEmpresaD = valValue; break;
            case "MontoUnidadTributaria": MontoUnidadTributaria = valValue; break;
            case "MontoPorConyuge": MontoPorConyuge = valValue; break;
            case "AlquilerViviendaPcpal": AlquilerViviendaPcpal = valValue; break;
            case "InstitutosDocentes": InstitutosDocentes = valValue; break;
            case "SegurosdeVida": SegurosdeVida = valValue; break;
            case "ServiciosMedicos": ServiciosMedicos = valValue; break;
            case "TotalRemuneraciones": TotalRemuneraciones = valValue; break;
            case "TotalDesgravamenes": TotalDesgravamenes = valValue; break;
            case "TotalRentaGravable": TotalRentaGravable = valValue; break;
            case "TotalImptAnoGravable": TotalImptAnoGravable = valValue; break;
            case "TotalCargasFamiliares": TotalCargasFamiliares = valValue; break;
            case "ImpuestosRetenidosdemas": ImpuestosRetenidosdemas = valValue; break;
            case "TotalRebajas": TotalRebajas = valValue; break;
            case "ImpuestoEstimadoaPagar": ImpuestoEstimadoaPagar = valValue; break;
            case "Porcentaje": Porcentaje = valValue; break;
            case "TotalImpuestoRetenido": TotalImpuestoRetenido = valValue; break;
            case "TotalRemuneracionesPercibidas": TotalRemuneracionesPercibidas = valValue; break;
            case "RebajaPersonal": RebajaPersonal = valValue; break;
            case "DesgravamenUnico": DesgravamenUnico = valValue; break;
            case "TotalConversionDesgravamenes": TotalConversionDesgravamenes = valValue; break;
            default: TotalConvesionRemuneraciones = valValue; break;
         }
      }

      /// <summary>
      /// The index of each column here is the index that Nombre and AsignaNombre use, so the three
      /// orders must agree.
      /// </summary>
      private string[] CamposDeNombre() {
         return new string[] { GetFN_NombreEmpresauOrganismo1(), GetFN_NombreEmpresauOrganismo2(), GetFN_NombreEmpresauOrganismo3(), GetFN_NombreEmpresauOrganismo4() };
      }

      /// <summary>
      /// Builds the four names in the order of CamposDeNombre and picks one; an index outside 0 to
      /// 3 throws.
      /// </summary>
      private string Nombre(int valIndex) {
         return new string[] { NombreEmpresauOrganismo1, NombreEmpresauOrganismo2, NombreEmpresauOrganismo3, NombreEmpresauOrganismo4 }[valIndex];
      }

      /// <summary>
      /// Index 0 to 2 set the first three names, and any other index sets the fourth. Each value
      /// goes through the setter, which cuts it to 40 characters.
      /// </summary>
      private void AsignaNombre(int valIndex, string valValue) {
         switch (valIndex) {
            case 0: NombreEmpresauOrganismo1 = valValue; break;
            case 1: NombreEmpresauOrganismo2 = valValue; break;
            case 2: NombreEmpresauOrganismo3 = valValue; break;
            default: NombreEmpresauOrganismo4 = valValue; break;
         }
      }

      /// <summary>
      /// Every action on a listed form is allowed, with no check and no message.
      /// </summary>
      public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
         return true;
      }

      /// <summary>
      /// A form can only be inserted once a company has been assigned; ClrRecord normally supplies
      /// it.
      /// </summary>
      public override bool CanBeInserted() {
         return ConsecutivoCompania != 0;
      }

      /// <summary>
      /// The key is made of company and number together, so the same number can exist under
      /// different companies.
      /// </summary>
      public override string PrimaryKeyFields() {
         return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla();
      }

      public override string SortOrderFields() {
         return GetFN_FechaIndice();
      }

      /// <summary>True as soon as a stored column is null or differs from the value in memory.</summary>
      public override bool RecordWasModifiedByCurrentUser() {
         // The scalar columns are checked first; booleans and the month are compared in the same
         // stored form that SetDataSetWithValues writes.
         bool R = FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania)
            || FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla)
            || FieldIsNullOrDifferentTo(GetFN_FechaIndice(), FechaIndice)
            || FieldIsNullOrDifferentTo(GetFN_EsVariacion(), LibConvert.BoolToSN(EsVariacion))
            || FieldIsNullOrDifferentTo(GetFN_Mesdelavariacion(), MesdelavariacionAsDB)
            || FieldIsNullOrDifferentTo(GetFN_NumerodeCargas(), NumerodeCargas)
            || FieldIsNullOrDifferentTo(GetFN_OptaPorDesgravamenUnico(), LibConvert.BoolToSN(OptaPorDesgravamenUnico));
         string[] vNombres = CamposDeNombre();
         // The !R in the condition stops the loop at the first name that differs.
         for (int i = 0; !R && i < vNombres.Length; i++) {
            R = FieldIsNullOrDifferentTo(vNombres[i], Nombre(i));
         }
         foreach (string vCampo in CamposDeMonto()) {
            // The || skips the remaining comparisons once R is true, so the loop only walks the
            // rest of the list.
            R = R || FieldIsNullOrDifferentTo(vCampo, Monto(vCampo));
         }
         return R;
      }

      /// <summary>The key columns are written only on insert, so an update never moves the record.</summary>
      public override void SetDataSetWithValues(eAccionSR valAction) {
         // Each column is written only when the row has it, so a row read with fewer columns still
         // works.
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoCompania())) {
            mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
         }
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoPlanilla())) {
            mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
         }
         if (ColumnInTable(GetFN_FechaIndice())) {
            mDataRow[GetFN_FechaIndice()] = FechaIndice;
         }
         if (ColumnInTable(GetFN_EsVariacion())) {
            // Booleans are stored through BoolToSN, the same form that SNToBool turns back when
            // reading.
            mDataRow[GetFN_EsVariacion()] = LibConvert.BoolToSN(EsVariacion);
         }
         if (ColumnInTable(GetFN_Mesdelavariacion())) {
            mDataRow[GetFN_Mesdelavariacion()] = MesdelavariacionAsDB;
         }
         if (ColumnInTable(GetFN_NumerodeCargas())) {
            mDataRow[GetFN_NumerodeCargas()] = NumerodeCargas;
         }
         if (ColumnInTable(GetFN_OptaPorDesgravamenUnico())) {
            mDataRow[GetFN_OptaPorDesgravamenUnico()] = LibConvert.BoolToSN(OptaPorDesgravamenUnico);
         }
         string[] vNombres = CamposDeNombre();
         for (int i = 0; i < vNombres.Length; i++) {
            if (ColumnInTable(vNombres[i])) {
               mDataRow[vNombres[i]] = Nombre(i);
            }
         }
         // Amounts are written as bolívar values from Monto, in the order of CamposDeMonto.
         foreach (string vCampo in CamposDeMonto()) {
            if (ColumnInTable(vCampo)) {
               mDataRow[vCampo] = Monto(vCampo);
            }
         }
         if (ColumnInTable(GetFN_NombreOperador())) {
            mDataRow[GetFN_NombreOperador()] = NombreOperador;
         }
         if (ColumnInTable(GetFN_FechaUltimaModificacion())) {
            mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
         }
      }

      /// <summary>
      /// True only when the row has the column and its value is not null; SetValuesWithDataSet
      /// reads a column only in that case.
      /// </summary>
      private bool HayValor(string valFieldName) {
         return ColumnInTable(valFieldName) && !LibConvert.IsNull(mDataRow[valFieldName]);
      }

      /// <summary>A column missing from the row or holding null leaves its property as it was.</summary>
      public override void SetValuesWithDataSet() {
         // With no row loaded there is nothing to copy, and every property keeps its value.
         if (mDataRow == null) {
            return;
         }
         if (HayValor(GetFN_ConsecutivoCompania())) {
            // Numbers and dates are read through their text form and converted back.
            ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
         }
         if (HayValor(GetFN_ConsecutivoPlanilla())) {
            ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
         }
         if (HayValor(GetFN_FechaIndice())) {
            FechaIndice = Convert.ToDateTime(mDataRow[GetFN_FechaIndice()].ToString());
         }
         if (HayValor(GetFN_EsVariacion())) {
            EsVariacion = LibConvert.SNToBool(mDataRow[GetFN_EsVariacion()].ToString());
         }
         if (HayValor(GetFN_Mesdelavariacion())) {
            Mesdelavariacion = (eMesVariacion)new clsEMesVariacion().ToInt(mDataRow[GetFN_Mesdelavariacion()].ToString(), true);
         }
         if (HayValor(GetFN_NumerodeCargas())) {
            NumerodeCargas = LibConvert.ToInt(mDataRow[GetFN_NumerodeCargas()].ToString());
         }
         if (HayValor(GetFN_OptaPorDesgravamenUnico())) {
            OptaPorDesgravamenUnico = LibConvert.SNToBool(mDataRow[GetFN_OptaPorDesgravamenUnico()].ToString());
         }
         string[] vNombres = CamposDeNombre();
         for (int i = 0; i < vNombres.Length; i++) {
            if (HayValor(vNombres[i])) {
               // The name setter cuts the text to 40 characters even when the stored value is
               // longer.
               AsignaNombre(i, mDataRow[vNombres[i]].ToString());
            }
         }
         foreach (string vCampo in CamposDeMonto()) {
            if (HayValor(vCampo)) {
               // Amounts are converted straight from the column value, without going through text.
               AsignaMonto(vCampo, LibConvert.ToDec(mDataRow[vCampo]));
            }
         }
         if (HayValor(GetFN_NombreOperador())) {
            NombreOperador = mDataRow[GetFN_NombreOperador()].ToString();
         }
         if (HayValor(GetFN_FechaUltimaModificacion())) {
            FechaUltimaModificacion = Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());
         }
      }

      /// <summary>
      /// Builds the CREATE TABLE text. Company, number and date are NOT NULL. The flags and the
      /// month are one-character columns, the names are 40 characters to match the setters, and
      /// every amount is DECIMAL(25,4), in list order, before the audit and timestamp columns.
      /// </summary>
      public override string SQLCreateTable() {
         string S = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
         S += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         S += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         S += GetFN_FechaIndice() + LibDb.Sql.DateTypeForDb() + " CONSTRAINT nn" + GetTableName() + "FechaIndic NOT NULL, ";
         S += GetFN_EsVariacion() + LibDb.Sql.CharTypeForDb(1) + ", ";
         S += GetFN_Mesdelavariacion() + LibDb.Sql.CharTypeForDb(1) + ", ";
         S += GetFN_NumerodeCargas() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         S += GetFN_OptaPorDesgravamenUnico() + LibDb.Sql.CharTypeForDb(1) + ", ";
         foreach (string vCampo in CamposDeNombre()) {
            S += vCampo + LibDb.Sql.VarCharTypeForDb(40) + ", ";
         }
         foreach (string vCampo in CamposDeMonto()) {
            S += vCampo + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         }
         S += GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
         S += GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
         return S;
      }

      /// <summary>Looks up a form of the current company by its number.</summary>
      public bool SearchByConsecutivoPlanilla(int valConsecutivoPlanilla, bool valSetValues) {
         // The WHERE clause is built from an empty string, first the number and then the current
         // company, both joined by AND.
         string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
         vWhere = LibDb.Sql.SqlIntValueWithAnd(vWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
         return SearchBySqlWhereClause(vWhere, valSetValues);
      }

      /// <summary>
      /// Loads the found form into the properties (valSetValues true) and returns whether it
      /// exists.
      /// </summary>
      public bool BuscaLaPlanillaParaActualizarCamposEImprimir(int valConsecutivoPlanilla) {
         return SearchByConsecutivoPlanilla(valConsecutivoPlanilla, true);
      }

      /// <summary>
      /// Makes sure the new form has a number that is nonzero and not yet used by the current
      /// company. The existence check does not load the clashing record, so the values entered stay.
      /// </summary>
      public override bool ExecuteProcessBeforeInsert() {
         // Repeats until the number is nonzero and no stored form of the company has it. A form
         // from ClrRecord starts at 0 and always gets at least one generated number; a number
         // already taken is replaced, and the new one is checked again.
         while (ConsecutivoPlanilla == 0 || SearchByConsecutivoPlanilla(ConsecutivoPlanilla, false)) {
            ConsecutivoPlanilla = GenerateNextIntConsecutive(GetFN_ConsecutivoPlanilla(), GetTableName(), "");
         }
         return true;
      }

      /// <summary>The company of a restored row is always the current one.</summary>
      public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
         // Clearing first means a column missing from valRow keeps its default from ClrRecord
         // instead of a value left over from the previous record.
         ClrRecord();
         SetValuesWithDataRow(valRow);
         // Set after the row copy so that it overrides whatever company the row carried.
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         return InsertRecord(out outErrorMsg);
      }

      #region Validaciones
      /// <summary>
      /// The only check run is IsValidFechaIndice; its messages are gathered in vErrores and
      /// returned through outErrorMessage.
      /// </summary>
      public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
         string vErrores = "";
         bool R = IsValidFechaIndice(valAction, FechaIndice, Mesdelavariacion, EsVariacion, ref vErrores);
         outErrorMessage = vErrores;
         return R;
      }

      /// <summary>
      /// Delete skips the checks. On insert a year holds one initial form and one variation for each
      /// month, so the same combination already stored is refused; any action refuses a date past
      /// the demo limit.
      /// </summary>
      public bool IsValidFechaIndice(eAccionSR valAction, DateTime valFechaIndice, eMesVariacion valMesdelavariacion, bool valEsVariacion, ref string refErrorMessage) {
         bool R = true;
         // Returns before both checks, so deleting never looks for repeated forms or at the demo
         // date limit.
         if (valAction == eAccionSR.Eliminar) {
            return true;
         }
         // The repeated-form search runs only on insert; on update a form can keep its own year
         // and month.
         if (valAction == eAccionSR.Insertar && EncontroARIDelMismoAñoConVariacionParaElMismoMes(valFechaIndice, valMesdelavariacion, valEsVariacion)) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, "La Determinación del Porcentaje del año " + valFechaIndice.Year
               + (valEsVariacion ? " con variación del mes de " + clsEMesVariacion.ToString(valMesdelavariacion) : "") + " ya ha sido introducida.");
            R = false;
         } else if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valFechaIndice, false, valAction)) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
            R = false;
         }
         return R;
      }
      #endregion Validaciones

      /// <summary>
      /// True when the current company has, in the year of valFecha, another form of the same kind:
      /// the initial one, or the variation of the same month. The form being edited is left out.
      /// </summary>
      public bool EncontroARIDelMismoAñoConVariacionParaElMismoMes(DateTime valFecha, eMesVariacion valMesdelavariacion, bool valEsVariacion) {
         // Limited to the current company and to the calendar year of valFecha, from 1 January to
         // 31 December inclusive.
         string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
         vWhere = LibDb.Sql.SqlDateValueBetween(vWhere, GetFN_FechaIndice(), new DateTime(valFecha.Year, 1, 1), new DateTime(valFecha.Year, 12, 31));
         // Only forms of the same kind are compared: initial with initial and, for a variation,
         // only the same month as well. An initial form and a variation in the same year never
         // clash.
         vWhere = LibDb.Sql.SqlValueWithAnd(vWhere, GetFN_EsVariacion(), LibConvert.BoolToSN(valEsVariacion));
         if (valEsVariacion) {
            vWhere = LibDb.Sql.SqlValueWithAnd(vWhere, GetFN_Mesdelavariacion(), LibConvert.EnumToDbValue((int)valMesdelavariacion));
         }
         // Leaves out the form whose number is the current ConsecutivoPlanilla, so the record
         // being edited does not count as its own repeat.
         vWhere += " AND " + GetFN_ConsecutivoPlanilla() + " <> " + LibDb.Sql.ToSqlValue(ConsecutivoPlanilla);
         return ExistBySqlClause(vWhere);
      }

      /// <summary>
      /// A variation is dated on the first day of its month (March, June, September or December) of
      /// the year of FechaIndice; the initial form keeps the date entered.
      /// </summary>
      public void DeterminaFechaExactaSiEsVariacion() {
         // The month is (month value + 1) * 3: a month value of 0 gives month 3 and a value of 3
         // gives month 12, and the day is always set to 1.
         if (EsVariacion) {
            FechaIndice = new DateTime(FechaIndice.Year, ((int)Mesdelavariacion + 1) * 3, 1);
         }
      }

      /// <summary>
      /// A zero amount comes back unchanged without calling the conversion; any other amount is
      /// converted at valFecha by clsMonedaLocalActual.
      /// </summary>
      public decimal ConvertirUnidadTributariaDeBsABsF(decimal valMonto, DateTime valFecha) {
         decimal R = valMonto;
         if (valMonto != 0) {
            R = clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha, 3, false);
         }
         return R;
      }

      /// <summary>
      /// Works the form out from the amounts entered and the tax-unit value (section letters as on
      /// the form):
      /// B remuneration = A + B + C + D employers; C deductions = the single deduction of the law in
      /// tax units, or the four itemised ones; taxable income = B - C, never below 0; annual tax =
      /// tariff 1 of the law in force on FechaIndice applied in tax units; rebates = (personal + per
      /// dependant) tax units plus tax withheld in excess; estimated tax = tax - rebates, never below
      /// 0; percentage = estimated tax over remuneration. A variation spreads what is still to be
      /// withheld over what is still to be earned: (estimated tax - tax withheld so far) /
      /// (remuneration - remuneration received so far). Percentages keep 2 decimals. For example,
      /// remuneration 12,000 UT, single deduction 774 UT, no dependants and tariff 1 giving 2,000 UT
      /// of tax less 10 UT of personal rebate: 1,990 / 12,000 = 16.58 %.
      /// The law is the one in force on FechaIndice. With no tax-unit value yet nothing but the
      /// remuneration total is worked out.
      /// </summary>
      public void RealizaLosCalculos() {
         // The remuneration total is always worked out, even when the tax-unit value is missing.
         TotalRemuneraciones = CantidadEmpresaA + CantidadEmpresaB + CantidadEmpresaC + CantidadEmpresaD;
         // Every later step divides by MontoUnidadTributaria, so with a value of 0 the method
         // stops here and leaves the other results as they were.
         if (MontoUnidadTributaria == 0) {
            return;
         }
         // Must run before any clsLeyActual value is read below, so that the single deduction, the
         // tariff and the rebates all come from the law for FechaIndice.
         clsLeyActual.BuscaYAsignaLeyActual(FechaIndice);
         decimal vUT = MontoUnidadTributaria;
         decimal vDesgravamenes;
         // For example 6,000,000 Bs of remuneration with a unit value of 500 gives 12,000.00 tax
         // units.
         TotalConvesionRemuneraciones = LibMath.RoundToNDecimals(TotalRemuneraciones / vUT, 2);
         if (OptaPorDesgravamenUnico) {
            // The single deduction replaces the itemised ones: TotalDesgravamenes is not
            // recomputed in this branch and keeps its previous value.
            DesgravamenUnico = clsLeyActual.NoUTDesgravamenUnico * vUT;
            vDesgravamenes = DesgravamenUnico;
         } else {
            TotalDesgravamenes = InstitutosDocentes + SegurosdeVida + ServiciosMedicos + AlquilerViviendaPcpal;
            vDesgravamenes = TotalDesgravamenes;
         }
         TotalConversionDesgravamenes = LibMath.RoundToNDecimals(vDesgravamenes / vUT, 2);
         // Deductions larger than the remuneration give a taxable income of 0 rather than a
         // negative one.
         TotalRentaGravable = Math.Max(0, TotalRemuneraciones - vDesgravamenes);
         // The tariff is applied to the income in tax units and the result is turned back into
         // bolívars by multiplying by vUT, rounded to 2 decimals and kept at 0 or more.
         TotalImptAnoGravable = Math.Max(0, LibMath.RoundToNDecimals(clsLeyActual.DeterminaNivelDeRentaEnUtTarifaUno(TotalRentaGravable / vUT, FechaIndice) * vUT, 2));
         // RebajaPersonal and TotalCargasFamiliares stay in tax units and are turned into bolívars
         // only in TotalRebajas.
         RebajaPersonal = clsLeyActual.NoUTporSerPersonaNatural;
         TotalCargasFamiliares = NumerodeCargas * clsLeyActual.NoUTporCadenaDescendiente;
         // For example, if the law gave 10 UT personal and 10 UT per dependant, then 2 dependants,
         // a unit value of 500 and 1,000 Bs withheld in excess would give (10 + 20) * 500 + 1,000
         // = 16,000 Bs.
         TotalRebajas = (RebajaPersonal + TotalCargasFamiliares) * vUT + ImpuestosRetenidosdemas;
         ImpuestoEstimadoaPagar = Math.Max(0, TotalImptAnoGravable - TotalRebajas);
         // Reset first so that a form with no remuneration left to earn ends with 0 instead of an
         // old value.
         Porcentaje = 0;
         if (EsVariacion) {
            // Only a positive remaining remuneration is divided, which avoids dividing by zero.
            // For example, (300,000 - 120,000) * 100 / (6,000,000 - 2,400,000) = 5.00 %; a result
            // below 0 becomes 0.
            if (TotalRemuneraciones - TotalRemuneracionesPercibidas > 0) {
               Porcentaje = Math.Max(0, LibMath.RoundToNDecimals((ImpuestoEstimadoaPagar - TotalImpuestoRetenido) * 100 / (TotalRemuneraciones - TotalRemuneracionesPercibidas), 2));
            }
         } else if (TotalRemuneraciones > 0) {
            // The initial form spreads the whole estimated tax over the whole remuneration,
            // without the floor at 0 that the variation uses.
            Porcentaje = LibMath.RoundToNDecimals(ImpuestoEstimadoaPagar * 100 / TotalRemuneraciones, 2);
         }
      }

      /// <summary>
      /// The same text that MessageName returns.
      /// </summary>
      public static string IDPrefix {
         get {
            return "ARI";
         }
      }
   } //clsARINav
} //Der
