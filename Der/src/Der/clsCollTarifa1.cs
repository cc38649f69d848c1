namespace Der {
	public class clsCollTarifa1 : System.Collections.CollectionBase {
		public clsCollTarifa1() {
		}
		public clsItemTarifa1 this[int index] {
			// indexer
			get {
				// An index out of range throws here, unlike Remove, which ignores it.
				return (clsItemTarifa1)(List[index]);
			}
			set {
				List[index] = value;
			}
		}
		/// <summary>
		/// Obtiene el elemento de la colección cuya fecha de inicio de vigencia coincide con la indicada.
		/// </summary>
		public clsItemTarifa1 this[System.DateTime valFechaDeInicioDeVigencia] {
			get {
				clsItemTarifa1 itemRetorno = null;
				for (int i = 0; i < List.Count; i++) {
					itemRetorno = (clsItemTarifa1)(List[i]);
					// Compares the full DateTime, time of day included, so the same date with
					// another time does not match. The first match wins, and null is returned when
					// nothing matches or the list is empty.
					if (itemRetorno.FechaDeInicioDeVigencia == valFechaDeInicioDeVigencia) {
						break;
					} else {
						itemRetorno = null;
					}
				}
				return itemRetorno;
			}
		}

		public void Add(clsItemTarifa1 valTarifa1) {
			List.Add(valTarifa1);
		}
		/// <summary>
		/// Elimina el item en la posición indicada de la colección.
		/// </summary>
		/// <remarks>Si el <paramref name="index">Indice</paramref> está fuera de los límites, no realiza ninguna acción</remarks>
		public void Remove(int index) {
			// Check to see if there is an item at the supplied index.
			if (index <= (List.Count - 1)) {
				if (index >= 0) {
					List.RemoveAt(index);
				}
			}
		}
	}
}
