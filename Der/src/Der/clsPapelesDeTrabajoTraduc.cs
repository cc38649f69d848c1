/*
 * Fills report special variables with values from a working-papers navigator object, returning
 * whether the variable was filled. TraduceVarEspecial tries the company translator first, then the
 * per-row detail translator. Only if both decline does it compare the field name against the
 * navigator's own header fields. Detail fields use the variable's ArrayPosition to pick a row from
 * the navigator's detail array.
 */
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der {
    public class clsPapelesDeTrabajoTraduc {

        public clsPapelesDeTrabajoTraduc() { }

        public static bool TraduceVarEspecial(ref LibObSpecialVar refVarEspecial, clsPapelesDeTrabajoNav valInsPapelesDeTrabajo) {
            bool traducida = true;
            // The order decides precedence: a name the company translator accepts is never checked
            // against the detail rows or the header fields below.
            if (!clsCompaniaTraduc.TraduceVarEspecial(ref refVarEspecial) && !TraduceVarEspecialDetallePapelesDeTrabajo(ref refVarEspecial, valInsPapelesDeTrabajo)) {
                // FieldName is compared with the upper-cased field name, so only an upper-case
                // FieldName can match.
                if (refVarEspecial.FieldName == LibString.UCase(valInsPapelesDeTrabajo.GetFN_ConsecutivoCompania())) {
                    refVarEspecial.SetContentNumeric(valInsPapelesDeTrabajo.ConsecutivoCompania);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo())) {
                    refVarEspecial.SetContentNumeric(valInsPapelesDeTrabajo.ConsecutivoPapelesDeTrabajo);
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo())) {
                    LibMsg.PM("Pendiente de Programar caso Enumerativo");
                } else if (refVarEspecial.FieldName == LibString.UCase(valInsPapelesDeTrabajo.GetFN_CasillaConciliada())) {
                    refVarEspecial.SetContentNumeric(valInsPapelesDeTrabajo.CasillaConciliada);
                } else {
                    // Reached only when no translator and no header field recognised the name, so
                    // the caller gets false.
                    traducida = false;
                }
            }
            return traducida;
        }

        /// <summary>
        /// Handles the detail-row field names, matched as upper-case literals; any other name
        /// returns false. ArrayPosition is one-based: position 3 reads
        /// ArrayDetallePapelesDeTrabajo[2]. A recognised name with position 0 or below also returns
        /// false, so the caller still treats it as untranslated.
        /// </summary>
        public static bool TraduceVarEspecialDetallePapelesDeTrabajo(ref LibObSpecialVar refVarEspecial, clsPapelesDeTrabajoNav valInsPapelesDeTrabajo) {
            bool traducida = false;
            int pos;
            if (refVarEspecial.FieldName == "DESCRIPCION") {
                traducida = true;
                pos = refVarEspecial.ArrayPosition;
                if (pos > 0) {
                    // Converts the one-based report position to the zero-based array index.
                    --pos;
                    refVarEspecial.SetContentString(valInsPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[pos].Descripcion);
                } else {
                    traducida = false;
                }
            } else if (refVarEspecial.FieldName == "SALDOCONTABLE") {
                traducida = true;
                pos = refVarEspecial.ArrayPosition;
                if (pos > 0) {
                    --pos;
                    refVarEspecial.SetContentNumeric(valInsPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[pos].SaldoContable);
                } else {
                    traducida = false;
                }
            } else if (refVarEspecial.FieldName == "MONTODEBE") {
                traducida = true;
                pos = refVarEspecial.ArrayPosition;
                if (pos > 0) {
                    --pos;
                    refVarEspecial.SetContentNumeric(valInsPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[pos].MontoDebe);
                } else {
                    traducida = false;
                }
            } else if (refVarEspecial.FieldName == "MONTOHABER") {
                traducida = true;
                pos = refVarEspecial.ArrayPosition;
                if (pos > 0) {
                    --pos;
                    refVarEspecial.SetContentNumeric(valInsPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo[pos].MontoHaber);
                } else {
                    traducida = false;
                }
            } else if (refVarEspecial.FieldName == "CASILLARECEPTORADELAJUSTE") {
                traducida = true;
                pos = refVarEspecial.ArrayPosition;
                if (pos > 0) {
                    --pos;
                    LibMsg.PM("Pendiente de Programar caso Enumerativo");
                } else {
                    traducida = false;
                }
            }
            return traducida;
        }
    }
}
