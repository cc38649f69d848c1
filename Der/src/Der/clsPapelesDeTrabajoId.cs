/*
 * Connects a work-papers spreadsheet to its navigation object. The constructor records the model,
 * the trial-or-final mode and the sheet, and builds the output file names from the model.
 * TranslateSpecialVar sends the special variable of the line being written to
 * clsPapelesDeTrabajoTraduc, together with that navigation object, and reports whether the
 * translation succeeded.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;

namespace Der
{
    public class clsPapelesDeTrabajoId : LibObRepPlanilla
        //-------------------------------------------------------------------------------------
    {
        //-------------------------------------------------------------------------------------
        private clsPapelesDeTrabajoNav insPapelesDeTrabajo;
		//-------------------------------------------------------------------------------------
		public clsPapelesDeTrabajoId(clsPapelesDeTrabajoNav initInsPapelesDeTrabajo,
			string initModeloPlanilla, ePruebaODefinitiva initPruebaODefinitiva, eHojaDeLaPlanilla initHojaDeLaPlanilla, 
            string initReportTitle)
			: base(initReportTitle, initPruebaODefinitiva, initHojaDeLaPlanilla)
			//-------------------------------------------------------------------------------------
		{
			// The navigation object is kept so that every later special-variable translation works
			// against the same data.
			this.insPapelesDeTrabajo = initInsPapelesDeTrabajo;
			PruebaODefinitiva = initPruebaODefinitiva;
			ModeloPlanilla = initModeloPlanilla;
			HojaDeLaPlanilla = initHojaDeLaPlanilla;
			// The draft name is fixed, while the two sheet names follow the model: for a model "X"
			// they become "X_HOJA1" and "X_HOJA2".
			FileNameIDDraft = "PapelesDeTrabajo_BORRADOR";
			FileNameIDFirstSheet = initModeloPlanilla + "_HOJA1";
			FileNameIDSecondSheet = initModeloPlanilla + "_HOJA2";
		}
        //-------------------------------------------------------------------------------------
		public override bool TranslateSpecialVar()
			//-------------------------------------------------------------------------------------
		{
			bool mResult;
			// A property cannot be passed by ref in C#, so the variable is copied to a local,
			// handed to the translator, and then written back so that the translator's changes
			// reach the line.
			LibObSpecialVar mSpecialVar = LineToWrite.SpecialVar;
            mResult = clsPapelesDeTrabajoTraduc.TraduceVarEspecial(ref mSpecialVar, insPapelesDeTrabajo);
			LineToWrite.SpecialVar = mSpecialVar;
			return mResult;
		}
    }
}
