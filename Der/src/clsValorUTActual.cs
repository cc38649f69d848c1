/*
 * Looks up the tax unit amount, currency code or gazette publication date that applies on a given
 * date. It reads a static collection held in LasUT, which callers fill before any lookup. Each
 * lookup walks the collection in index order and stops at the first non-null item whose reference
 * date is on or before the requested date, so the answer depends on how the collection is ordered.
 * The reference date is the gazette date when the running product matches the initials from
 * GetInitialsWinNomina, and the start-of-validity date otherwise. The checked variants also warn
 * when the chosen item is at least a year older than the date.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Der;

public class clsValorUTActual
{
	/// <summary>
	/// Shared by every lookup and every caller; while it is null, all lookups return their fallback
	/// values.
	/// </summary>
	private static clsCollUT mLasUT;

	public clsValorUTActual()
	{
	}

	public static clsCollUT LasUT
	{
		get { return mLasUT; }
		set { mLasUT = value; }
	}

	/// <summary>
	/// Shows a warning when the document date is at least one year after the item's start date; it
	/// only informs and never stops the caller.
	/// </summary>
	private static void VerificaCaducidadDeLaUnidadTributaria(DateTime valFechaDocumento, DateTime valFecha)
	{
		if (LibDate.F1IsAtLeastOneYearGreaterThanF2(valFechaDocumento, valFecha))
			LibMsg.Warning("IMPORTANTE!!!\nLa Unidad Tributaria escogida para la fecha " + LibConvert.ToStr(valFechaDocumento, "dd/MM/yyyy") + " tiene al menos un año de antigüedad. Verifique si su archivo de Unidades Tributarias está actualizado.");
	}

	public static decimal BuscaUnidadTributariaDeFecha(DateTime valFecha, bool valConIntegridad)
	{
		decimal result = 0;
		bool encon = false;
		clsItemUT myItemUT = null;

		if (LasUT != null)
		{
			// If the loop ends without a match, myItemUT still holds the last item, which is why
			// the result below also requires encon.
			for (int f = 0; f < LasUT.Count && !encon; f++)
			{
				myItemUT = LasUT[f];
				if (myItemUT != null)
					if (LibDefGen.IsProduct(LibProduct.GetInitialsWinNomina()))
					{
						if (LibDate.F1IsGreaterOrEqualThanF2(valFecha, myItemUT.FechaEnGacetaOficial))
							encon = true;
					}
					else
					{
						if (LibDate.F1IsGreaterOrEqualThanF2(valFecha, myItemUT.FechaDeInicioDeVigencia))
							encon = true;
					}
			}
		}
		if (encon && myItemUT != null)
		{
			result = myItemUT.MontoUnidadTributaria;
			// The age check always uses the start-of-validity date, even when the match was made
			// on the gazette date.
			if (valConIntegridad)
				VerificaCaducidadDeLaUnidadTributaria(valFecha, myItemUT.FechaDeInicioDeVigencia);
		}
		// Returns 0 when LasUT is null or empty, or when no item is dated on or before valFecha.
		return result;
	}

	public static decimal UnidadTributariaDeFecha(DateTime valFecha)
	{
		return BuscaUnidadTributariaDeFecha(valFecha, valConIntegridad: false);
	}
	public static decimal UnidadTributariaDeFechaConChequeo(DateTime valFecha)
	{
		return BuscaUnidadTributariaDeFecha(valFecha, valConIntegridad: true);
	}

	public static bool HayItemsEnMemoria(bool valShowMsg)
	{
		bool result = false;
		// Only checks that the collection has slots; a collection holding only null items still
		// counts as loaded.
		if (LasUT != null && LasUT.Count > 0)
			result = true;
		if (!result)
			if (valShowMsg)
				LibMsg.Information("No hay ninguna Unidad Tributaria cargada en memoria.\nDebe dirigirse al Menú de Unidad Tributaria e Ingresar al menos una o bien, Activar Modo Avanzado y ejecutar la opción \"Instalar\" del mencionado Menú.", "Falta Información");
		return result;
	}

	public static decimal AsignaMenorValorDeUtActual(DateTime valFecha)
	{
		// Gives a quarter of the applicable amount, for example 500 * 25 / 100 = 125, and 0 when
		// no item matches.
		decimal result = BuscaUnidadTributariaDeFecha(valFecha, false) * 25 / 100;
		return result;
	}

	public static string BuscaCodMonedaUnidadTributariaDeFecha(DateTime valFecha, bool valConIntegridad)
	{
		string result = "";
		bool encon = false;
		clsItemUT myItemUT = null;

		if (LasUT != null)
		{
			for (int f = 0; f < LasUT.Count && !encon; f++)
			{
				myItemUT = LasUT[f];
				if (myItemUT != null)
					if (LibDefGen.IsProduct(LibProduct.GetInitialsWinNomina()))
					{
						if (LibDate.F1IsGreaterOrEqualThanF2(valFecha, myItemUT.FechaEnGacetaOficial))
							encon = true;
					}
					else
					{
						if (LibDate.F1IsGreaterOrEqualThanF2(valFecha, myItemUT.FechaDeInicioDeVigencia))
							encon = true;
					}
			}
		}
		if (encon && myItemUT != null)
		{
			result = myItemUT.CodigoMoneda;
			if (valConIntegridad)
				VerificaCaducidadDeLaUnidadTributaria(valFecha, myItemUT.FechaDeInicioDeVigencia);
		}
		// Returns an empty string when no item matches.
		return result;
	}

	public static DateTime FechaDePublicacionEnGacetaOficiaDeLaUT(DateTime valFecha)
	{
		bool encon = false;
		// Today's date is what comes back when no item matches.
		DateTime result = LibDate.Today();
		clsItemUT myItemUT = null;

		if (LasUT != null)
		{
			for (int f = 0; f < LasUT.Count && !encon; f++)
			{
				myItemUT = LasUT[f];
				if (myItemUT != null)
					if (LibDefGen.IsProduct(LibProduct.GetInitialsWinNomina()))
					{
						if (LibDate.F1IsGreaterOrEqualThanF2(valFecha, myItemUT.FechaEnGacetaOficial))
							encon = true;
					}
					else
					{
						if (LibDate.F1IsGreaterOrEqualThanF2(valFecha, myItemUT.FechaDeInicioDeVigencia))
							encon = true;
					}
			}
		}
		if (encon && myItemUT != null)
			result = myItemUT.FechaEnGacetaOficial;
		return result;
	}
}
