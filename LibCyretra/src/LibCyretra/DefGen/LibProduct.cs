/*
 * Maps product numbers to initials and initials to program names through one fixed table, whose
 * row index is the product number. ToInitials reads by number and GetProgramName searches by
 * initials. The GetInitials methods read fixed rows. IniFileName and DataBaseName build the
 * settings and database file names from initials, without any folder.
 */
using System;

namespace LibCyretra.DefGen
{
    /// <summary>
    /// The product catalogue: initials and program name of each product. The position in the table is
    /// the product number that a registration key carries (ToInitials).
    /// </summary>
    public static partial class LibProduct
    {
        /// <summary>
        /// Each row is { initials, program name }. Row 0 holds empty strings, so the products are
        /// numbered from 1 and the table has 30 rows. Moving or inserting a row renumbers every
        /// later product and shifts what the GetInitials methods below return.
        /// </summary>
        private static readonly string[,] mProducts = {
            { "", "" }, { "DER", "Der" }, { "IVA", "Iva" }, { "AXI", "Axi" }, { "INFC", "InfoCont" }, { "DPN", "Dpn" },
            { "DPJ", "Dpj" }, { "FACT", "Facturación" }, { "AXP", "Axp" }, { "NOMI", "Nómina" }, { "RET", "Ret" },
            { "CONW", "WinCont" }, { "ISV", "Isv" }, { "ADMI", "Administrativo Interno" }, { "SAW", "Saw" },
            { "PRES", "Presupuesto" }, { "NOMW", "WinNómina" }, { "AXIW", "WinAxi" }, { "IVAE", "WinIva Ecuador" },
            { "CONE", "Contabilidad Ecuador" }, { "ADME", "Administrativo Ecuador" }, { "IVAP", "Iva Perú" },
            { "CONP", "Contabilidad Perú" }, { "ADMP", "Administrativo Perú" }, { "GANA", "Ganadero" },
            { "AUTO", "Autoriza" }, { "SOPI", "Soporte Interno" }, { "IVAW", "WinIva" }, { "PDV", "Pdv" }, { "BUGS", "Bugs" } };

        public static string ToInitials(short valProductId)
        {
            // Ids outside 1..29 give "". ToInitials(2) is "IVA", while 0, a negative id or 30 give
            // an empty string.
            return valProductId > 0 && valProductId < mProducts.GetLength(0) ? mProducts[valProductId, 0] : "";
        }

        /// <summary>Unknown initials give the initials themselves.</summary>
        public static string GetProgramName(string valInitials)
        {
            // The search starts at row 1, so "" and null match no product and come back unchanged.
            // The match ignores case, so "iva" gives "Iva".
            for (int i = 1; i < mProducts.GetLength(0); i++)
            {
                if (string.Equals(mProducts[i, 0], valInitials, StringComparison.OrdinalIgnoreCase))
                    return mProducts[i, 1];
            }
            return valInitials;
        }

        /// <summary>
        /// Only the extension is added: "IVA" gives "IVA.ini", and the caller joins the folder.
        /// </summary>
        public static string IniFileName(string valInitials) { return valInitials + ".ini"; }
        /// <summary>
        /// With valWithExtension, "IVA" gives "IVA.db"; without it, just "IVA".
        /// </summary>
        public static string DataBaseName(string valInitials, bool valWithExtension) { return valInitials + (valWithExtension ? ".db" : ""); }

        /// <summary>
        /// Each accessor reads a fixed row number, which must stay in step with the table above.
        /// GetInitialsIva reads row 2, "IVA".
        /// </summary>
        public static string GetInitialsDer() { return mProducts[1, 0]; }
        public static string GetInitialsIva() { return mProducts[2, 0]; }
        public static string GetInitialsAxi() { return mProducts[3, 0]; }
        public static string GetInitialsInfoCont() { return mProducts[4, 0]; }
        public static string GetInitialsDpn() { return mProducts[5, 0]; }
        public static string GetInitialsDpj() { return mProducts[6, 0]; }
        public static string GetInitialsFacturacion() { return mProducts[7, 0]; }
        public static string GetInitialsAxp() { return mProducts[8, 0]; }
        public static string GetInitialsNomina() { return mProducts[9, 0]; }
        public static string GetInitialsRet() { return mProducts[10, 0]; }
        public static string GetInitialsWinCont() { return mProducts[11, 0]; }
        public static string GetInitialsIsv() { return mProducts[12, 0]; }
        public static string GetInitialsAdmInterno() { return mProducts[13, 0]; }
        public static string GetInitialsSaw() { return mProducts[14, 0]; }
        public static string GetInitialsPresupuesto() { return mProducts[15, 0]; }
        public static string GetInitialsWinNomina() { return mProducts[16, 0]; }
        public static string GetInitialsWinAxi() { return mProducts[17, 0]; }
        public static string GetInitialsWinIvaEcuador() { return mProducts[18, 0]; }
        public static string GetInitialsContEcuador() { return mProducts[19, 0]; }
        public static string GetInitialsAdmEcuador() { return mProducts[20, 0]; }
        public static string GetInitialsIvaPeru() { return mProducts[21, 0]; }
        public static string GetInitialsContPeru() { return mProducts[22, 0]; }
        public static string GetInitialsAdmPeru() { return mProducts[23, 0]; }
        public static string GetInitialsGanadero() { return mProducts[24, 0]; }
        public static string GetInitialsAutoriza() { return mProducts[25, 0]; }
        public static string GetInitialsSoporteInterno() { return mProducts[26, 0]; }
        public static string GetInitialsWinIva() { return mProducts[27, 0]; }
        public static string GetInitialsPdv() { return mProducts[28, 0]; }
        public static string GetInitialsBugs() { return mProducts[29, 0]; }

      /// <summary>The database administrator, which is not one of the numbered products.</summary>
      public static string GetInitialsAdmBDD() { return "ADMBDD"; }
    }
}
