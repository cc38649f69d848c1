namespace LibCyretra.DefGen {
   /// <summary>Grammatical gender of a noun in a message (un/una, el/la).</summary>
   public enum eGender {
      Masculine,
      Female,
      Any,
      // Other names the code uses for the same genders.
      Male = Masculine,
      Femenine = Female,
      FemaleGender = Female
   }
}
