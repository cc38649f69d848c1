/*
 * Holds the loaded IPC collection in a static property and looks up an index value for a month and
 * year. BuscaIndice first asks for an exact match; when there is none, it clamps to the newest or
 * oldest item or takes the nearest earlier one. The limit helpers treat item 0 as the newest
 * period and the last item as the oldest, so the collection must be ordered newest first.
 * HayItemsEnMemoria lets callers confirm the collection is loaded and non-empty before any lookup.
 */
using LibCyretra.Base;

namespace Der
{
    public class clsIpcActual
    {
        private static clsCollIpc mLosIpc;

        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private clsIpcActual()
        {
        }

        public static clsCollIpc LosIpc
        {
            get { return mLosIpc; }
            set { mLosIpc = value; }
        }

        private static bool ItsOverULimit(int valMes, int valAno)
        {
            bool mbRes=false;
            if (valAno > LosIpc[0].Ano)
                mbRes=true;
            else
            if (valAno == LosIpc[0].Ano && valMes > LosIpc[0].Mes)
                mbRes=true;
            return mbRes;
        }

        private static bool ItsBelowLLimit(int valMes, int valAno)
        {
            bool mbRes=false;
            if (valAno < LosIpc[LosIpc.Count-1].Ano)
                mbRes=true;
            else
                if (valAno == LosIpc[LosIpc.Count-1].Ano && valMes < LosIpc[LosIpc.Count-1].Mes)
                mbRes=true;
            return mbRes;
        }

        /// <summary>
        /// Returns the first position whose period is not later than the requested one, that is,
        /// the nearest earlier period. For example, with items 2024/03, 2024/01 and 2023/11, a
        /// request for 2024/02 stops at index 1 (2024/01). BuscaIndice runs the lower-limit test
        /// first, so a qualifying item exists by the time this runs.
        /// </summary>
        private static int IndexClosest(int valMes, int valAno)
        {
            int miRes;
            int I;
            for (I=0; I<LosIpc.Count; I++)
            {
                if ((LosIpc[I].Ano == valAno && LosIpc[I].Mes <= valMes) || 
                    LosIpc[I].Ano < valAno)
                    break;
            }
            miRes=I;
            return miRes;
        }

        /// <summary>
        /// Returns 0 when the month or year is not positive. An exact match comes from the
        /// year/month indexer, which is expected to give null when no item matches.
        /// </summary>
        public static decimal BuscaIndice(int valMes, int valAno)
        {
            decimal mdRes=0;
            bool mbFound=false;
            clsItemIpc moRes=new clsItemIpc();
            if (valMes > 0 && valAno > 0)
            {
                moRes=LosIpc[valAno, valMes];
                if (moRes == null)
                {
                    if (ItsBelowLLimit(valMes, valAno))
                        moRes=LosIpc[LosIpc.Count-1];
                    else
                        if (ItsOverULimit(valMes, valAno))
                        moRes=LosIpc[0];
                    else
                        moRes=LosIpc[IndexClosest(valMes, valAno)];
                }
                mbFound=moRes!=null;
            }
            if (mbFound)
                mdRes=moRes.Indice;
            return mdRes;
        }

        /// <summary>
        /// True only when the collection exists and has at least one item. The message is shown
        /// only when asked for.
        /// </summary>
        public static bool HayItemsEnMemoria(bool valShowMsg)
        {
            bool mbRes=false;
            if (LosIpc != null)
            {
                if (LosIpc.Count > 0)
                    mbRes=true;
            }
            if (!mbRes)
            {
                if (valShowMsg)
                    LibMsg.Information("No hay ningún IPC cargado en memoria.\nDebe dirigirse al Menú de I.P.C. e Ingresar al menos uno o bien, Activar Modo Avanzado y ejecutar la opción \"Copiar IPC Cyretra\" del mencionado Menú.", "Proceso Cancelado");
            }
            return mbRes;
        }
    }
}
