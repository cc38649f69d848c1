/*
 * Typed list of clsItemUT entries, reachable by position or by start-of-validity date.
 */
using System;
using System.Collections;
using LibCyretra.Base;

namespace Der {
	public class clsCollUT : CollectionBase {
		public clsCollUT() { }

		public clsItemUT this[int index] {
			get { return (clsItemUT)List[index]; }
			set { List[index] = value; }
		}

		public clsItemUT this[DateTime valFechaDeInicioDeVigencia] {
			get {
				clsItemUT vItemUT = null;
				// Linear scan that returns the first item whose date equals the key exactly;
				// resetting to null on each miss makes an empty list or no match return null.
				for (int vi = 0; vi < List.Count; vi++) {
					vItemUT = (clsItemUT)List[vi];
					if (vItemUT.FechaDeInicioDeVigencia == valFechaDeInicioDeVigencia) {
						break;
					}
					vItemUT = null;
				} //End For
				return vItemUT;
			}
		}

		public void Add(clsItemUT valUT) {
			List.Add(valUT);
		}

		public void Remove(int index) {
			// Out-of-range indexes, e.g. 3 on a list of 3, are ignored without error.
			if (index <= (List.Count - 1) && index >= 0) {
				List.RemoveAt(index);
			}
		}
	} //End of class clsCollUT
}
