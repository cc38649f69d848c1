using System;
using System.Collections;

namespace Der
{
    public class clsCollLey : CollectionBase
    {
        public clsCollLey() { }

        #region Colección

        public clsItemLey this[int index]  // property
        {
            get { return (clsItemLey)List[index]; } // esto es lo mismo que el this
            set { List[index] = value; }
        }

        // Dejo sobrecargado el this. Esto es porque el default de este objeto podría ser por la
        // propiedad FechaDeInicioDeVigencia y no por el valor del item en la colección
        public clsItemLey this[DateTime valFechaDeInicioDeVigencia]
        {
            get
            {
                clsItemLey item = null;
                for (int i = 0; i < List.Count; i++)
                {
                    item = (clsItemLey)List[i];
                    // Only the first entry with this exact date is returned.
                    if (item.FechaDeInicioDeVigencia == valFechaDeInicioDeVigencia) break;
                    // Reset on each miss so no match, or an empty list, returns null rather than
                    // the last entry checked.
                    item = null;
                }
                return item;
            }
        }

        public void Add(clsItemLey valLey)
        {
            List.Add(valLey);
        }

        public void Remove(int index)
        {
            // An out-of-range index does nothing here, unlike the int indexer.
            if (index > this.List.Count - 1 || index < 0) return; 
            List.RemoveAt(index);
        }

        #endregion 
    }
}
