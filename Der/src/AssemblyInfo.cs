using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Información general acerca de un ensamblado se controla mediante el siguiente 
// conjunto de atributos. Cambie estos atributos para modificar la información
// asociada con un ensamblado.

// Revisar los valores del atributo del ensamblado

[assembly: AssemblyTitle("Der")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Compañía Ejemplo, S.A.")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("Copyright ©  2010")]
[assembly: AssemblyTrademark("Todos los derechos reservados para Compañía Ejemplo, S.A.")]
[assembly: AssemblyCulture("")]

// Si establece ComVisible como false en este ensamblado, no serán visibles sus tipos
//  para los componentes COM. Si se necesita tener acceso a un tipo de este 
// ensamblado desde COM, hay que establecer el atributo ComVisible como true en este
// tipo.

[assembly: ComVisible(false)]

// El siguiente GUID sirve como identificador de la biblioteca de tipos si este proyecto se expone a COM
[assembly: Guid("bfa05f45-dbdf-4dcf-b611-8cac8b7bfd42")]

// La información de versión de un ensamblado consta de los cuatro valores siguientes: 
//
//      Versión principal
//      Versión secundaria 
//      Número de versión de compilación
//      Revisión
//
// Puede especificarse la información de versión de todos los ensamblados que se están compilando o 
// utilizar el valor predeterminado de número de revisión y versión de compilación, 
// usando el carácter "*", como se indica a continuación:

[assembly: AssemblyVersion("3.79.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
