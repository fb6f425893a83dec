// Stand-in for GeneXus's runtime (gxclasses): ClassLoader (GeneXus.Metadata), calls a class of another assembly by name.
using System;
using System.IO;
using System.Reflection;

namespace GeneXus.Metadata
{
   public static class ClassLoader
   {
      // The method's ref values are left in args (MethodInfo.Invoke writes them back).
      public static void Execute( string assemblyName, string className, object[] ctorArgs, string methodName, object[] args )
      {
         Assembly asm;
         try
         {
            asm = Assembly.Load( assemblyName );
         }
         catch ( FileNotFoundException )
         {
            asm = Assembly.LoadFrom( Path.Combine( Path.GetDirectoryName( typeof( ClassLoader ).Assembly.Location ), assemblyName + ".dll" ) );
         }
         Type t = asm.GetType( className, true );
         t.GetMethod( methodName ).Invoke( Activator.CreateInstance( t, ctorArgs ), args );
      }
   }
}
