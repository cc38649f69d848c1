namespace Der {
   /// <summary>The base the old records of the DPJ-26/EPJ-28 columns added in 1.33 are given (clsControlVersion).</summary>
   public enum eBaseFisical {
      BFV
   }
}
