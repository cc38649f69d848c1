namespace Der
{
    public class clsEGastos : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            // The name string ends in "=", unlike the other Name overrides here; it is returned
            // exactly as written.
            return "Gastos=";
        }

        public override string ToString(int enumValue)
        {
            eGastos valenumValue = (eGastos)enumValue;

            switch (valenumValue)
            {
                case eGastos.G35SueldosySalarios : return "35.Sueldos y Salarios";				
                case eGastos.G36InteresesSobreCreditos : return "36.Intereses Sobre Créditos";
                case eGastos.G37ConribucionesSociales : return "37.Contribuciones Sociales";
                case eGastos.G38PrestacionesSociales : return "38.Prestaciones Sociales";
                case eGastos.G39GastosAdminInmuebles : return "39.Gastos Admin. Inmuebles";
                case eGastos.G40GastosAdminRegalias : return "40.Gastos Admin.Regalías";
                case eGastos.G41DepreciacionAmortizacion : return "41.Depreciación/Amortización";
                case eGastos.G42OtrosGastos : return "42.Otros Gastos";
               
                default: return "";
            }
        }

        public override int LastEnum()
        {
            return (int)eGastos.G42OtrosGastos;
        }

        public static string ToString(eGastos Gastos)
        {
            return (new clsEGastos()).ToString((int)Gastos);
        }

        /// <summary>
        /// Gives the reconciled box as the label number plus four. For example, G35 (35.Sueldos y
        /// Salarios) maps to 39, and G42 (42.Otros Gastos) maps to 46.
        /// </summary>
        public static int ToCasillaConciliada(eGastos Gastos)
        {
            switch (Gastos)
            {
                case eGastos.G35SueldosySalarios: return 39;
                case eGastos.G36InteresesSobreCreditos: return 40;
                case eGastos.G37ConribucionesSociales: return 41;
                case eGastos.G38PrestacionesSociales: return 42;
                case eGastos.G39GastosAdminInmuebles: return 43;
                case eGastos.G40GastosAdminRegalias: return 44;
                case eGastos.G41DepreciacionAmortizacion: return 45;  
                case eGastos.G42OtrosGastos: return 46;
                // -1 marks a value with no reconciled box; check for it before using the result as
                // a box number.
                default: return -1;
            }
        }
        #endregion Funciones Publicas
    }
}
