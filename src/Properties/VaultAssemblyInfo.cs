using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Информация об этой сборке предоставляется следующими атрибутами. Измените данные в этом разделе, чтобы переопределить информацию об этой сборке.

// Будет отображено в списке свойств Vault (лучше использовать без пробелов)
[assembly: AssemblyTitle("360Sync")]

// Включить среди свойств сборки Vault
[assembly: AssemblyDescription("Синхронизация файлов с проектами из Vault")]

[assembly: AssemblyCompany("Example Software")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("Copyright © Example Software 2018")]
[assembly: AssemblyTrademark("")]

[assembly: ComVisible(false)]

// Следующий GUID служит для идентификации библиотеки typelib, если этот проект будет видимым для COM
[assembly: Guid("1bc84b18-c3d0-40b8-8dce-a70e5b3f038b")]

[assembly: AssemblyVersion("2.14.0.3190")]
