namespace Cyretra.Adm.Brl.GestionAdministrativa.Moneda {
   /// <summary>Which currency a form's currency label shows; frmARIInput shows the national one.</summary>
   public enum eMonedaAMostrar {
      enNacional
   }
}
