/*
 * Reversibly scrambles strings one character at a time using a seed. Each character code goes
 * through a chain of range-limited mirror (Simetria) and wrap-around rotation (RotarN) steps,
 * whose amounts depend on the seed, the 1-based position and the previous output character. Each
 * Encripta method has a DesEncripta partner that applies the inverse steps in reverse order with
 * the same seed. The Numerico pair works in the 65–90 band after a +20 offset, then folds and
 * remaps the output codes; the SoloNumerico pair works directly in the 48–57 band, and codes
 * outside the active band pass through unchanged.
 */
#define UseArrFSD
#define _Debug_Classes
#define HasParametrosGenerales
#define UseLibSistema
#define UseLibText
#define UseLibCommon
#define UseLibProteccion
#define UseLibSistemaClases
#define UseLibCtrlComunes
#define DEBUGGING

/*
Proyecto         : A2Utilities.Cliente
*/


using LibCyretra.Base;

namespace LibCyretra.Protection {
	//-----------------------------------------------------------
	/*
	 Esta clas es una mescla de un clasificador de los Caracteres de la A2 con los numeros de la semilla, y dejarlos por fuera
	 Esto deja por fuera los simbolos que no poseen dentro del arreglo de caracteres
	 */
	internal class LibProNum {
		const int COTA_90 = 90;
		const int COTA_48 = 48;
		const int COTA_65 = 65;
		const int COTA_67 = 67;
		const int COTA_68 = 68;
		const int COTA_69 = 69;
		const int COTA_70 = 70;
		const int COTA_75 = 75;
		const int COTA_79 = 79;
		const int COTA_86 = 86;
		const int COTA_66 = 66;
		const int COTA_89 = 89;
		const int COTA_20 = 20;
		const int COTA_17 = 17;
		const int COTA_58 = 58;
		const int COTA_3 = 3;
		const int COTA_47 = 47;
		const int COTA_57 = 57;
		public LibProNum() {
		}
		//-----------------------
		private void Simetria(ref int OrdCar, int Li, int Ls) {
			int Temp;
			// The centre must be a whole number: with 65 and 90 the sum 155 is odd, so Li becomes
			// 66 and the centre is 78, and 70 maps to 86. The bounds and codes outside the range
			// stay put. Applying it twice restores the value, which lets decryption reuse it.
			if ((Ls + Li) % 2 > 0) {
				Li++;
			}
			if (OrdCar > Li && OrdCar < Ls) {
				Temp = (Ls + Li) / 2;
				OrdCar = Temp - (OrdCar - Temp);
			}
		}
		//-----------------------
		private void RotarN(ref int OrdCar, int Li, int Ls, int N) {
			int Temp;
			Temp = OrdCar;
			// Codes outside [Li,Ls] are left untouched. C# % keeps the sign, so N ends strictly
			// inside ±width and one wrap suffices. On 65–90, 88 rotated by 5 gives 93, which wraps
			// to 65+3-1=67; 66 rotated by -3 gives 63, which wraps to 90-2+1=89.
			if (OrdCar >= Li && OrdCar <= Ls) {
				N %= (Ls - Li) + 1; // Para no rotar una vuelta completa
				Temp += N;
				if (Temp > Ls) {
					Temp = Li + (Temp - Ls) - 1;
				}
				if (Temp < Li) {
					Temp = Ls - (Li - Temp) + 1;
				}
				OrdCar = Temp;
			}
		}
		// -----------------------
		private int cambiaCeroOVB_PorACDE(int Temp) {
			// cambiaACDE_Por_CeroOVB is the exact inverse of this mapping, so the two must be
			// changed together.
			if (Temp == COTA_48) // 65
				return COTA_65;
			if (Temp == COTA_79) // 67
				return COTA_67;
			if (Temp == COTA_86) // 68
				return COTA_68;
			if (Temp == COTA_66) // 69
				return COTA_69;
			if (Temp == COTA_89) // 70
				return COTA_70;
			return Temp;
		}
		//-----------------------
		private int cambiaACDE_Por_CeroOVB(int Temp) {
			if (Temp == COTA_65) {
				return COTA_48;
			}
			if (Temp == COTA_67) {
				return COTA_79;
			}
			if (Temp == COTA_68) {
				return COTA_86;
			}
			if (Temp == COTA_69) {
				return COTA_66;
			}
			if (Temp == COTA_70) {
				return COTA_89;
			}
			return Temp;
		}
		//-----------------------
		public string EncriptaNumerico(string Str, int Semilla) {
			string TempString = "";
			int contador, Temp;
			int CaracterAnt = 0;
			Temp = 0;
			// Positions are 1-based and feed the rotations, so decryption must count the same way.
			for (contador = 1; contador <= Str.Length; contador++) {
				Temp = LibConvert.ToAsc(LibString.MidVisualBasic(Str, contador, 1));
				// Lifts a digit code into the 65–90 band: 53 becomes 73.
				Temp += COTA_20;
				if (contador > 1) {
					// Chains each character to the previous output character, so the decryptor can
					// read that value straight from the ciphertext.
					RotarN(ref Temp, COTA_65, COTA_90, CaracterAnt * Semilla);
				}
				Simetria(ref Temp, COTA_65, COTA_90);
				RotarN(ref Temp, COTA_65, COTA_90, Semilla * contador);
				Simetria(ref Temp, COTA_65, COTA_90);
				RotarN(ref Temp, COTA_65, COTA_90, COTA_3);
				RotarN(ref Temp, COTA_65, COTA_90, -contador);
				// Folds 65–74 down to 48–57, so in-band output lies in 48–57 or 75–90; the
				// decryptor adds 17 back to codes below 58.
				if (Temp < COTA_75) {
					Temp -= COTA_17;
				}
				/* Cambia los 0, O, V, B, Y por A, C, D, E, F para evitar confusiones */
				Temp = cambiaCeroOVB_PorACDE(Temp);
				TempString += LibConvert.ToChar((byte)Temp).ToString();
				// Taken after the remap, so it equals the code of the character just emitted.
				CaracterAnt = (Temp - COTA_47);
			}
			return TempString;
		}
		//------------------------
		public string DesEncriptaNumerico(string Str, int Semilla) {
			string TempString;
			int contador, Temp;
			Temp = 0;
			TempString = "";
			int CaracterAnt = 0;
			for (contador = 1; contador <= Str.Length; contador++) {
				Temp = LibConvert.ToAsc(LibString.MidVisualBasic(Str, contador, 1));
				/* Vuelve atras los A, C, D, E, F a 0, O, V, B, Y */
				Temp = cambiaACDE_Por_CeroOVB(Temp);
				if (contador > 1) {
					// Gives the same value the encryptor used, because the previous ciphertext
					// character is exactly what it emitted.
					CaracterAnt = (LibConvert.ToAsc(LibString.MidVisualBasic(Str, contador - 1, 1))) - COTA_47;
				}
				if (Temp < COTA_58) {
					Temp += COTA_17;
				}
				// These are the encryptor's steps in reverse order: rotations are negated and
				// mirrors are reused as they are.
				RotarN(ref Temp, COTA_65, COTA_90, contador);
				RotarN(ref Temp, COTA_65, COTA_90, -COTA_3);
				Simetria(ref Temp, COTA_65, COTA_90);
				RotarN(ref Temp, COTA_65, COTA_90, -(Semilla * contador));
				Simetria(ref Temp, COTA_65, COTA_90);
				if (contador > 1) {
					RotarN(ref Temp, COTA_65, COTA_90, -CaracterAnt * Semilla);
				}
				// Removes the +20 offset applied during encryption.
				Temp -= COTA_20;
				TempString += LibConvert.ToChar((byte)Temp).ToString();
			}

			return TempString;
		}
		//-----------------------
		public string EncriptaSoloNumerico(string Str, int Semilla) {
			string TempString = "";
			int contador, Temp;
			int CaracterAnt = 0;
			Temp = 0;
			for (contador = 1; contador <= Str.Length; contador++) {
				Temp = LibConvert.ToAsc(LibString.MidVisualBasic(Str, contador, 1));

				// Same scheme as EncriptaNumerico but confined to 48–57, with no offset, fold or
				// remap, so codes outside that band are copied unchanged.
				if (contador > 1) {
					RotarN(ref Temp, COTA_48, COTA_57, CaracterAnt * Semilla);
				}
				Simetria(ref Temp, COTA_48, COTA_57);
				RotarN(ref Temp, COTA_48, COTA_57, Semilla * contador);
				Simetria(ref Temp, COTA_48, COTA_57);
				RotarN(ref Temp, COTA_48, COTA_57, COTA_3);
				RotarN(ref Temp, COTA_48, COTA_57, -contador);

				TempString += LibConvert.ToChar((byte)Temp).ToString();
				CaracterAnt = (Temp - COTA_47);
			}
			return TempString;
		}
		//------------------------
		public string DesEncriptaSoloNumerico(string Str, int Semilla) {
			string TempString;
			int contador, Temp;
			Temp = 0;
			TempString = "";
			int CaracterAnt = 0;
			for (contador = 1; contador <= Str.Length; contador++) {
				Temp = LibConvert.ToAsc(LibString.MidVisualBasic(Str, contador, 1));

				if (contador > 1) {
					// Read from the ciphertext, matching the encryptor's CaracterAnt taken from
					// its previous output.
					CaracterAnt = (LibConvert.ToAsc(LibString.MidVisualBasic(Str, contador - 1, 1))) - COTA_47;
				}

				// The encryptor's steps are undone in reverse order, with each rotation negated.
				RotarN(ref Temp, COTA_48, COTA_57, contador);
				RotarN(ref Temp, COTA_48, COTA_57, -COTA_3);
				Simetria(ref Temp, COTA_48, COTA_57);
				RotarN(ref Temp, COTA_48, COTA_57, -(Semilla * contador));
				Simetria(ref Temp, COTA_48, COTA_57);
				if (contador > 1) {
					RotarN(ref Temp, COTA_48, COTA_57, -CaracterAnt * Semilla);
				}

				TempString += LibConvert.ToChar((byte)Temp).ToString();
			}
			return TempString;
		}
		//-----------------------
	}
}
