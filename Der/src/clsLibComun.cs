/*
 * Picks the word used for the company entity in prompts, depending on the running product.
 */
using System;
using LibCyretra.DefGen;

public class clsLibComun {
   public clsLibComun() {
   }

   public static String PromptCompania() {
      if (LibDefGen.IsProduct(LibProduct.GetInitialsDer())) {
         return "Contribuyente";
      }
      return "Compañía";
   }
}
