/*
 * Runs one command given on the command line. Every argument is DES-decrypted; the first decrypted
 * value picks an action, and each later value goes to LibRegistry's SaveSetting or DeleteSetting,
 * or, for the read-file action, names a file holding a further encrypted command.
 * ReadFileAndExecuteAction repeats the same decrypt-and-dispatch loop on the file's
 * space-separated tokens. Any exception from either path ends in LibGSProtection.ErrorMsg.
 */
using System;
using LibCyretra.Protection;
using LibCyretra.Encrypt;
using System.IO;
using System.Text;
namespace CALLANOR
{
    class Program
{
	static void Main(string[] args)
	{              
	    try
	    {
            if (args != null && args.Length > 0)
            {
                LibRegistry objLibRegistry = new LibRegistry();
                string _accion,_dato;
                
                //DESENCRIPTAR TODOS LOS ARGS
                for(int i = 0; i < args.Length; i++)
                    args[i] = LibCryptography.SymDecryptDES( args[i]);

                _accion = args[0];               
                                
                // Index 0 is the action, so data items start at 1. With only an action argument
                // nothing runs and "listo." is still printed. An unknown action prints its message
                // and waits for a key once per data item.
                for(int i=1;i<args.Length;i++)
                {                                                   
                    _dato = args[i];
                    if (_accion == LibGSProtection.ActionSave)
                        objLibRegistry.SaveSetting(_dato);

                    else if (_accion == LibGSProtection.ActionDel)
                        objLibRegistry.DeleteSetting(_dato);

                    else if (_accion == LibGSProtection.ActionReadFile)
                        ReadFileAndExecuteAction(_dato);

                	else
                	{
	                	Console.WriteLine("EJECUCIÓN NO VÁLIDA DEL COMANDO.");
	                	Console.ReadKey();
                	}
                }
                Console.Write("listo.");
            }
            else
            {
            	Console.WriteLine("EJECUCIÓN NO VÁLIDA DEL COMANDO. Code 0.");
            	Console.ReadKey();
            }                      
	    }
	    catch (Exception exError)
	    {
	        LibGSProtection.ErrorMsg(exError);
	    }
	}
	
	
	internal static void ReadFileAndExecuteAction(string valFileName)
    {
        string _fileText, _dato;
        string [] _valores;
        LibRegistry objLibRegistry = new LibRegistry();
        // The name is resolved against the executable's folder, not the current directory. The
        // file is deleted right after reading, so each command file is used once.
        valFileName= AppDomain.CurrentDomain.BaseDirectory + valFileName;

        if (valFileName == null || valFileName == "" || ! File.Exists(valFileName))
            return;

        StreamReader srTxtFile = new StreamReader(valFileName, Encoding.Default);
        _fileText = srTxtFile.ReadToEnd();
        srTxtFile.Close();
        srTxtFile.Dispose();
        File.Delete(valFileName);
        _fileText = _fileText.Trim();
        
        if (_fileText == "")
            return;

        // Splitting on single spaces keeps empty tokens between repeated spaces. These are skipped
        // by the decryption below and reach SaveSetting or DeleteSetting as empty strings.
        _valores = _fileText.Split(new char []{' '});
                
        if(_valores == null || _valores.Length <= 0)
        {
        	Console.WriteLine("EJECUCIÓN NO VÁLIDA DEL COMANDO. Code 0.");
            	Console.ReadKey();
        	return;	
        }
        
        for (int i=0;i<_valores.Length;i++)
        {
            if (_valores[i]!=null && _valores[i] != "")
                _valores[i] = LibCryptography.SymDecryptDES(_valores[i]);
        }
        
        string _accion = _valores[0];
        
        // Unlike Main, only save and delete are accepted here, so a file cannot point to another
        // file. Any other action stops at the first item.
        for(int i = 1; i < _valores.Length;i++)
        {                                    
            _dato = _valores[i];
            if (_accion == LibGSProtection.ActionSave)
                objLibRegistry.SaveSetting(_dato);

            else if (_accion == LibGSProtection.ActionDel)
                objLibRegistry.DeleteSetting(_dato);
            
            else
            {
            	Console.WriteLine("EJECUCIÓN NO VÁLIDA DEL COMANDO.");
                	Console.ReadKey();
                	return;
            }
        }
    }
}
}
