// Issue 4: cursors 9 (H00MF11) and 10 (H00MF12) give a day's Calendario rows by CalendarioInicio, whatever order they were stored in.
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Xunit;

public class CursorTests
{
   static string Ids( IDataStoreProvider pr_default, int cursor, Object[] parms, long[] calendarioId )
   {
      string ids = "";
      pr_default.execute( cursor, parms );
      while ( pr_default.getStatus( cursor ) != 101 )
      {
         ids += " " + calendarioId[0];
         pr_default.readNext( cursor );
      }
      pr_default.close( cursor );
      return ids.Trim( );
   }

   [Fact]
   public void DayRowsComeByCalendarioInicio( )
   {
      Db.Exec( "planner", "DELETE FROM Calendario WHERE UsuarioId = 940802; DELETE FROM UsuarioRegion WHERE UsuarioId = 940801; DELETE FROM Usuario WHERE UsuarioId = 940802; DELETE FROM Complejo WHERE ComplejoId = 'D8A'" );
      Db.Exec( "planner", "INSERT INTO Usuario VALUES (940802, 'Dora', 'AUDITOROPERATIVO', 'A', 'ARG'); INSERT INTO UsuarioRegion VALUES (940801, 9481, 'ARG', 'Z1'); INSERT INTO Complejo VALUES ('D8A', 'Cine D', 9481)" );
      Db.Exec( "planner", "INSERT INTO Calendario (CalendarioId, UsuarioId, ComplejoId, ClasificacionId, ClasificacionTipoId, CalendarioInicio) VALUES " +
         "(94080201, 940802, 'D8A', 'AUDITORIA', 'AOP', '2025-02-03 16:00'), (94080202, 940802, 'D8A', 'AUDITORIA', 'AOP', '2025-02-03 08:00'), " +
         "(94080203, 940802, 'D8A', 'AUDITORIA', 'AOP', '2025-02-03 12:00')" );
      long[] id9 = new long[1], id10 = new long[1];
      Object[][] buffers = new Object[11][];
      buffers[9] = new Object[] { id9, new long[1], new short[1], new string[1], new DateTime[1], new bool[1], new string[1], new bool[1],
         new string[1], new bool[1], new string[1], new string[1], new string[1], new bool[1], new decimal[1], new bool[1] };
      buffers[10] = new Object[] { id10, new string[1], new DateTime[1], new bool[1], new long[1], new string[1], new bool[1], new string[1], new bool[1],
         new string[1], new bool[1], new string[1], new string[1], new string[1], new bool[1], new decimal[1], new bool[1] };
      GxContext context = new GxContext( );
      IDataStoreProvider pr_default = new DataStoreProvider( context, new plannerseguimientoindividual__default( ), buffers );
      DateTime day = new DateTime( 2025, 2, 3 );
      Assert.Equal( "94080202 94080203 94080201", Ids( pr_default, 9, new Object[] { 940802L, day, 940801L }, id9 ) );
      Assert.Equal( "94080202 94080203 94080201", Ids( pr_default, 10, new Object[] { 940802L, day }, id10 ) );
      context.CloseConnections( );
   }
}
