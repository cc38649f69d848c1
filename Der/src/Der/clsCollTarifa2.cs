/*
 * Holds clsItemTarifa2 entries in a typed list that can be read by position or by validity start
 * date, and whose removal ignores out-of-range positions.
 */
using System;
using LibCyretra.Base;

namespace Der {
	public class clsCollTarifa2 : System.Collections.CollectionBase {
		#region Constructores
		public clsCollTarifa2() {
		}
		#endregion

		#region Indexador
		public clsItemTarifa2 this[int index] {
			get {
				return (clsItemTarifa2)List[index];
			}
			set {
				List[index] = value;
			}
		}
		/// <summary>
		/// Scans in order and returns the first item whose start date equals the given one, or null
		/// when nothing matches or the list is empty.
		/// </summary>
		public clsItemTarifa2 this[DateTime valFechaDeInicioDeVigencia] {
			get {
				clsItemTarifa2 recTarifa2 = null;
			    for (int i = 0; i < List.Count; i++) {
			        recTarifa2 = (clsItemTarifa2)List[i];
			        if (recTarifa2.FechaDeInicioDeVigencia == valFechaDeInicioDeVigencia) {
			            break;
			        } else {
			            recTarifa2 = null;
			        }
			    }
				return recTarifa2;
			}
		}
		#endregion

		#region Métodos
		public void Add(clsItemTarifa2 valTarifa2) {
			List.Add(valTarifa2);
		}
		
		/// <summary>
		/// Positions outside 0..Count-1, such as -1 or 3 on a three-item list, return without
		/// change.
		/// </summary>
		public void Remove(int index) {
            if (index <= List.Count - 1) {
                if (index < 0) {
                    return;
                }
                List.RemoveAt(index);
            }
		}
		#endregion
	}
}
