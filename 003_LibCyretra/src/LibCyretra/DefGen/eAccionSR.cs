namespace LibCyretra.DefGen
{
    /// <summary>
    /// Members have implicit values by position. Inserting or reordering shifts every later number,
    /// so add new actions just before the last member.
    /// </summary>
    public enum eAccionSR
    {
        Abrir,
        Activar,
        Anular,
        Buscar,
        Calcular,
        Cerrar,
        Consultar,
        Contabilizar,
        Desactivar,
        DesContabilizar,
        Desmarcar,
        Eliminar,
        Emitir,
        Escoger,
        Generar,
        Imprimir,
        Insertar,
        Instalar,
        Listar,
        Marcar,
        Modificar,
        Retirar,
        Reversar,
        Salir,
        Validar,
        SalirSinPreguntar,
        InsertarCopia,
        CambiarPassword,
        Respaldar,
        Restaurar,
        InsertarManual,
        Desincorporar,
        Reincorporar,
        ReEmitir,
        ReAnular,
        ReImprimir,
        InsertarNegativa,
        Confirmar,
        Corregir,
        Grabar,
        Recalcular,
        InformesPantalla,
        Importar,
        Exportar,
        InsertarYSalir,
        ModificarEspecial,
        Borrador,
        Actualizar,
        ReIniciarPassword,
        InsertarSustitutiva,
        Convertir,
        ReInstalar,
        /// <summary>
        /// Kept last as an end marker. Do not use it as a real action.
        /// </summary>
        ImTheLastDontUseMe
    }
}
