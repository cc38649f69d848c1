/*
 * Maps each way the menus name an action to one Spanish caption, so grants and permission checks
 * use one name per verb. The enum lists the names, LibECommonProjectActions gives LibEnum its
 * name, range and text, and the static ToString lets callers pass an enum value without building
 * the object.
 */
using LibCyretra.Base;

namespace LibCyretra.CommonModules {
   /// <summary>
   /// The actions a user may be granted on a menu. The menus name the same action in several ways
   /// (Insert, Insertar, New, Add ...); each such group has one caption, so a grant is one per verb.
   /// </summary>
   public enum eCommonProjectActions {
      /// <summary>
      /// The members take the values 0 upward in this order, and ToString reads its int as one of
      /// them.
      /// </summary>
      Consultar, Insertar, Modificar, Borrar, Calcular, Miscelanea, ReporteConsulta, Proceso, Respaldar, Restaurar,
      Consult, Insert, Update, Delete, Print, View, Edit, New, Add, Modify, Access,
      QueryOption, InsertOption, EditOption, AnnularOption, PrintOption,
      BrowseAction, ReadAction, InsertAction, EditAction, UpdateAction, DeleteAction, PrintAction,
      Inclusion, Modificacion, Eliminacion
   }

   public class LibECommonProjectActions : LibEnum {
      public override string Name() { return "CommonProjectActions"; }

      /// <summary>
      /// The range ends at Eliminacion, the last member, so a member declared after it would fall
      /// outside LastEnum.
      /// </summary>
      public override int LastEnum() { return (int)eCommonProjectActions.Eliminacion; }

      /// <summary>Printing a return is granted as its calculation (the menus register Calcular where they check Print).</summary>
      public override string ToString(int valEnumValue) {
         // Each group of synonyms falls through to one caption: Add, New and Inclusion all give
         // Insertar.
         switch ((eCommonProjectActions)valEnumValue) {
            case eCommonProjectActions.Consultar: case eCommonProjectActions.Consult: case eCommonProjectActions.View:
            case eCommonProjectActions.Access: case eCommonProjectActions.QueryOption: case eCommonProjectActions.BrowseAction:
            case eCommonProjectActions.ReadAction:
               return "Consultar";
            case eCommonProjectActions.Insertar: case eCommonProjectActions.Insert: case eCommonProjectActions.New:
            case eCommonProjectActions.Add: case eCommonProjectActions.InsertOption: case eCommonProjectActions.InsertAction:
            case eCommonProjectActions.Inclusion:
               return "Insertar";
            case eCommonProjectActions.Modificar: case eCommonProjectActions.Update: case eCommonProjectActions.Edit:
            case eCommonProjectActions.Modify: case eCommonProjectActions.EditOption: case eCommonProjectActions.EditAction:
            case eCommonProjectActions.UpdateAction: case eCommonProjectActions.Modificacion:
               return "Modificar";
            case eCommonProjectActions.Borrar: case eCommonProjectActions.Delete: case eCommonProjectActions.AnnularOption:
            case eCommonProjectActions.DeleteAction: case eCommonProjectActions.Eliminacion:
               return "Borrar";
            // Print and its variants share the Calcular caption, so one grant covers both
            // calculating and printing.
            case eCommonProjectActions.Calcular: case eCommonProjectActions.Print: case eCommonProjectActions.PrintOption:
            case eCommonProjectActions.PrintAction:
               return "Calcular";
            case eCommonProjectActions.Miscelanea: return "Miscelánea";
            case eCommonProjectActions.ReporteConsulta: return "Reporte/Consulta";
            case eCommonProjectActions.Proceso: return "Proceso";
            case eCommonProjectActions.Respaldar: return "Respaldar";
            case eCommonProjectActions.Restaurar: return "Restaurar";
         }
         // An int with no matching member, such as -1 or one past Eliminacion, gives an empty
         // caption.
         return "";
      }

      public static string ToString(eCommonProjectActions valAction) {
         // Builds a new instance each call because the mapping lives in the instance override.
         return new LibECommonProjectActions().ToString((int)valAction);
      }
   }
}
