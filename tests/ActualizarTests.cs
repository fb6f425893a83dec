// The 'Actualizar' process (aprocesosgeneralesops, reached through procesosgeneralesops and ClassLoader).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using GeneXus.Programs;
using Xunit;

public class ActualizarTests
{
   /// <summary>
   /// Clears what a run of these tests seeds, so reruns start from the same rows. Calendar and user
   /// rows are matched by user id. Complexes and audit results are matched by the complex-id
   /// prefix. Calendar rows go before their user row.
   /// </summary>
   static void Clean( long usuarioId, string complejoPrefix )
   {
      Db.Exec( "planner", "DELETE FROM Calendario WHERE UsuarioId = " + usuarioId );
      Db.Exec( "planner", "DELETE FROM Usuario WHERE UsuarioId = " + usuarioId );
      Db.Exec( "planner", "DELETE FROM Complejo WHERE ComplejoId LIKE '" + complejoPrefix + "%'" );
      Db.Exec( "auditoriasbi", "DELETE FROM AuditoriaResultado WHERE ComplejoId LIKE '" + complejoPrefix + "%'" );
   }

   /// <summary>
   /// Seeds one planned visit of type AUDITORIA/AOP. CalendarioReporte and CalendarioObtenido are
   /// left out of the column list, so the Actualizar run is what must fill them.
   /// </summary>
   static void Calendario( long id, long usuarioId, string complejoId, string inicio )
   {
      Db.Exec( "planner", "INSERT INTO Calendario (CalendarioId, UsuarioId, ComplejoId, ClasificacionId, ClasificacionTipoId, CalendarioInicio, CalendarioNotas) VALUES (" +
         id + ", " + usuarioId + ", '" + complejoId + "', 'AUDITORIA', 'AOP', '" + inicio + "', 'Auditoria operativa')" );
   }

   /// <summary>
   /// Inserts by column position: complex, type, date, grade. The grade is spliced in unquoted, so
   /// "87.5" arrives as a numeric literal.
   /// </summary>
   static void Resultado( string complejoId, string fecha, string calificacion )
   {
      Db.Exec( "auditoriasbi", "INSERT INTO AuditoriaResultado VALUES ('" + complejoId + "', 'AOP', '" + fecha + "', " + calificacion + ")" );
   }

   /// <summary>
   /// Finds the first input tag with this name and returns its HTML-decoded value. If the tag or
   /// its value is absent, both Match values are empty, so the result is "" rather than a failure.
   /// </summary>
   static string Hidden( string html, string name )
   {
      string input = Regex.Match( html, "<input[^>]*name=\"" + name + "\"[^>]*>" ).Value;
      return HttpUtility.HtmlDecode( Regex.Match( input, "value=\"([^\"]*)\"" ).Groups[1].Value );
   }

   // ComplejoId -> the Resultado cell of its row in the grid JSON
   static Dictionary<string, string> Resultados( string html )
   {
      // ids maps a row suffix to that row's ComplejoId; totals maps each ComplejoId to the TOTAL
      // cell of the same suffix.
      Dictionary<string, string> ids = new Dictionary<string, string>( ), totals = new Dictionary<string, string>( );
      // The pattern relies on the grid JSON writing "Name" directly before "Value" with no spaces.
      // The digits after the underscore are the row suffix that pairs a row's two cells.
      foreach ( Match m in Regex.Matches( Hidden( html, "GrdplannerContainerData" ), "\"Name\":\"vGRD(COMPLEJOID|TOTAL)_(\\d+)\",\"Value\":\"([^\"]*)\"" ) )
      {
         // A TOTAL cell is kept only when its row's COMPLEJOID cell came earlier in the JSON;
         // otherwise it is dropped.
         if ( m.Groups[1].Value == "COMPLEJOID" ) ids[m.Groups[2].Value] = m.Groups[3].Value;
         else if ( ids.ContainsKey( m.Groups[2].Value ) ) totals[ids[m.Groups[2].Value]] = m.Groups[3].Value;
      }
      return totals;
   }

   /// <summary>
   /// Takes the first "Values" array in the chart JSON and parses its fourth entry, which is the
   /// Realizadas category. For "1,2,1,2" the result is 2. Invariant culture keeps the dot as the
   /// decimal separator.
   /// </summary>
   static decimal Realizadas( string html )
   {
      string values = Regex.Match( Hidden( html, "vGOOGLECHARTDATA" ), "\"Values\":\\[([^\\]]*)\\]" ).Groups[1].Value;
      return decimal.Parse( values.Split( ',' )[3], CultureInfo.InvariantCulture );
   }

   [Fact]
   public void ActualizarThroughThePage( )
   {
      Clean( 960601, "E6P" );
      Db.Exec( "planner", "INSERT INTO Usuario VALUES (960601, 'Auditor E6', 'AUDITOROPERATIVO', 'A', 'ARG')" );
      Db.Exec( "planner", "INSERT INTO Complejo VALUES ('E6P1', 'Cine E6 Uno', 1), ('E6P2', 'Cine E6 Dos', 1), ('E6P3', 'Cine E6 Tres', 1)" );
      Calendario( 96060101, 960601, "E6P1", "2024-03-05 10:00" );
      Calendario( 96060102, 960601, "E6P2", "2024-03-12 09:30" );
      Calendario( 96060103, 960601, "E6P3", "2024-03-20 16:00" );
      Resultado( "E6P1", "2024-03-05", "87.5" );
      Resultado( "E6P2", "2024-03-12", "92" );
      Resultado( "E6P3", "2024-03-21", "75" );
      // The query gives user, month 3, role, the MES view and the year.
      string query = "960601,3,AUDITOROPERATIVO,MES,2024";
      // The baseline comes from a plain GET before the event, so the later check compares a
      // difference and not an absolute count.
      decimal before = Realizadas( Web.Get( query ) );

      string html = Web.Post( query, "vINICIODATE", "01/03/24", "vFINDATE", "31/03/24", "vMES", "3", "vANIO", "2024", "vBIMESTRE", "3",
         "vDIACONSULTA", "0", "vUSUARIOIDIOMA", "ARG", "_EventName", "'ACTUALIZAR'" );

      Dictionary<string, string> resultados = Resultados( html );
      // Grades come back with two decimals: 87.5 becomes "87.50" and 92 becomes "92.00".
      Assert.Equal( "87.50", resultados["E6P1"] );
      Assert.Equal( "92.00", resultados["E6P2"] );
      // E6P3's result is dated the day after its visit, so it is not matched and the row shows NR.
      Assert.Equal( "NR", resultados["E6P3"] );
      // Two visits gained a result, so Realizadas rises by exactly 2 over the baseline.
      Assert.Equal( before + 2, Realizadas( html ) );
      // Ordering string_agg by CalendarioId lines up the three reports as visit 1, 2, 3.
      Assert.Equal( "R R NR", Db.Scalar( "planner", "SELECT string_agg(CalendarioReporte, ' ' ORDER BY CalendarioId) FROM Calendario WHERE UsuarioId = 960601" ) );
   }

   [Fact]
   public void ExecuteSubmitRunsInTheBackground( )
   {
      Clean( 960602, "E6S" );
      Calendario( 96060201, 960602, "E6S1", "2024-06-20 11:00" );
      Calendario( 96060202, 960602, "E6S1", "2024-07-01 11:00" );
      Resultado( "E6S1", "2024-06-20", "91" );
      Resultado( "E6S1", "2024-07-01", "70" );
      // executeSubmit takes ref parameters, so every argument must be a local variable.
      long usuarioId = 960602; string mes = "5"; DateTime inicio = new DateTime( 2024, 5, 1 ); string rol = "AUDITOROPERATIVO"; short anio = 2024;
      string tipo = "PlannerIndividual";

      // executeSubmit returns before the work finishes, which is why the test polls afterwards.
      new procesosgeneralesops( ).executeSubmit( ref usuarioId, ref mes, ref inicio, ref rol, ref anio, ref tipo );

      string sql = "SELECT CalendarioReporte || ' ' || CalendarioObtenido FROM Calendario WHERE CalendarioId = 96060201";
      // In PostgreSQL, || with a null operand yields null. The query therefore stays DBNull until
      // both columns are set. It is retried up to 100 times at 200 ms, about 20 seconds.
      for ( int i = 0 ; i < 100 && Db.Scalar( "planner", sql ) is DBNull ; i++ )
         Thread.Sleep( 200 );
      Assert.Equal( "R 91.00", Db.Scalar( "planner", sql ) );
      // The later visit is left untouched: its report is still null after the earlier one was
      // written.
      Assert.IsType<DBNull>( Db.Scalar( "planner", "SELECT CalendarioReporte FROM Calendario WHERE CalendarioId = 96060202" ) );
   }
}
