/*
 * Maps a single-row table of general program settings to typed properties and back.
 * SearchParametroActual selects every row of the table through the base navigator, and
 * SetValuesWithDataSet copies each column that exists and is not null into a property.
 * SetDataSetWithValues writes the properties back into mDataRow: booleans go through
 * LibConvert.BoolToSN and enums through their AsDB codes. RecordWasModifiedByCurrentUser compares
 * those same encoded values against the row. ClrRecord and InsertDefaultRecords give two different
 * sets of starting values. EscogeParametroActual either publishes the loaded values to
 * clsParametrosGeneralesActual or clears the instance.
 */
using System;
using System.Data;
using System.Text;
using LibCyretra.Base;
using LibDb;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der
{
	/// <summary>
	/// Navigator for the general-parameters record, keyed by Consecutivo and built on
	/// LibBaseNavigator. The base class supplies mDataRow, mDataSet, ColumnInTable,
	/// FieldIsNullOrDifferentTo and InsertRecord, which the overrides below rely on.
	/// </summary>
	public class clsParametrosGeneralesNav : LibBaseNavigator
	{
		/// <summary>
		/// Primary key value. CanBeInserted accepts only 1, ClrRecord resets it to 0, and
		/// SetDataSetWithValues writes it to the row only on insert.
		/// </summary>
		private int mConsecutivo;
		private eFormaDeEscogerCompania mFormaDeEscogerCompania;
		private bool mEscogerCompaniaAlEntrar;
		private bool mEscogerUltimaCompaniaUsada;
		private bool mRedondearDecimalIpc;
		private bool mUsaPapelesDeTrabajo;
		private bool mMostrarNegativoEntreParentesis;
		private bool mCalcularDevalorizacionMonet;
		private bool mRedondearImpuestoAPagar;
		private bool mPausaAntesPlanillaDePago;
		private eBusquedaEnriqNetoAnterior2002 mBusquedaEnriqNetoAnterior2002;
		private eTipoDeTrasladoEstimada mTipoDeTrasladoEPJ;
		private bool mImprCampoSombreadoEnPlanillas;
		private bool mRedondearPromedioF3EnForma31;
		private bool mMostrarNegativosDPJSeccionD;
		private eCasillaDeProrrateoIAE mCasillaDeProrrateoIAE;
		private bool mImprimirMensajeProrrateoIAE;
		/// <summary>
		/// Backing field for a path or name capped at 50 characters by its property setter, which
		/// matches the VarChar(50) column created in SQLCreateTable.
		/// </summary>
		private string mNombreArchivoImportacionContabilidad;
		private eBusquedaEnriqNetoAnterior2002EPN mBusquedaEnriqNetoAnterior2002EPN;
		/// <summary>
		/// Plain int with no range check; ClrRecord sets it to 30, while InsertDefaultRecords does
		/// not assign it.
		/// </summary>
		private int mNumeroDeLineasPapelesDeTrabajo;
		private ePlanillaDPJ26 mCargaDeDpj26EnBaseA;
		private bool mImprimirBlancosEnCasillasDePagoConMonto0;
		/// <summary>
		/// Plain int with no range check; both ClrRecord and InsertDefaultRecords set it to 13.
		/// </summary>
		private int mAnchoColumnaMontos;
		private ePlanillaEPJ28 mCargaEpj28EnBaseA;

		public clsParametrosGeneralesNav():base()
		{
		}

		/// <summary>
		/// Returns the fixed, human-readable name of this record type to the base navigator.
		/// </summary>
		public override string MessageName()
		{
			return "Parámetros Generales";
		}//fin MessageName

		public override string ClassName()
		{
			return "clsParametrosGeneralesNav" ;
		}//fin ClassName

		/// <summary>
		/// One table name is used for the SELECT in SearchParametroActual, for the CREATE TABLE
		/// statement and as the prefix of every NOT NULL constraint name. Changing it here
		/// therefore changes all three.
		/// </summary>
		public override string GetTableName()
		{
			return "IGDer_ParametrosGenerales" ; 
		}//fin GetTableName

		/// <summary>
		/// Resets every property to the blank-record values and stamps NombreOperador with the
		/// current user and FechaUltimaModificacion with today. These values differ from
		/// InsertDefaultRecords. Here MostrarNegativoEntreParentesis, CalcularDevalorizacionMonet,
		/// RedondearImpuestoAPagar and MostrarNegativosDPJSeccionD are false, and
		/// CasillaDeProrrateoIAE is SinProrrateo. InsertDefaultRecords sets the four flags true and
		/// chooses Casillas7y8.
		/// </summary>
		public override void ClrRecord()
		{ 
			// A cleared record gets key 0, so CanBeInserted returns false until Consecutivo is set
			// to 1.
			Consecutivo							 = 0;
			FormaDeEscogerCompania = eFormaDeEscogerCompania.PorNombre ;
			EscogerCompaniaAlEntrar				 = false;
			EscogerUltimaCompaniaUsada			 = false;
			RedondearDecimalIpc					 = false;
			UsaPapelesDeTrabajo					 = false;
			MostrarNegativoEntreParentesis		 = false;
			CalcularDevalorizacionMonet			 = false;
			RedondearImpuestoAPagar				 = false;
			PausaAntesPlanillaDePago			 = false;
			BusquedaEnriqNetoAnterior2002		 = eBusquedaEnriqNetoAnterior2002.CA_1 ;
			TipoDeTrasladoEPJ = eTipoDeTrasladoEstimada.EnUT ;
			ImprCampoSombreadoEnPlanillas		 = false;
			RedondearPromedioF3EnForma31		 = false;
			MostrarNegativosDPJSeccionD			 = false;
			CasillaDeProrrateoIAE = eCasillaDeProrrateoIAE.SinProrrateo ;
			ImprimirMensajeProrrateoIAE			 = true;
			// NombreOperador and FechaUltimaModificacion are inherited members; this class writes
			// and reads them but never compares them in RecordWasModifiedByCurrentUser.
			NombreOperador = LibCurrentUser.UserName ;
			FechaUltimaModificacion = LibDate.Today() ;
			// The assignment goes through the property setter, so the same 50-character cut
			// applies here as to any other value.
			NombreArchivoImportacionContabilidad=""; 
			BusquedaEnriqNetoAnterior2002EPN = eBusquedaEnriqNetoAnterior2002EPN.CA_4 ;
			// Default line count for a cleared record; a loaded row overrides it only if its
			// column exists and is not null.
			NumeroDeLineasPapelesDeTrabajo		 = 30;
			CargaDeDpj26EnBaseA = ePlanillaDPJ26.F2006 ;
			ImprimirBlancosEnCasillasDePagoConMonto0 = false;
			AnchoColumnaMontos                   = 13;
			CargaEpj28EnBaseA	                 = ePlanillaEPJ28.F2006 ;
		}//fin ClrRecord

	#region Propiedades
		public int Consecutivo
		{
			get{ return mConsecutivo;} 
			set{ mConsecutivo=value; } 
		}//fin SetConsecutivo

		public eFormaDeEscogerCompania FormaDeEscogerCompania
		{
			get{ return mFormaDeEscogerCompania;} 
			set{ mFormaDeEscogerCompania=value; } 
		}//fin SetFormaDeEscogerCompania

		/// <summary>
		/// Numeric value of the enum converted by LibConvert.EnumToDbValue. Both
		/// SetDataSetWithValues and the change check use this form, so stored and compared values
		/// stay consistent.
		/// </summary>
		public string FormaDeEscogerCompaniaAsDB
		{
			get{ return LibConvert.EnumToDbValue((int) mFormaDeEscogerCompania);} 
		}//fin SetFormaDeEscogerCompania

		/// <summary>
		/// Display text produced by the enum helper class; it is used only for showing the value
		/// and is never written to the table.
		/// </summary>
		public string FormaDeEscogerCompaniaAsString
		{
			get{ return new clsEFormaDeEscogerCompania().ToString((int) mFormaDeEscogerCompania);} 
		}//fin SetFormaDeEscogerCompania

		public bool EscogerCompaniaAlEntrar
		{
			get{ return mEscogerCompaniaAlEntrar;} 
			set{ mEscogerCompaniaAlEntrar=value; } 
		}//fin SetEscogerCompaniaAlEntrar

		public bool EscogerUltimaCompaniaUsada
		{
			get{ return mEscogerUltimaCompaniaUsada;} 
			set{ mEscogerUltimaCompaniaUsada=value; } 
		}//fin SetEscogerUltimaCompaniaUsada

		public bool RedondearDecimalIpc
		{
			get{ return mRedondearDecimalIpc;} 
			set{ mRedondearDecimalIpc=value; } 
		}//fin SetRedondearDecimalIpc

		public bool UsaPapelesDeTrabajo
		{
			get{ return mUsaPapelesDeTrabajo;} 
			set{ mUsaPapelesDeTrabajo=value; } 
		}//fin SetUsaPapelesDeTrabajo

		public bool MostrarNegativoEntreParentesis
		{
			get{ return mMostrarNegativoEntreParentesis;} 
			set{ mMostrarNegativoEntreParentesis=value; } 
		}//fin SetMostrarNegativoEntreParentesis

		public bool CalcularDevalorizacionMonet
		{
			get{ return mCalcularDevalorizacionMonet;} 
			set{ mCalcularDevalorizacionMonet=value; } 
		}//fin SetCalcularDevalorizacionMonet

		public bool RedondearImpuestoAPagar
		{
			get{ return mRedondearImpuestoAPagar;} 
			set{ mRedondearImpuestoAPagar=value; } 
		}//fin SetRedondearImpuestoAPagar

		public bool PausaAntesPlanillaDePago
		{
			get{ return mPausaAntesPlanillaDePago;} 
			set{ mPausaAntesPlanillaDePago=value; } 
		}//fin SetPausaAntesPlanillaDePago

		public eBusquedaEnriqNetoAnterior2002 BusquedaEnriqNetoAnterior2002
		{
			get{ return mBusquedaEnriqNetoAnterior2002;} 
			set{ mBusquedaEnriqNetoAnterior2002=value; } 
		}//fin SetBusquedaEnriqNetoAnterior2002

		/// <summary>
		/// Encoded form written to the char(1) column and compared in
		/// RecordWasModifiedByCurrentUser.
		/// </summary>
		public string BusquedaEnriqNetoAnterior2002AsDB
		{
			get{ return LibConvert.EnumToDbValue((int) mBusquedaEnriqNetoAnterior2002);} 
		}//fin SetBusquedaEnriqNetoAnterior2002

		public string BusquedaEnriqNetoAnterior2002AsString
		{
			get{ return new clsEBusquedaEnriqNetoAnterior2002().ToString((int) mBusquedaEnriqNetoAnterior2002);} 
		}//fin SetBusquedaEnriqNetoAnterior2002

		public eTipoDeTrasladoEstimada TipoDeTrasladoEPJ
		{
			get{ return mTipoDeTrasladoEPJ;} 
			set{ mTipoDeTrasladoEPJ=value; } 
		}//fin SetTipoDeTrasladoEPJ

		/// <summary>
		/// Encoded form used both when saving and when checking for changes. Any new enum value
		/// must round-trip through the same helper that SetValuesWithDataSet uses to read it back.
		/// </summary>
		public string TipoDeTrasladoEPJAsDB
		{
			get{ return LibConvert.EnumToDbValue((int) mTipoDeTrasladoEPJ);} 
		}//fin SetTipoDeTrasladoEPJ

		public string TipoDeTrasladoEPJAsString
		{
			get{ return new clsETipoDeTrasladoEstimada().ToString((int) mTipoDeTrasladoEPJ);} 
		}//fin SetTipoDeTrasladoEPJ

		public bool ImprCampoSombreadoEnPlanillas
		{
			get{ return mImprCampoSombreadoEnPlanillas;} 
			set{ mImprCampoSombreadoEnPlanillas=value; } 
		}//fin SetImprCampoSombreadoEnPlanillas

		public bool RedondearPromedioF3EnForma31
		{
			get{ return mRedondearPromedioF3EnForma31;} 
			set{ mRedondearPromedioF3EnForma31=value; } 
		}//fin SetRedondearPromedioF3EnForma31

		public bool MostrarNegativosDPJSeccionD
		{
			get{ return mMostrarNegativosDPJSeccionD;} 
			set{ mMostrarNegativosDPJSeccionD=value; } 
		}//fin SetMostrarNegativosDPJSeccionD

		public eCasillaDeProrrateoIAE CasillaDeProrrateoIAE
		{
			get{ return mCasillaDeProrrateoIAE;} 
			set{ mCasillaDeProrrateoIAE=value; } 
		}//fin SetCasillaDeProrrateoIAE

		/// <summary>
		/// Encoded form of the box-proration choice, saved and compared like the other enum
		/// columns.
		/// </summary>
		public string CasillaDeProrrateoIAEAsDB
		{
			get{ return LibConvert.EnumToDbValue((int) mCasillaDeProrrateoIAE);} 
		}//fin SetCasillaDeProrrateoIAE

		public string CasillaDeProrrateoIAEAsString
		{
			get{ return new clsECasillaDeProrrateoIAE().ToString((int) mCasillaDeProrrateoIAE);} 
		}//fin SetCasillaDeProrrateoIAE

		public bool ImprimirMensajeProrrateoIAE
		{
			get{ return mImprimirMensajeProrrateoIAE;} 
			set{ mImprimirMensajeProrrateoIAE=value; } 
		}//fin SetImprimirMensajeProrrateoIAE

		/// <summary>
		/// The getter returns the stored, already truncated value, not what the caller assigned.
		/// </summary>
		public string NombreArchivoImportacionContabilidad
		{
			get{ return mNombreArchivoImportacionContabilidad;} 
			// Every assignment, including ClrRecord and SetValuesWithDataSet, is cut with
			// LibString.Mid(value, 0, 50) so the value fits the 50-wide column.
			set{ mNombreArchivoImportacionContabilidad = LibString.Mid(value, 0, 50);  } 
		}//fin SetNombreArchivoImportacionContabilidad

		public eBusquedaEnriqNetoAnterior2002EPN BusquedaEnriqNetoAnterior2002EPN
		{
			get{ return mBusquedaEnriqNetoAnterior2002EPN;} 
			set{ mBusquedaEnriqNetoAnterior2002EPN=value; } 
		}//fin SetBusquedaEnriqNetoAnterior2002EPN

		/// <summary>
		/// Encoded form saved and compared; this enum is separate from
		/// BusquedaEnriqNetoAnterior2002 and has its own helper class.
		/// </summary>
		public string BusquedaEnriqNetoAnterior2002EPNAsDB
		{
			get{ return LibConvert.EnumToDbValue((int) mBusquedaEnriqNetoAnterior2002EPN);} 
		}//fin SetBusquedaEnriqNetoAnterior2002EPN

		public string BusquedaEnriqNetoAnterior2002EPNAsString
		{
			get{ return new clsEBusquedaEnriqNetoAnterior2002EPN().ToString((int) mBusquedaEnriqNetoAnterior2002EPN);} 
		}//fin SetBusquedaEnriqNetoAnterior2002EPN

		/// <summary>
		/// Stored and saved as a plain integer; nothing here limits its range.
		/// </summary>
		public int NumeroDeLineasPapelesDeTrabajo
		{
			get{ return mNumeroDeLineasPapelesDeTrabajo;} 
			set{ mNumeroDeLineasPapelesDeTrabajo=value; } 
		}//fin SetNumeroDeLineasPapelesDeTrabajo

		public ePlanillaDPJ26 CargaDeDpj26EnBaseA
		{
			get{ return mCargaDeDpj26EnBaseA;} 
			set{ mCargaDeDpj26EnBaseA=value; } 
		}//fin SetCargaDeDpj26EnBaseA

		/// <summary>
		/// Encoded form for the CargaDeDpj26EnBaseA column, which the mapping methods refer to by a
		/// literal column name.
		/// </summary>
		public string CargaDeDpj26EnBaseAAsDB
		{
			get{ return LibConvert.EnumToDbValue((int) mCargaDeDpj26EnBaseA);} 
		}//fin SetCargaDeDpj26EnBaseA

		public string CargaDeDpj26EnBaseAAsString
		{
			get{ return new clsEPlanillaDPJ26().ToString((int) mCargaDeDpj26EnBaseA);} 
		}//fin SetCargaDeDpj26EnBaseA

		public bool ImprimirBlancosEnCasillasDePagoConMonto0
		{
			get{ return mImprimirBlancosEnCasillasDePagoConMonto0;} 
			set{ mImprimirBlancosEnCasillasDePagoConMonto0=value; } 
		}//fin SetImprimirBlancosEnCasillasDePagoConMonto0
		/// <summary>
		/// Stored and saved as a plain integer with no range check; it is compared in
		/// RecordWasModifiedByCurrentUser under its literal column name.
		/// </summary>
		public int AnchoColumnaMontos
		{
			get{ return mAnchoColumnaMontos;} 
			set{ mAnchoColumnaMontos=value; } 
		}//fin SetAnchoColumnaMontos

		public ePlanillaEPJ28 CargaEpj28EnBaseA
		{
			get{ return mCargaEpj28EnBaseA;} 
			set{ mCargaEpj28EnBaseA=value; } 
		}//fin SetCargaEpj28EnBaseA

		/// <summary>
		/// Encoded form for the CargaEpj28EnBaseA column, which is also referenced by a literal
		/// name rather than a GetFN_ helper.
		/// </summary>
		public string CargaEpj28EnBaseAAsDB
		{
			get{ return LibConvert.EnumToDbValue((int) mCargaEpj28EnBaseA);} 
		}//fin SetCargaEpj28EnBaseA

		public string CargaEpj28EnBaseAAsString
		{
			get{ return new clsEPlanillaEPJ28().ToString((int) mCargaEpj28EnBaseA);} 
		}//fin SetCargaEpj28EnBaseA


		/// <summary>
		/// The GetFN_ helpers return column names that match the property names. The mapping,
		/// comparison and CREATE TABLE code all use them. The last four columns have no helper and
		/// appear as string literals in each of those methods, so renaming one means editing every
		/// literal.
		/// </summary>
		public string GetFN_Consecutivo(){return "Consecutivo";}//fin GetFN_Consecutivo
		public string GetFN_FormaDeEscogerCompania(){return "FormaDeEscogerCompania";}//fin GetFN_FormaDeEscogerCompania
		public string GetFN_EscogerCompaniaAlEntrar(){return "EscogerCompaniaAlEntrar";}//fin GetFN_EscogerCompaniaAlEntrar
		public string GetFN_EscogerUltimaCompaniaUsada(){return "EscogerUltimaCompaniaUsada";}//fin GetFN_EscogerUltimaCompaniaUsada
		public string GetFN_RedondearDecimalIpc(){return "RedondearDecimalIpc";}//fin GetFN_RedondearDecimalIpc
		public string GetFN_UsaPapelesDeTrabajo(){return "UsaPapelesDeTrabajo";}//fin GetFN_UsaPapelesDeTrabajo
		public string GetFN_MostrarNegativoEntreParentesis(){return "MostrarNegativoEntreParentesis";}//fin GetFN_MostrarNegativoEntreParentesis
		public string GetFN_CalcularDevalorizacionMonet(){return "CalcularDevalorizacionMonet";}//fin GetFN_CalcularDevalorizacionMonet
		public string GetFN_RedondearImpuestoAPagar(){return "RedondearImpuestoAPagar";}//fin GetFN_RedondearImpuestoAPagar
		public string GetFN_PausaAntesPlanillaDePago(){return "PausaAntesPlanillaDePago";}//fin GetFN_PausaAntesPlanillaDePago
		public string GetFN_BusquedaEnriqNetoAnterior2002(){return "BusquedaEnriqNetoAnterior2002";}//fin GetFN_BusquedaEnriqNetoAnterior2002
		public string GetFN_TipoDeTrasladoEPJ(){return "TipoDeTrasladoEPJ";}//fin GetFN_TipoDeTrasladoEPJ
		public string GetFN_ImprCampoSombreadoEnPlanillas(){return "ImprCampoSombreadoEnPlanillas";}//fin GetFN_ImprCampoSombreadoEnPlanillas
		public string GetFN_RedondearPromedioF3EnForma31(){return "RedondearPromedioF3EnForma31";}//fin GetFN_RedondearPromedioF3EnForma31
		public string GetFN_MostrarNegativosDPJSeccionD(){return "MostrarNegativosDPJSeccionD";}//fin GetFN_MostrarNegativosDPJSeccionD
		public string GetFN_CasillaDeProrrateoIAE(){return "CasillaDeProrrateoIAE";}//fin GetFN_CasillaDeProrrateoIAE
		public string GetFN_ImprimirMensajeProrrateoIAE(){return "ImprimirMensajeProrrateoIAE";}//fin GetFN_ImprimirMensajeProrrateoIAE
		public string GetFN_NombreArchivoImportacionContabilidad() { return "NombreArchivoImportacionContabilidad" ; }//fin GetFN_NombreArchivoImportacionContabilidad
		public string GetFN_BusquedaEnriqNetoAnterior2002EPN(){return "BusquedaEnriqNetoAnterior2002EPN";}//fin GetFN_BusquedaEnriqNetoAnterior2002EPN
		public string GetFN_NumeroDeLineasPapelesDeTrabajo(){return "NumeroDeLineasPapelesDeTrabajo";}//fin GetFN_NumeroDeLineasPapelesDeTrabajo

	#endregion//Propiedades

		/// <summary>
		/// Always allows the record to be chosen, whatever the action or message flag.
		/// </summary>
		public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
		{
			return true;
		}//fin CanBeChoosen

		/// <summary>
		/// Insertion is allowed only for key 1, so at most one valid parameter row can be created.
		/// For example, Consecutivo 1 returns true, while 0 (after ClrRecord) or 2 returns false.
		/// </summary>
		public override bool CanBeInserted()
		{
			bool vRetValue = false ;
			if(Consecutivo == 1 )
				vRetValue  = true ; 
			return vRetValue ;
		}

		/// <summary>
		/// The key is the single Consecutivo column; no composite key is used.
		/// </summary>
		public override string PrimaryKeyFields()
		{
			return GetFN_Consecutivo() ;
		}//fin PrimaryKeyFields

		/// <summary>
		/// Walks an else-if chain, asking the base FieldIsNullOrDifferentTo whether each column in
		/// mDataRow is null or differs from the matching property, and stops at the first
		/// difference. Enums are compared through their AsDB codes and booleans and ints as raw
		/// values. NombreOperador and FechaUltimaModificacion are not checked, so a change only to
		/// those reports false. A new column needs its own branch here or its edits go undetected.
		/// </summary>
		public override  bool RecordWasModifiedByCurrentUser()
		{
			bool vRetValue = false ; 
			if(FieldIsNullOrDifferentTo(GetFN_Consecutivo() , Consecutivo ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_FormaDeEscogerCompania() , this.FormaDeEscogerCompaniaAsDB ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_EscogerCompaniaAlEntrar() , EscogerCompaniaAlEntrar ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_EscogerUltimaCompaniaUsada() , EscogerUltimaCompaniaUsada ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_RedondearDecimalIpc() , RedondearDecimalIpc ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_UsaPapelesDeTrabajo() , UsaPapelesDeTrabajo ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_MostrarNegativoEntreParentesis() , MostrarNegativoEntreParentesis ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_CalcularDevalorizacionMonet() , CalcularDevalorizacionMonet ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_RedondearImpuestoAPagar() , RedondearImpuestoAPagar ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_PausaAntesPlanillaDePago() , PausaAntesPlanillaDePago ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_BusquedaEnriqNetoAnterior2002() , this.BusquedaEnriqNetoAnterior2002AsDB ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_TipoDeTrasladoEPJ() , this.TipoDeTrasladoEPJAsDB ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_ImprCampoSombreadoEnPlanillas() , ImprCampoSombreadoEnPlanillas ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_RedondearPromedioF3EnForma31() , RedondearPromedioF3EnForma31 ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_MostrarNegativosDPJSeccionD() , MostrarNegativosDPJSeccionD ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_CasillaDeProrrateoIAE() , this.CasillaDeProrrateoIAEAsDB ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_ImprimirMensajeProrrateoIAE() , ImprimirMensajeProrrateoIAE ))
				vRetValue = true ; 
			else if ( FieldIsNullOrDifferentTo(GetFN_NombreArchivoImportacionContabilidad() , NombreArchivoImportacionContabilidad)) 
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_BusquedaEnriqNetoAnterior2002EPN() , this.BusquedaEnriqNetoAnterior2002EPNAsDB ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo(GetFN_NumeroDeLineasPapelesDeTrabajo() , NumeroDeLineasPapelesDeTrabajo ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo("CargaDeDpj26EnBaseA" , this.CargaDeDpj26EnBaseAAsDB ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo("ImprimirBlancosEnCasillasDePagoConMonto0" , ImprimirBlancosEnCasillasDePagoConMonto0 ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo("AnchoColumnaMontos" , AnchoColumnaMontos ))
				vRetValue = true ; 
			else if(FieldIsNullOrDifferentTo("CargaEpj28EnBaseA" , this.CargaEpj28EnBaseAAsDB ))
				vRetValue = true ; 
			// Stays false only when every listed column matched the row.
			return vRetValue ; 
		}//fin RecordWasModifiedByCurrentUser

		/// <summary>
		/// Copies property values into mDataRow in the encoded form the table uses. Each column is
		/// written only if ColumnInTable finds it, so a table that lacks a column is skipped rather
		/// than failing.
		/// </summary>
		public override void SetDataSetWithValues(eAccionSR valAction)
		{
			// The key is written only on insert, so an update never changes Consecutivo in the
			// row.
			if (valAction == eAccionSR.Insertar)
			{
				if (ColumnInTable(GetFN_Consecutivo()))												mDataRow[GetFN_Consecutivo()] = this.Consecutivo ;
			}
			// Enum columns receive the EnumToDbValue code, which matches the char(1) column.
			if (ColumnInTable(GetFN_FormaDeEscogerCompania()))											mDataRow[GetFN_FormaDeEscogerCompania()] = this.FormaDeEscogerCompaniaAsDB ;
			// Booleans go through LibConvert.BoolToSN to fit the char(1) columns;
			// SetValuesWithDataSet reverses this with SNToBool.
			if (ColumnInTable(GetFN_EscogerCompaniaAlEntrar()))											mDataRow[GetFN_EscogerCompaniaAlEntrar()] = LibConvert.BoolToSN(this.EscogerCompaniaAlEntrar) ;
			if (ColumnInTable(GetFN_EscogerUltimaCompaniaUsada()))										mDataRow[GetFN_EscogerUltimaCompaniaUsada()] = LibConvert.BoolToSN(this.EscogerUltimaCompaniaUsada) ;
			if (ColumnInTable(GetFN_RedondearDecimalIpc()))												mDataRow[GetFN_RedondearDecimalIpc()] = LibConvert.BoolToSN(this.RedondearDecimalIpc) ;
			if (ColumnInTable(GetFN_UsaPapelesDeTrabajo()))												mDataRow[GetFN_UsaPapelesDeTrabajo()] = LibConvert.BoolToSN(this.UsaPapelesDeTrabajo) ;
			if (ColumnInTable(GetFN_MostrarNegativoEntreParentesis()))									mDataRow[GetFN_MostrarNegativoEntreParentesis()] = LibConvert.BoolToSN(this.MostrarNegativoEntreParentesis) ;
			if (ColumnInTable(GetFN_CalcularDevalorizacionMonet()))										mDataRow[GetFN_CalcularDevalorizacionMonet()] = LibConvert.BoolToSN(this.CalcularDevalorizacionMonet) ;
			if (ColumnInTable(GetFN_RedondearImpuestoAPagar()))											mDataRow[GetFN_RedondearImpuestoAPagar()] = LibConvert.BoolToSN(this.RedondearImpuestoAPagar) ;
			if (ColumnInTable(GetFN_PausaAntesPlanillaDePago()))										mDataRow[GetFN_PausaAntesPlanillaDePago()] = LibConvert.BoolToSN(this.PausaAntesPlanillaDePago) ;
			if (ColumnInTable(GetFN_BusquedaEnriqNetoAnterior2002()))									mDataRow[GetFN_BusquedaEnriqNetoAnterior2002()] = this.BusquedaEnriqNetoAnterior2002AsDB ;
			if (ColumnInTable(GetFN_TipoDeTrasladoEPJ()))												mDataRow[GetFN_TipoDeTrasladoEPJ()] = this.TipoDeTrasladoEPJAsDB ;
			if (ColumnInTable(GetFN_ImprCampoSombreadoEnPlanillas()))									mDataRow[GetFN_ImprCampoSombreadoEnPlanillas()] = LibConvert.BoolToSN(this.ImprCampoSombreadoEnPlanillas) ;
			if (ColumnInTable(GetFN_RedondearPromedioF3EnForma31()))									mDataRow[GetFN_RedondearPromedioF3EnForma31()] = LibConvert.BoolToSN(this.RedondearPromedioF3EnForma31) ;
			if (ColumnInTable(GetFN_MostrarNegativosDPJSeccionD()))										mDataRow[GetFN_MostrarNegativosDPJSeccionD()] = LibConvert.BoolToSN(this.MostrarNegativosDPJSeccionD) ;
			if (ColumnInTable(GetFN_CasillaDeProrrateoIAE()))											mDataRow[GetFN_CasillaDeProrrateoIAE()] = this.CasillaDeProrrateoIAEAsDB ;
			if (ColumnInTable(GetFN_ImprimirMensajeProrrateoIAE()))										mDataRow[GetFN_ImprimirMensajeProrrateoIAE()] = LibConvert.BoolToSN(this.ImprimirMensajeProrrateoIAE) ;
			// The operator and modification date are saved on every insert and update with the
			// values currently held, whether stamped by ClrRecord or loaded from the row.
			if (ColumnInTable(GetFN_NombreOperador()))													mDataRow[GetFN_NombreOperador()] = this.NombreOperador ;
			if (ColumnInTable(GetFN_FechaUltimaModificacion()))											mDataRow[GetFN_FechaUltimaModificacion()] = this.FechaUltimaModificacion ;
			if (ColumnInTable(GetFN_NombreArchivoImportacionContabilidad()))							mDataRow[GetFN_NombreArchivoImportacionContabilidad()] = this.NombreArchivoImportacionContabilidad ;
			if (ColumnInTable(GetFN_BusquedaEnriqNetoAnterior2002EPN()))								mDataRow[GetFN_BusquedaEnriqNetoAnterior2002EPN()] = this.BusquedaEnriqNetoAnterior2002EPNAsDB ;
			// Integer columns are written directly without conversion.
			if (ColumnInTable(GetFN_NumeroDeLineasPapelesDeTrabajo()))									mDataRow[GetFN_NumeroDeLineasPapelesDeTrabajo()] = NumeroDeLineasPapelesDeTrabajo ;
			// Literal column names from here down must match those in SQLCreateTable,
			// SetValuesWithDataSet and RecordWasModifiedByCurrentUser.
			if (ColumnInTable("CargaDeDpj26EnBaseA"))													mDataRow["CargaDeDpj26EnBaseA"] = this.CargaDeDpj26EnBaseAAsDB ;
			if (ColumnInTable("ImprimirBlancosEnCasillasDePagoConMonto0"))								mDataRow["ImprimirBlancosEnCasillasDePagoConMonto0"] = LibConvert.BoolToSN(this.ImprimirBlancosEnCasillasDePagoConMonto0) ;
			if (ColumnInTable("AnchoColumnaMontos"))													mDataRow["AnchoColumnaMontos"] = AnchoColumnaMontos ;
			if (ColumnInTable("CargaEpj28EnBaseA"))														mDataRow["CargaEpj28EnBaseA"] = this.CargaEpj28EnBaseAAsDB ;
		}//fin SetDataSetWithValues

		/// <summary>
		/// Loads properties from mDataRow. A null row returns at once, leaving every property
		/// unchanged. Each column is read only when it exists and is not null; otherwise the
		/// property keeps its previous value. Calling ClrRecord first makes missing columns fall
		/// back to the blank-record defaults instead of older values.
		/// </summary>
		public override void SetValuesWithDataSet()
		{
			if(mDataRow == null)
				return ;
			if ( ColumnInTable(GetFN_Consecutivo()) && !LibConvert.IsNull(mDataRow[GetFN_Consecutivo()])) 
				Consecutivo = LibConvert.ToInt(mDataRow[GetFN_Consecutivo()].ToString()) ;
			// Turns the stored code back into the enum through its helper class, the reverse of
			// the AsDB property.
			if ( ColumnInTable(GetFN_FormaDeEscogerCompania()) && !LibConvert.IsNull(mDataRow[GetFN_FormaDeEscogerCompania()])) 
				FormaDeEscogerCompania = (eFormaDeEscogerCompania) new clsEFormaDeEscogerCompania().ToInt(mDataRow[GetFN_FormaDeEscogerCompania()].ToString(), true);
			// SNToBool reverses the BoolToSN encoding that SetDataSetWithValues writes.
			if ( ColumnInTable(GetFN_EscogerCompaniaAlEntrar()) && !LibConvert.IsNull(mDataRow[GetFN_EscogerCompaniaAlEntrar()])) 
				EscogerCompaniaAlEntrar = LibConvert.SNToBool(mDataRow[GetFN_EscogerCompaniaAlEntrar()].ToString()) ;
			if ( ColumnInTable(GetFN_EscogerUltimaCompaniaUsada()) && !LibConvert.IsNull(mDataRow[GetFN_EscogerUltimaCompaniaUsada()])) 
				EscogerUltimaCompaniaUsada = LibConvert.SNToBool(mDataRow[GetFN_EscogerUltimaCompaniaUsada()].ToString()) ;
			if ( ColumnInTable(GetFN_RedondearDecimalIpc()) && !LibConvert.IsNull(mDataRow[GetFN_RedondearDecimalIpc()])) 
				RedondearDecimalIpc = LibConvert.SNToBool(mDataRow[GetFN_RedondearDecimalIpc()].ToString()) ;
			if ( ColumnInTable(GetFN_UsaPapelesDeTrabajo()) && !LibConvert.IsNull(mDataRow[GetFN_UsaPapelesDeTrabajo()])) 
				UsaPapelesDeTrabajo = LibConvert.SNToBool(mDataRow[GetFN_UsaPapelesDeTrabajo()].ToString()) ;
			if ( ColumnInTable(GetFN_MostrarNegativoEntreParentesis()) && !LibConvert.IsNull(mDataRow[GetFN_MostrarNegativoEntreParentesis()])) 
				MostrarNegativoEntreParentesis = LibConvert.SNToBool(mDataRow[GetFN_MostrarNegativoEntreParentesis()].ToString()) ;
			if ( ColumnInTable(GetFN_CalcularDevalorizacionMonet()) && !LibConvert.IsNull(mDataRow[GetFN_CalcularDevalorizacionMonet()])) 
				CalcularDevalorizacionMonet = LibConvert.SNToBool(mDataRow[GetFN_CalcularDevalorizacionMonet()].ToString()) ;
			if ( ColumnInTable(GetFN_RedondearImpuestoAPagar()) && !LibConvert.IsNull(mDataRow[GetFN_RedondearImpuestoAPagar()])) 
				RedondearImpuestoAPagar = LibConvert.SNToBool(mDataRow[GetFN_RedondearImpuestoAPagar()].ToString()) ;
			if ( ColumnInTable(GetFN_PausaAntesPlanillaDePago()) && !LibConvert.IsNull(mDataRow[GetFN_PausaAntesPlanillaDePago()])) 
				PausaAntesPlanillaDePago = LibConvert.SNToBool(mDataRow[GetFN_PausaAntesPlanillaDePago()].ToString()) ;
			if ( ColumnInTable(GetFN_BusquedaEnriqNetoAnterior2002()) && !LibConvert.IsNull(mDataRow[GetFN_BusquedaEnriqNetoAnterior2002()])) 
				BusquedaEnriqNetoAnterior2002 = (eBusquedaEnriqNetoAnterior2002) new clsEBusquedaEnriqNetoAnterior2002().ToInt(mDataRow[GetFN_BusquedaEnriqNetoAnterior2002()].ToString(), true);
			if ( ColumnInTable(GetFN_TipoDeTrasladoEPJ()) && !LibConvert.IsNull(mDataRow[GetFN_TipoDeTrasladoEPJ()])) 
				TipoDeTrasladoEPJ = (eTipoDeTrasladoEstimada) new clsETipoDeTrasladoEstimada().ToInt(mDataRow[GetFN_TipoDeTrasladoEPJ()].ToString(), true);
			if ( ColumnInTable(GetFN_ImprCampoSombreadoEnPlanillas()) && !LibConvert.IsNull(mDataRow[GetFN_ImprCampoSombreadoEnPlanillas()])) 
				ImprCampoSombreadoEnPlanillas = LibConvert.SNToBool(mDataRow[GetFN_ImprCampoSombreadoEnPlanillas()].ToString()) ;
			if ( ColumnInTable(GetFN_RedondearPromedioF3EnForma31()) && !LibConvert.IsNull(mDataRow[GetFN_RedondearPromedioF3EnForma31()])) 
				RedondearPromedioF3EnForma31 = LibConvert.SNToBool(mDataRow[GetFN_RedondearPromedioF3EnForma31()].ToString()) ;
			if ( ColumnInTable(GetFN_MostrarNegativosDPJSeccionD()) && !LibConvert.IsNull(mDataRow[GetFN_MostrarNegativosDPJSeccionD()])) 
				MostrarNegativosDPJSeccionD = LibConvert.SNToBool(mDataRow[GetFN_MostrarNegativosDPJSeccionD()].ToString()) ;
			if ( ColumnInTable(GetFN_CasillaDeProrrateoIAE()) && !LibConvert.IsNull(mDataRow[GetFN_CasillaDeProrrateoIAE()])) 
				CasillaDeProrrateoIAE = (eCasillaDeProrrateoIAE) new clsECasillaDeProrrateoIAE().ToInt(mDataRow[GetFN_CasillaDeProrrateoIAE()].ToString(), true);
			if ( ColumnInTable(GetFN_ImprimirMensajeProrrateoIAE()) && !LibConvert.IsNull(mDataRow[GetFN_ImprimirMensajeProrrateoIAE()])) 
				ImprimirMensajeProrrateoIAE = LibConvert.SNToBool(mDataRow[GetFN_ImprimirMensajeProrrateoIAE()].ToString()) ;
			if ( ColumnInTable(GetFN_NombreOperador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreOperador()])) 
				NombreOperador = mDataRow[GetFN_NombreOperador()].ToString();
			// Reparses the date from its string form with Convert.ToDateTime, which uses the
			// current culture's date format.
			if(ColumnInTable(GetFN_FechaUltimaModificacion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaUltimaModificacion()]))
				FechaUltimaModificacion = Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());
			// The value passes through the property setter, so text longer than 50 characters is
			// cut on load too.
			if ( ColumnInTable(GetFN_NombreArchivoImportacionContabilidad()) && !LibConvert.IsNull(mDataRow[GetFN_NombreArchivoImportacionContabilidad()])) 
				NombreArchivoImportacionContabilidad = mDataRow[GetFN_NombreArchivoImportacionContabilidad()].ToString();
			if ( ColumnInTable(GetFN_BusquedaEnriqNetoAnterior2002EPN()) && !LibConvert.IsNull(mDataRow[GetFN_BusquedaEnriqNetoAnterior2002EPN()])) 
				BusquedaEnriqNetoAnterior2002EPN = (eBusquedaEnriqNetoAnterior2002EPN) new clsEBusquedaEnriqNetoAnterior2002EPN().ToInt(mDataRow[GetFN_BusquedaEnriqNetoAnterior2002EPN()].ToString(), true);
			if ( ColumnInTable(GetFN_NumeroDeLineasPapelesDeTrabajo()) && !LibConvert.IsNull(mDataRow[GetFN_NumeroDeLineasPapelesDeTrabajo()])) 
				NumeroDeLineasPapelesDeTrabajo = LibConvert.ToInt(mDataRow[GetFN_NumeroDeLineasPapelesDeTrabajo()].ToString()) ;
			// Columns read by literal name, which must stay in step with the other three methods.
			if ( ColumnInTable("CargaDeDpj26EnBaseA") && !LibConvert.IsNull(mDataRow["CargaDeDpj26EnBaseA"])) 
				CargaDeDpj26EnBaseA = (ePlanillaDPJ26) new clsEPlanillaDPJ26().ToInt(mDataRow["CargaDeDpj26EnBaseA"].ToString(), true);
			if ( ColumnInTable("ImprimirBlancosEnCasillasDePagoConMonto0") && !LibConvert.IsNull(mDataRow["ImprimirBlancosEnCasillasDePagoConMonto0"])) 
				ImprimirBlancosEnCasillasDePagoConMonto0 = LibConvert.SNToBool(mDataRow["ImprimirBlancosEnCasillasDePagoConMonto0"].ToString()) ;
			if ( ColumnInTable("AnchoColumnaMontos") && !LibConvert.IsNull(mDataRow["AnchoColumnaMontos"])) 
				AnchoColumnaMontos = LibConvert.ToInt(mDataRow["AnchoColumnaMontos"].ToString()) ;
			if ( ColumnInTable("CargaEpj28EnBaseA") && !LibConvert.IsNull(mDataRow["CargaEpj28EnBaseA"])) 
				CargaEpj28EnBaseA = (ePlanillaEPJ28) new clsEPlanillaEPJ28().ToInt(mDataRow["CargaEpj28EnBaseA"].ToString(), true);
		}//fin SetValuesWithDataSet

		/// <summary>
		/// Builds the CREATE TABLE statement through LibDb.Sql type helpers so the column types
		/// follow the target database. Flags and enums become char(1) NOT NULL columns, and each
		/// constraint is named from "nn", the table name and an abbreviation of the column. The
		/// operator, date and file-name columns carry no NOT NULL constraint.
		/// </summary>
		public override string SQLCreateTable()
		{  
			StringBuilder vSentence = new StringBuilder();
			// Opens the statement and its column list; the TimeStamp column at the end closes the
			// parenthesis.
			vSentence.Append(LibDb.Sql.CreateTable(GetTableName()) + " ( ");
			vSentence.Append(this.GetFN_Consecutivo() + LibDb.Sql.NumericTypeForDb(10,0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, "); 
			vSentence.Append(this.GetFN_FormaDeEscogerCompania() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "FormaDeEsc NOT NULL, "); 
			vSentence.Append(this.GetFN_EscogerCompaniaAlEntrar() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "EscogerCom NOT NULL, "); 
			vSentence.Append(this.GetFN_EscogerUltimaCompaniaUsada() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "EscogerUlt NOT NULL, "); 
			vSentence.Append(this.GetFN_RedondearDecimalIpc() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "RedondearD NOT NULL, "); 
			vSentence.Append(this.GetFN_UsaPapelesDeTrabajo() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "UsaPapeles NOT NULL, "); 
			vSentence.Append(this.GetFN_MostrarNegativoEntreParentesis() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "MostrarNeg NOT NULL, "); 
			vSentence.Append(this.GetFN_CalcularDevalorizacionMonet() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "CalcularDe NOT NULL, "); 
			vSentence.Append(this.GetFN_RedondearImpuestoAPagar() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "RedondearI NOT NULL, "); 
			vSentence.Append(this.GetFN_PausaAntesPlanillaDePago() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "PausaAntes NOT NULL, "); 
			vSentence.Append(this.GetFN_BusquedaEnriqNetoAnterior2002() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "BusquedaEn NOT NULL, "); 
			vSentence.Append(this.GetFN_TipoDeTrasladoEPJ() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "TipoDeTras NOT NULL, "); 
			vSentence.Append(this.GetFN_ImprCampoSombreadoEnPlanillas() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "ImprCampoS NOT NULL, "); 
			vSentence.Append(this.GetFN_RedondearPromedioF3EnForma31() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "RedondearP NOT NULL, "); 
			vSentence.Append(this.GetFN_MostrarNegativosDPJSeccionD() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "MostrarNeg NOT NULL, "); 
			vSentence.Append(this.GetFN_CasillaDeProrrateoIAE() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "CasillaDeP NOT NULL, "); 
			vSentence.Append(this.GetFN_ImprimirMensajeProrrateoIAE() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "ImprimirMe NOT NULL, "); 
			// The operator name column is 10 characters wide as declared here.
			vSentence.Append(this.GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", "); 
			vSentence.Append(this.GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", "); 
			// Width 50 matches the truncation in the NombreArchivoImportacionContabilidad setter.
			vSentence.Append(this.GetFN_NombreArchivoImportacionContabilidad() + LibDb.Sql.VarCharTypeForDb(50) + ", "); 
			vSentence.Append(this.GetFN_BusquedaEnriqNetoAnterior2002EPN() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "BusquedaEn NOT NULL, "); 
			vSentence.Append(this.GetFN_NumeroDeLineasPapelesDeTrabajo() + LibDb.Sql.NumericTypeForDb(0,0) + ", "); 
			vSentence.Append("CargaDeDpj26EnBaseA" + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "CargaDeDpj NOT NULL, "); 
			vSentence.Append("ImprimirBlancosEnCasillasDePagoConMonto0" + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "ImprimirBl NOT NULL, "); 
			vSentence.Append("AnchoColumnaMontos" + LibDb.Sql.NumericTypeForDb(10,0) + ", "); 
			vSentence.Append("CargaEpj28EnBaseA" + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "CargaEpj28 NOT NULL, "); 
			// The base TimeStamp column comes last, with no trailing comma, and closes the column
			// list.
			vSentence.Append(this.GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")" ); 
			return vSentence.ToString();
		}//fin SQLCreateTable

		/// <summary>
		/// Performs no validation: it always returns true with an empty message, so any combination
		/// of values is accepted.
		/// </summary>
		public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
		{
			outErrorMessage = "" ;
			return true;
		} // fin ValidateAll

		/// <summary>
		/// ClrRecord runs first so columns missing or null in valRow fall back to blank-record
		/// defaults. That includes Consecutivo 0 unless the row carries a key. The base
		/// SetValuesWithDataRow then copies the row, and InsertRecord reports its result through
		/// outErrorMsg.
		/// </summary>
		public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
		{
			ClrRecord();
			this.SetValuesWithDataRow(valRow);
			return this.InsertRecord(out outErrorMsg);
		}//fin InsertFromExternalDataRow

		/// <summary>
		/// Fills in the factory setting values and inserts them under key 1, which CanBeInserted
		/// accepts. ClrRecord is not called here. NombreArchivoImportacionContabilidad,
		/// BusquedaEnriqNetoAnterior2002EPN, NumeroDeLineasPapelesDeTrabajo, NombreOperador and
		/// FechaUltimaModificacion are not set, so they keep whatever values the instance already
		/// holds.
		/// </summary>
		public override void InsertDefaultRecords()
		{
			this.Consecutivo = 1 ; 
			this.FormaDeEscogerCompania = eFormaDeEscogerCompania.PorNombre;
			this.EscogerCompaniaAlEntrar = false ; 
			this.EscogerUltimaCompaniaUsada = false ; 
			this.RedondearDecimalIpc = false ; 
			this.UsaPapelesDeTrabajo = false ; 
			this.MostrarNegativoEntreParentesis = true ; 
			this.CalcularDevalorizacionMonet = true ; 
			this.RedondearImpuestoAPagar = true ; 
			this.PausaAntesPlanillaDePago = false ; 
			this.BusquedaEnriqNetoAnterior2002 = eBusquedaEnriqNetoAnterior2002.CA_1 ; 
			TipoDeTrasladoEPJ = eTipoDeTrasladoEstimada.EnUT ; 
			this.ImprCampoSombreadoEnPlanillas = false ; 
			this.RedondearPromedioF3EnForma31 = false ; 
			this.MostrarNegativosDPJSeccionD = true ; 
			// The default record starts with Casillas7y8, whereas a cleared record uses
			// SinProrrateo.
			this.CasillaDeProrrateoIAE = eCasillaDeProrrateoIAE.Casillas7y8;
			this.ImprimirMensajeProrrateoIAE = true ; 
			this.CargaDeDpj26EnBaseA = ePlanillaDPJ26.F2006 ; 
			this.ImprimirBlancosEnCasillasDePagoConMonto0 = false ; 
			this.AnchoColumnaMontos = 13;
			this.CargaEpj28EnBaseA = ePlanillaEPJ28.F2006 ; 
			// The error message from InsertRecord is received into a local variable and not passed
			// back to the caller.
			string vMsg;
			InsertRecord(out vMsg);
		}//fin InsertDefaultRecords

		/// <summary>
		/// Selects every row of the table with no WHERE clause and lets the base navigator fill
		/// mDataSet. It then loads the properties through SetValuesWithDataSet. It returns true
		/// when the result has at least one row, and false when the table is empty.
		/// </summary>
		public bool SearchParametroActual()
		{
			string sql;
			bool vRetValue=false;
			sql = "SELECT * FROM " + GetTableName() ;
			InitAndFillDataSetWithSqlSearch(sql);
			// An empty result skips loading, so the properties keep their prior values and the
			// method returns false.
			if( mDataSet.Tables[0].Rows.Count!=0 )
			{
				SetValuesWithDataSet();
				vRetValue=true;
			}
			return vRetValue;
		}//fin SearchParametroActual

		/// <summary>
		/// Loads the current parameters and, when a row exists, hands this instance to
		/// clsParametrosGeneralesActual.FillValues. When no row exists it calls ClrRecord, so
		/// callers then see blank-record values with Consecutivo 0. The return value tells whether
		/// a stored row was found.
		/// </summary>
		public bool EscogeParametroActual()
		{
			bool vRetValue=false;
			if(this.SearchParametroActual())
			{
				clsParametrosGeneralesActual.FillValues(this);
				vRetValue=true;					
			}else
			{
				// Resetting here keeps values loaded by an earlier search from surviving after the
				// table has become empty.
				ClrRecord();
			}
			return vRetValue;
		}//fin EscogeParametroActual

	}//fin clase
}//fin namespace
