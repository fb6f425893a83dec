// Stand-in for GeneXus's runtime (gxclasses): the base class of procedures (GeneXus.Procedure).
using GeneXus.Application;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;

      public abstract void initialize( );
   }
}
