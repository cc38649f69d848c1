using System.Data;
using LibCyretra.DefGen;

namespace LibCyretra.Navigator {
   /// <summary>Checks another module makes on a row before it is chosen or deleted.</summary>
   public interface ILibTableNav {
      bool CanBeChoosen(DataRow valRow, eAccionSR valAction, bool valShowMessage);
      bool DoProcessBeforeDelete(DataRow valRow);
   }
}
