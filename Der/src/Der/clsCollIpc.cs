/*
 * Keeps clsItemIpc entries in a typed list that can be read by position or by year and month,
 * grown with ready-made or newly built items, and shrunk by index.
 */
using System.Collections;

namespace Der {
public class clsCollIpc : CollectionBase
{
	// Constructor
	public clsCollIpc()
	{}
	// Propiedad Item (parámetro Integer) - Elemento por defecto.
	public clsItemIpc this [int index] {
		get { return (clsItemIpc)List[index]; }
		set { List[index] = value; }
	}
	public clsItemIpc this [int valAno, int valMes]
	{
		get
		{
			// Linear search returns the first item matching both year and month, or null;
			// resetting on mismatch keeps the last item checked from being returned.
			clsItemIpc objInd = null;
			for(int n=0;n<List.Count;n++) {
				objInd = (clsItemIpc)List[n];
				if(objInd.Ano == valAno&&objInd.Mes == valMes)
					break;
				else
					objInd=null;
				
			}
			return objInd;
		}
	}

	public void Add(clsItemIpc valIpc)
	{
		List.Add(valIpc);
	}
	public void Add(int valConsecutivo,int valAno,int valMes,decimal valIndice)
	{
		List.Add(new clsItemIpc(valConsecutivo,valAno,valMes,valIndice));
	}
	/// <summary>
	/// Indexes that are negative or at least Count are ignored instead of throwing.
	/// </summary>
	public void Remove(int index)
	{
		if ( index > Count - 1)
		{}
		else if(index < 0)
			return;
		else
			List.RemoveAt(index);
	}
} // End of class clsCollIpc : CollectionBase
} // End of namespace Der
