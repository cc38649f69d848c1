/*
 * Reversible character-shift cipher over code page 1252 bytes, with VB-style string helpers.
 * EncryptText adds the code of an upper-cased password character to each text character modulo
 * 256, and DecryptText subtracts it. The numeric variants also read the password as a number from
 * 0 to 255 and use it as a column width. Each shifted byte is written as zero-padded decimal
 * digits, with that many zeros in front as a marker. DecryptOnlyNumeric uses the marker to choose
 * between digit decoding and plain DecryptText.
 */
using System;

namespace LibCyretra.Encrypt
{
    public class LibEncrypt
    {
        #region CONSTRUCTOR
        public LibEncrypt(){			
        }
        #endregion CONSTRUCTOR
        
        #region METODOS
        public string EncryptText(string valText, string valPwd){
            string _textEncrypted="";
            valPwd = UCase(valPwd);    
            int _i,_ichar;
            int _pwdLen = Len(valPwd);
            int _textLen=Len(valText);
            if (_pwdLen>0){
                // Text index is _i-1 and key index is (_i % _pwdLen)-1. When _i is a multiple of
                // the length this is -1, which Mid clamps to 0. For password "ABC" the keys used
                // are A, B, A, A, B, A and so on.
                for (_i=1 ;_i <=_textLen ;_i++){
                    _ichar = Asc(Mid(valText,_i-1,1));
                    _ichar = _ichar + Asc(Mid(valPwd, ((_i % _pwdLen)-1),1));
                    // The & 255 wraps the sum into a byte: 'z' (122) plus 'A' (65) gives 187, and
                    // 200 plus 200 gives 400 & 255 = 144.
                    _textEncrypted=_textEncrypted + Char(Convert.ToByte(_ichar & 255));
                  }  
            }else{
                 // An empty or null password returns the text unchanged; a null text gives an
                 // empty result because Len counts null as 0.
                 _textEncrypted=valText;
            }
            
            return _textEncrypted;
        }
        
     
        public string DecryptText(string valText, string valPwd){
            string _textEncrypted="";
            valPwd = UCase(valPwd);    
            int _i,_ichar;
            int _pwdLen = Len(valPwd);
            int _textLen=Len(valText);
            if (_pwdLen > 0){
                for (_i=1;_i<=_textLen;_i++){
                    _ichar = Asc(Mid(valText,_i-1,1));
                    // Uses the same key sequence as EncryptText. The & 255 turns a negative
                    // difference back into a byte, for example 65 - 66 = -1 becomes 255, which
                    // undoes the wrap.
                    _ichar = _ichar - Asc(Mid(valPwd, ((_i % _pwdLen)-1),1));
                    _textEncrypted = _textEncrypted + Char(Convert.ToByte( _ichar & 255));
                  }  
            }else{
                 _textEncrypted=valText;
                }
            return _textEncrypted;
        }
        /// <summary>
        /// A width smaller than the digit count keeps only the leading digits, since FillWithChar
        /// truncates before padding.
        /// </summary>
        private string ToStrWithZerosToLeft(string valText, byte valPwdAsWidth){
            return FillWithChar(false,valText,'0',valPwdAsWidth);
        }
        private string EncryptTextToAsciiStr(string valText, string valPwd){            
            valText = EncryptText(valText, valPwd);
            string _textEncrypted="";
            // The password is both key text and digit width. With password "3" the width is 3 and
            // the key byte is '3' (51), so 'A' (65) becomes 116 and is written as "116". A
            // non-numeric password gives width 0, and each code comes out empty.
            byte _pwdAsWidth=ToByte(valPwd);
            for (int _i=0;_i<=Len(valText)-1;_i++){
                _textEncrypted=_textEncrypted+ToStrWithZerosToLeft(ToStr(Asc(Mid(valText,_i,1))), _pwdAsWidth);// _pwdAsWidth es el ancho del código ascci
            }
            return _textEncrypted;
        }
        
        private string DecryptTextToAsciiStr(string valText, string valPwd){
            string _textDecrypted="";
            string _s; 
            int _i;
            byte _pwdAsWidth =ToByte(valPwd);

            // Only whole chunks of the width are read, so a trailing partial chunk is dropped.
            // Chunks that are not numbers, or are 256 or more, are skipped rather than failing.
            for (_i=0;_i<Len(valText)/_pwdAsWidth;_i++){
                _s=Mid(valText,_pwdAsWidth*_i,_pwdAsWidth);
                if (IsNumeric(_s) && ToInt(_s)<256){
                    _textDecrypted=_textDecrypted+Char(ToByte(_s));
                }
            }
            _textDecrypted=DecryptText(_textDecrypted,valPwd);
            return _textDecrypted;
        }
        public string EncryptOnlyNumeric(string valText, string valPwd){
            string _Out;
            // Example: password "3" and text "A" give "000" plus "116", that is "000116".
            string _leftZeros=NCar("0",ToByte(valPwd));
            _Out= _leftZeros + EncryptTextToAsciiStr(valText,valPwd);
            return _Out;
        }
        
        public string DecryptOnlyNumeric(string valText, string valPwd){
            string _Out;
            byte _pwdAsWidth=ToByte(valPwd);
            string _leftZeros=NCar("0",_pwdAsWidth);
            // InStr returns 0 only when the zero marker starts the text. The marker is removed
            // only if something follows it, then the digits are decoded. Without the marker, or
            // with width 0 where InStr returns -1, the text is treated as plain EncryptText
            // output.
            if (InStr(valText,_leftZeros,0,false)==0){
                if (Len(valText)>_pwdAsWidth){
                    valText=Mid(valText,_pwdAsWidth,Len(valText)-_pwdAsWidth);    
                }
                _Out=DecryptTextToAsciiStr(valText,valPwd);
            }else{
                _Out=DecryptText(valText,valPwd);
            }
             return _Out;
        }
        
        #endregion METODOS

        #region FUNCIONES DE TIPO VISUAL BASIC
        // VISUAL BASIC Library -----------------------------------------------
        /// <summary>
	    ///  Convierte el texto pasado por parámetro en mayúsculas
	    /// </summary>
	    /// <param name="valText"></param>
	    /// <returns></returns>
	    private string UCase(string valText){
		    string _r="";
		    if (valText!=null){
			    _r=valText.ToUpper();
		    }
		    return _r;
	    }
	    private int Len(string valText){
		    int _r=0;
		    if (valText!=null){
			    _r=valText.Length;
		    }
		    return _r;
	    }
	    /// <summary>
	    /// The start index is zero-based. A negative start is clamped to 0, a start past the end
	    /// gives an empty string, and a length running past the end is cut to the remaining
	    /// characters.
	    /// </summary>
	    private string Mid(string valText,int valStartAt, int valLength){
		    string _r;
		    int _sourceLen=Len(valText);
		    if (valStartAt<0){
				valStartAt=0;
			}
		    if (_sourceLen==0 | valStartAt<0 | _sourceLen<valStartAt | valLength<0){
			    _r="";
		    }else if (valStartAt+valLength>_sourceLen){
			    if (valStartAt>_sourceLen){
				    _r="";
			    }else{
				    _r=valText.Substring(valStartAt,_sourceLen-valStartAt);
			    }
		    }else{
			    _r=valText.Substring(valStartAt,valLength);
		    }
		    return _r;
	    }
	    private byte Asc(string valCharacter )
	    {
		    byte _ret;
		    // Only the first byte of the code page 1252 encoding is kept, so callers pass a single
		    // character.
		    byte[] _cc=System.Text.Encoding.GetEncoding(1252).GetBytes(valCharacter);
		    _ret=_cc[0];
		    return _ret;
	    }
	    private string Char(byte valCode){
		    string _ret;
		    byte[] _valCode=new byte[] {valCode};
		    _ret= System.Text.Encoding.GetEncoding(1252).GetString(_valCode);
		    return _ret;
	    }
	    private string ToStr(byte valValue){
		    string _r="";
            // A byte is never null or DBNull, so this always returns the decimal digits.
            if (!IsNull(valValue)){
                _r= valValue.ToString();
            }
		    return _r;
	    }
	    private byte ToByte(string valValue){
		    byte _ret=0;
		    if (IsByte(valValue))
			    _ret=Convert.ToByte(valValue);
		    return _ret;
	    }
	    /// <summary>
	    /// The value is parsed as a short with NumberStyles.Any and accepted only in 0 to 255.
	    /// Parse failures are swallowed and give false, so ToByte returns 0 for them.
	    /// </summary>
	    private bool IsByte(object valValue){
		    bool _ret=false;
		    try{
			    if (valValue!=null && Len(valValue.ToString())>0){
				    short _retInt=short.Parse(valValue.ToString(),System.Globalization.NumberStyles.Any);
				    if (_retInt>=0 && _retInt<=255){
					    _ret=true;
				    }
			    }
		    }catch{}
		    return _ret;
	    }
	    /// <summary>
	    /// Padding an empty string to valN gives valN copies of the character; Convert.ToChar needs
	    /// valChar to be exactly one character.
	    /// </summary>
	    private string NCar(string valChar,Byte valN){
		    string _Out="";
		    char _char=ToChar(valChar);
		    _Out=_Out.PadLeft(valN,_char);
		    return _Out;
	    }
	    private char ToChar(string valValue){
		    char _ret=Convert.ToChar(valValue);
		    return _ret;
	    }
	    private string Left(string valText, int valLength){
		    string _r;
		    int _sourceLen=Len(valText);
		    if (_sourceLen>0 && _sourceLen>=valLength){
			    _r=Mid(valText,0,valLength);
		    }else{
			    _r=valText;
		    }
		    return _r;
	    }
	    private bool IsNumeric(object valValue){
            try{
                if (valValue!=null && Len(valValue.ToString())>0){
                    double _ret=double.Parse(valValue.ToString(),System.Globalization.NumberStyles.Any);
                    return true;
                }else{
                    return false;
                }
            }catch (FormatException){
                return false;
            }
        }
        private int ToInt(string valValue){
            int _ret=0;
		    if (IsInteger(valValue)){
			    _ret=Convert.ToInt32(valValue);
            }
            return _ret;
        }
	    private bool IsInteger(object valValue){
		    bool _ret=false;
		    try{
			    if (valValue!=null && Len(valValue.ToString())>0){
				    int _retInt=int.Parse(valValue.ToString(),System.Globalization.NumberStyles.Integer);
				    _ret=true;
			    }
		    }catch{}
		    return _ret;
	    }
	    /// <summary>
	    /// The case-insensitive mode upper-cases both strings. The result is the zero-based index,
	    /// or -1 when either string is empty or the start lies past the end.
	    /// </summary>
	    private int InStr(string valSource,string valTextToSearch, int valStartAt,bool valCaseSensitive){
		    int _r;
		    if (!valCaseSensitive){
			    valTextToSearch=UCase(valTextToSearch);
			    valSource=UCase(valSource);
		    }
		    int _sourceLen=Len(valSource);
		    int _searchLen=Len(valTextToSearch);
		    if (valStartAt>_sourceLen){
                return -1;
		    }
		    if (_sourceLen>0 && _searchLen>0 && valStartAt>=0){
			    if (valStartAt>0){
				    _r=valSource.IndexOf(valTextToSearch,valStartAt,(_sourceLen-valStartAt));
			    }else{
				    _r=valSource.IndexOf(valTextToSearch,valStartAt,_sourceLen);
			    }
		    }else{
			    _r=-1;
		    }
		    return _r;
	    }
	    private string FillWithChar(bool valAlignmentToRight, string valText,char valChar,byte valWidth)
	    {
		    string _Out=Mid(valText,0,valWidth);
		    if (valAlignmentToRight){
			    _Out=_Out.PadRight(valWidth,valChar);
		    }else{
			    _Out=_Out.PadLeft(valWidth,valChar);
            }
		    return _Out;
	    }
	    private bool IsNull(object valValue){
		    bool _ret=false;
		    if (valValue!=null){
			    if (valValue.Equals(System.DBNull.Value)){
				    _ret=true;
			    }
		    }else{
			    _ret=true;
		    }
		    return _ret;
	    }
        #endregion FUNCIONES DE TIPO VISUAL BASIC
    }
}
