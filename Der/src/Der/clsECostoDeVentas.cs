/*
 * Maps cost-of-sales lines to their labels and to a second box numbering. Each label begins with
 * the line's own number. ToString is reached through a static wrapper or an instance.
 * ToCasillaConciliada, an instance method, turns the same value into its reconciled box number.
 */
using LibCyretra.Base;
using System.Windows.Forms;

namespace Der {
   public class clsECostoDeVentas : LibEnum {
      public override string Name() { return "CostoDeVentas"; }

      public override string ToString(int enumValue) {
         eCostoDeVentas eEnum = (eCostoDeVentas)enumValue;
         switch (eEnum) {
            case eCostoDeVentas.CV12InventarioInicial: return "12.Inventario Inicial";
            case eCostoDeVentas.CV13ComprasNetasNacionales: return "13.Compras Netas Nacionales";
            case eCostoDeVentas.CV14ComprasNetasExterior: return "14.Compras Netas Exterior";
            case eCostoDeVentas.CV17MenosInventarioFinal: return "17.Menos Inventario Final";
            case eCostoDeVentas.CV19InvInicialMateriasPrimas: return "19.Inv.Inicial Materias Primas";
            case eCostoDeVentas.CV20ComprasNetasMateriaPrima: return "20.Compras Netas Materia Prima";
            case eCostoDeVentas.CV21MenosInvFinalMatPrimas: return "21.Menos Inv.Final Mat.Primas";
            case eCostoDeVentas.CV22ManodeObraDirecta: return "22.Mano de Obra Directa";
            case eCostoDeVentas.CV24OtrasRemuneraciones: return "24.Otras Remuneraciones";
            case eCostoDeVentas.CV25Contribuciones: return "25.Contribuciones";
            case eCostoDeVentas.CV26CompradeBienesServicios: return "26.Compra de Bienes Servicios";
            case eCostoDeVentas.CV27InvInicProdenProceso: return "27.Inv.Inic.Prod.en Proceso";
            case eCostoDeVentas.CV28MenosInvFinalProdProces: return "28.Menos Inv.Final Prod.Proceso";
            case eCostoDeVentas.CV29InvInicProductTerminados: return "29.Inv.Inic.Product.Terminados";
            case eCostoDeVentas.CV30MenosInvFinalProdTermin: return "30.Menos Inv.Final Prod.Term.";
            case eCostoDeVentas.CV32OtrosCostosdeVentas: return "32.Otros Costos de Ventas";
            case eCostoDeVentas.CV33CostosdeServicios: return "33.Costos de Servicios";
            // Unknown values give an empty label rather than an exception.
            default: return "";
         }
      }

      /// <summary>
      /// Seventeen values are labelled, so the last one reported is 16; the label numbers run from
      /// 12 to 33 but skip 15, 16, 18, 23 and 31.
      /// </summary>
      public override int LastEnum() { return 16; }

      public static string ToString(eCostoDeVentas CostoDeVentas) {
         // Creates an instance for each call, so callers can get a label without holding one.
         return (new clsECostoDeVentas()).ToString((int)CostoDeVentas);
      }

      /// <summary>
      /// Each result is the label number plus 3: CV12 gives 15, CV24 gives 27 and CV33 gives 36.
      /// Any value not listed returns -1, so callers must check for it before using the number as a
      /// box.
      /// </summary>
      public int ToCasillaConciliada(eCostoDeVentas CostoDeVentas) {
         switch (CostoDeVentas) {
            case eCostoDeVentas.CV12InventarioInicial: return 15;
            case eCostoDeVentas.CV13ComprasNetasNacionales: return 16;
            case eCostoDeVentas.CV14ComprasNetasExterior: return 17;
            case eCostoDeVentas.CV17MenosInventarioFinal: return 20;
            case eCostoDeVentas.CV19InvInicialMateriasPrimas: return 22;
            case eCostoDeVentas.CV20ComprasNetasMateriaPrima: return 23;
            case eCostoDeVentas.CV21MenosInvFinalMatPrimas: return 24;
            case eCostoDeVentas.CV22ManodeObraDirecta: return 25;
            case eCostoDeVentas.CV24OtrasRemuneraciones: return 27;
            case eCostoDeVentas.CV25Contribuciones: return 28;
            case eCostoDeVentas.CV26CompradeBienesServicios: return 29;
            case eCostoDeVentas.CV27InvInicProdenProceso: return 30;
            case eCostoDeVentas.CV28MenosInvFinalProdProces: return 31;
            case eCostoDeVentas.CV29InvInicProductTerminados: return 32;
            case eCostoDeVentas.CV30MenosInvFinalProdTermin: return 33;
            case eCostoDeVentas.CV32OtrosCostosdeVentas: return 35;
            case eCostoDeVentas.CV33CostosdeServicios: return 36;
            default: return -1;
         }
      }

   }
}
