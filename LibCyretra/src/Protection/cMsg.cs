namespace Protection
{
    /// <summary>Texts of the licence tool.</summary>
    public class cMsg
    {
        public const string cMsgAvisoDemo = "Este programa se está ejecutando como DEMOSTRATIVO. Registre su licencia para usarlo sin restricciones.";
    }
}
