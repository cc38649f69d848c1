namespace Der
{
    public class clsEIngresosPropiosActividad : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            // Unlike most other Name overrides here, this name has spaces.
            return "Ingresos Propios Actividad";
        }

        public override string ToString(int enumValue)
        {
            eIngresosPropiosActividad valenumValue = (eIngresosPropiosActividad)enumValue;

            switch (valenumValue)
            {
                case eIngresosPropiosActividad.I1Exportaciones : return "1.Exportaciones";				
                case eIngresosPropiosActividad.I2VentasBrutasSectPublico : return "2.Ventas Brutas Sect.Público";
                case eIngresosPropiosActividad.I3VentasBrutasSectPrivado : return "3.Ventas Brutas Sect.Privado";
                case eIngresosPropiosActividad.I4VentasInmueblesaCredito : return "4.Ventas Inmuebles a Crédito";
                case eIngresosPropiosActividad.I5RegaliasNoMineras : return "5.Regalías No Mineras";
                case eIngresosPropiosActividad.I6RegaliasMineras : return "6.Regalías Mineras";
                case eIngresosPropiosActividad.I7InteresesSobreCreditos : return "7.Intereses Sobre Créditos";
                case eIngresosPropiosActividad.I8ArrendamientosSubArrendam : return "8.Arrendamientos/SubArrend.";
                case eIngresosPropiosActividad.I9OtrosIngresos : return "9.Otros Ingresos";
                // The tenth line carries "Menos" in its label, but nothing in this class applies a
                // sign to it.
                case eIngresosPropiosActividad.I10MenosDevolucionesRebajas : return "10.Menos Devoluciones Rebajas";
                    
                default: return "";
            }
        }

        public override int LastEnum()
        {
            return (int)eIngresosPropiosActividad.I10MenosDevolucionesRebajas;
        }

        public static string ToString(eIngresosPropiosActividad IngresosPropiosActividad)
        {
            return (new clsEIngresosPropiosActividad()).ToString((int)IngresosPropiosActividad);
        }

        /// <summary>
        /// Gives the reconciled box as the label number plus two. For example, I1Exportaciones
        /// (1.Exportaciones) maps to 3, and I10MenosDevolucionesRebajas maps to 12.
        /// </summary>
        public static int ToCasillaConciliada(eIngresosPropiosActividad IngresosPropiosActividad)
        {
            switch (IngresosPropiosActividad)
            {
                case eIngresosPropiosActividad.I1Exportaciones: return 3;
                case eIngresosPropiosActividad.I2VentasBrutasSectPublico: return 4;
                case eIngresosPropiosActividad.I3VentasBrutasSectPrivado: return 5;
                case eIngresosPropiosActividad.I4VentasInmueblesaCredito: return 6;
                case eIngresosPropiosActividad.I5RegaliasNoMineras: return 7;
                case eIngresosPropiosActividad.I6RegaliasMineras: return 8;
                case eIngresosPropiosActividad.I7InteresesSobreCreditos: return 9;
                case eIngresosPropiosActividad.I8ArrendamientosSubArrendam: return 10;
                case eIngresosPropiosActividad.I9OtrosIngresos: return 11;
                case eIngresosPropiosActividad.I10MenosDevolucionesRebajas: return 12;                
                // -1 marks an income value with no reconciled box.
                default: return -1;
            }
        }
        #endregion Funciones Publicas
    }
}
