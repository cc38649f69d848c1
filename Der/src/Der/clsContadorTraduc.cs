/*
 * Resolves accountant print variables. The accountant-name field is answered directly from the
 * name passed in, and other fields of record CONTADOR are read by searching the accountant table
 * for that name.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der {
    public class clsContadorTraduc {
        public clsContadorTraduc() {
        }

        #region Herramientas para acceso a variables especiales de impresión
        /// <summary>
        /// Returns true for the name field, and for any CONTADOR field when the search finds no
        /// match, which then prints blank. When an accountant is found but the field is neither
        /// Cedula nor NumeroCPC, it returns false. A new clsContadorNav is created on every call.
        /// </summary>
        public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, String valFieldNameNombreContador, String valNombreContador) {
            clsContadorNav mContadorNav = new clsContadorNav();
            bool mReturn = false;
            if (refVarEspecial.FieldName == LibString.UCase(valFieldNameNombreContador)) {
                mReturn = true;
                refVarEspecial.SetContentString(valNombreContador);
            } else if (refVarEspecial.RecordName == "CONTADOR") {
                mReturn = true;
                if (!mContadorNav.SearchByFieldString(mContadorNav.GetFN_Nombre(), valNombreContador, true)) {
                    refVarEspecial.SetContentString("");
                } else if (refVarEspecial.FieldName == LibString.UCase(mContadorNav.GetFN_Cedula())) {
                    refVarEspecial.SetContentString(mContadorNav.Cedula);
                } else if (refVarEspecial.FieldName == LibString.UCase(mContadorNav.GetFN_NumeroCPC())) {
                    refVarEspecial.SetContentString(mContadorNav.NumeroCPC);
                } else {
                    mReturn = false;
                }
            }
            return mReturn;
        }        
        #endregion
    }
}
