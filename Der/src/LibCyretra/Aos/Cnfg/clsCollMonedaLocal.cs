/*
 * A typed list of clsItemMonedaLocal entries that can be read and replaced by position, added to,
 * removed from by position, or searched by three codes plus a date that must fall within an
 * entry's validity range.
 */
using System;
using System.Collections.Generic;

namespace LibCyretra.Aos.Cnfg
{
    public class clsCollMonedaLocal:System.Collections.CollectionBase
    {
        public clsCollMonedaLocal()
            :base()
        {
        }
        public clsItemMonedaLocal this[int index]
        {
            get
            {
                return (clsItemMonedaLocal)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        /// <summary>
        /// Scans in list order and returns the first entry whose country, currency and
        /// previous-currency codes all match and whose VigenteDesde to VigenteHasta range contains
        /// valFecha. It returns null when nothing matches, including on an empty list.
        /// </summary>
        public clsItemMonedaLocal this[string valCodigoPais, string valCodigoMoneda, string valCodigoMonedaAnt, DateTime valFecha]
        {
            get
            {
                System.Collections.IEnumerator myEnumerator = InnerList.GetEnumerator();
                clsItemMonedaLocal tmpResult = null;
                while (myEnumerator.MoveNext())
                {
                    tmpResult = (clsItemMonedaLocal)myEnumerator.Current;
                    if (!LibCyretra.Base.LibString.S1IsEqualToS2(valCodigoPais, tmpResult.CodigoPais))
                    {
                        tmpResult = null;
                        continue;
                    }
                    if (!LibCyretra.Base.LibString.S1IsEqualToS2(valCodigoMoneda, tmpResult.CodigoMoneda))
                    {
                        tmpResult = null;
                        continue;
                    }
                    if (!LibCyretra.Base.LibString.S1IsEqualToS2(valCodigoMonedaAnt, tmpResult.CodigoMonedaAnt))
                    {
                        tmpResult = null;
                        continue;
                    }

                    if (LibCyretra.Base.LibDate.DateIsBetweenF1AndF2(valFecha, tmpResult.VigenteDesde, tmpResult.VigenteHasta))
                    {
                        break;
                    }
                    // This reset keeps a last entry that matched the codes but failed the date
                    // check from being returned.
                    tmpResult = null;
                }
                return tmpResult;

            }

        }
        public void Add(clsItemMonedaLocal valMonedaLocal)
        {
            List.Add(valMonedaLocal);
        }
        public void Remove(int index)
        {
            // An index outside 0 to Count-1 is ignored rather than raising an error.
            if (index <= List.Count - 1)
            {
                if (index < 0) return;
                List.RemoveAt(index);

            }
        }

    }
}
