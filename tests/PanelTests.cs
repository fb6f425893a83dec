// The panel's jobs through its handler, on rows each test inserts; P reads the page's fields and seeds rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using Xunit;

static class P
{
   /// <summary>
   /// Invariant culture keeps the expected strings independent of the machine's culture.
   /// </summary>
   public static string D( DateTime d, string fmt ) { return d.ToString( fmt, CultureInfo.InvariantCulture ); }

   /// <summary>
   /// Joining the statements with ";" sends them all in a single Exec call.
   /// </summary>
   public static void Sql( params string[] stmts ) { Db.Exec( "planner", string.Join( ";", stmts ) ); }

   // Deletes the rows of these users, and the complexes named T<first user>...
   public static void Clean( params long[] users )
   {
      // At least one user is required, because users[0] names the complex prefix T<id>. Rows that
      // hold a user id are deleted before the Usuario rows themselves.
      string ids = string.Join( ",", users );
      Sql( "DELETE FROM Calendario WHERE UsuarioId IN (" + ids + ")", "DELETE FROM UsuarioPeriodo WHERE UsuarioId IN (" + ids + ")",
         "DELETE FROM UsuarioRegion WHERE UsuarioId IN (" + ids + ")", "DELETE FROM Usuario WHERE UsuarioId IN (" + ids + ")",
         "DELETE FROM Complejo WHERE ComplejoId LIKE 'T" + users[0] + "%'" );
   }

   /// <summary>
   /// Values are spliced inside single quotes, so names passed here must not contain a quote. The
   /// status is always 'A'.
   /// </summary>
   public static string User( long id, string name, string rol, string idioma )
   {
      return $"INSERT INTO Usuario (UsuarioId, UsuarioNombreMostrar, RolId, UsuarioEstatus, UsuarioIdioma) VALUES ({id}, '{name}', '{rol}', 'A', '{idioma}')";
   }

   public static string Cplx( string id, string desc, int region )
   {
      return $"INSERT INTO Complejo (ComplejoId, ComplejoDescripcion, ComplejoRegionRegion) VALUES ('{id}', '{desc}', {region})";
   }

   /// <summary>
   /// Every region row gets country ARG and zone Z1.
   /// </summary>
   public static string Region( long user, long region )
   {
      return $"INSERT INTO UsuarioRegion (UsuarioId, UsuarioRegionId, PaisUsuario, UsuarioZonaId) VALUES ({user}, {region}, 'ARG', 'Z1')";
   }

   /// <summary>
   /// The obtenido argument is spliced unquoted, so callers pass "NULL" or a number such as "87.5".
   /// The notes become "Nota &lt;id&gt;", which Rows reads back. The type is always AUD1.
   /// </summary>
   public static string Cal( long id, long user, string cplx, string clasif, DateTime at, string reporte, string obtenido )
   {
      return "INSERT INTO Calendario (CalendarioId, UsuarioId, ComplejoId, ClasificacionId, ClasificacionTipoId, CalendarioInicio, CalendarioNotas, "
         + $"CalendarioReporte, CalendarioObtenido) VALUES ({id}, {user}, '{cplx}', '{clasif}', 'AUD1', '{D( at, "yyyy-MM-dd HH:mm" )}', 'Nota {id}', '{reporte}', {obtenido})";
   }

   // The value of the page's input (hidden field or edit) named name.
   public static string Field( string html, string name )
   {
      // The pattern needs name to come before value within the tag. Regex.Escape makes the field
      // name match literally.
      Match m = Regex.Match( html, "<input[^>]*\\bname=\"" + Regex.Escape( name ) + "\"[^>]*\\bvalue=\"([^\"]*)\"" );
      // Unlike a silent empty string, a missing field fails the test and names the field.
      Assert.True( m.Success, name + " not on the page" );
      return HttpUtility.HtmlDecode( m.Groups[1].Value );
   }

   public static string Caption( string html )
   {
      // Returns the decoded text of the TXTRESUMEN span up to the first '<'; it is empty when the
      // span is absent.
      return HttpUtility.HtmlDecode( Regex.Match( html, "<span id=\"TXTRESUMEN\"[^>]*>([^<]*)<" ).Groups[1].Value );
   }

   /// <summary>
   /// JavaScriptSerializer turns JSON objects into Dictionary&lt;string, object&gt; and arrays into
   /// object[], which At and the callers' casts rely on.
   /// </summary>
   public static object Json( string s ) { return new JavaScriptSerializer( ).DeserializeObject( s ); }

   public static object At( object o, params string[] path )
   {
      // Each key steps one level deeper; a missing key throws KeyNotFoundException.
      foreach ( string k in path ) o = ( (IDictionary<string, object>)o )[k];
      return o;
   }

   public static string N( object o ) { return Convert.ToString( o, CultureInfo.InvariantCulture ); }

   // Grid JSON rows as "user|cine|auditoría|fecha|resultado|style of the cine cell".
   public static string[] Rows( object grid )
   {
      // Cells 0, 2, 3, 4 and 5 give user, cine, auditoría, fecha and resultado, and cell 1 is
      // skipped. The style is read from cell 2, the cine cell. The header row is included as the
      // first row.
      return ( (IEnumerable)At( grid, "Rows" ) ).Cast<object>( ).Select( r => {
         object[] c = (object[])At( r, "Cells" );
         return string.Join( "|", new[] { 0, 2, 3, 4, 5 }.Select( i => N( At( c[i], "Value" ) ) ) ) + "|" + At( c[2], "Style" );
      } ).ToArray( );
   }

   // Chart SDT JSON ({"Categories", "Series"}) as "series name:v1,v2,v3,v4".
   public static string Chart( object series )
   {
      return At( series, "Name" ) + ":" + string.Join( ",", ( (IEnumerable)At( series, "Values" ) ).Cast<object>( ).Select( N ) );
   }

   /// <summary>
   /// The header row has an empty first cell and the bold white style.
   /// </summary>
   public const string Header = "|Cine|Auditoría|Fecha|Resultado|font-weight:bold;color:#FFFFFF;";
   public static string Style( string color ) { return "font-weight:normal;color:" + color + ";"; }
}

public class PanelTests
{
   /// <summary>
   /// Indexed by month minus one, so month 3 gives Marzo.
   /// </summary>
   static readonly string[] Meses = { "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };

   [Fact]
   public void MonthView_CaptionRangeRowsColoursResultsAndChart( )
   {
      // Built from today's date, so the expected caption, range and colours follow the month the
      // test runs in.
      DateTime today = DateTime.Today, first = new DateTime( today.Year, today.Month, 1 );
      P.Clean( 9301 );
      P.Sql( P.User( 9301, "Ana", "AUDITOROPERATIVO", "ARG" ), P.Cplx( "T9301A", "Cine Uno", 1 ),
         P.Cal( 930101, 9301, "T9301A", "AUDITORIA", first.AddHours( 8 ), "NR", "NULL" ),
         P.Cal( 930102, 9301, "T9301A", "AUDITORIA", first.AddHours( 8.5 ), "NR", "NULL" ),
         P.Cal( 930103, 9301, "T9301A", "AUDITORIA", first.AddHours( 7 ), "R", "87.5" ),
         P.Cal( 930107, 9301, "T9301A", "AUDITORIA", first.AddHours( 7.5 ), "R", "NULL" ),   // no result of its own
         P.Cal( 930104, 9301, "T9301A", "ACTIVIDADF", first.AddHours( 10 ), "NP", "NULL" ),
         P.Cal( 930105, 9301, "T9301A", "CAPACITA", first.AddHours( 11 ), "R", "NULL" ),
         P.Cal( 930106, 9301, "T9301A", "AUDITORIA", today.AddHours( 23 ), "NR", "NULL" ) );

      string html = Web.Get( $"9301,{today.Month},AUDITOROPERATIVO,MES,{today.Year}" );

      // The caption is "Resumen", the month name and the year.
      Assert.Equal( "Resumen " + Meses[today.Month - 1] + " " + today.Year, P.Caption( html ) );
      // Checks that the page head puts the favicon link directly before the fonts stylesheet link.
      Assert.Contains( "<link href=\"https://ops.example/portal/favicon.ico\" rel=\"shortcut icon\"><link href='https://fonts.googleapis.com", html );
      Assert.Equal( P.D( first, "dd/MM/yy" ), P.Field( html, "vINICIODATE" ) );
      // The range ends on the last day of the month: the first of the next month minus one day, so
      // a 30-day month ends on day 30.
      Assert.Equal( P.D( first.AddMonths( 1 ).AddDays( -1 ), "dd/MM/yy" ), P.Field( html, "vFINDATE" ) );
      bool past = today.Day > 1;   // day 1 is past unless it is today
      string day1 = "Ana|Cine Uno|Nota 9301{0}|" + P.D( first, "dd/MM/yyyy" ) + "|{1}|{2}";
      // A past day turns an NR row red as NR; on day 1 the same rows show ND in steel blue.
      string nr = past ? "NR" : "ND", nrColour = P.Style( past ? "#FF0000" : "#4682B4" );
      // Rows are sorted by start time: 7:00, 7:30, 8:00, 8:30, 10:00, then today's late row. The
      // CAPACITA row is not listed. The R row without its own result shows an empty resultado.
      Assert.Equal( new[] {
            P.Header,
            string.Format( day1, "03", "87.50", P.Style( "#008000" ) ),
            string.Format( day1, "07", "", P.Style( "#008000" ) ),
            string.Format( day1, "01", nr, nrColour ),
            string.Format( day1, "02", nr, nrColour ),
            string.Format( day1, "04", "OK", P.Style( "#FFA500" ) ),
            "Ana|Cine Uno|Nota 930106|" + P.D( today, "dd/MM/yyyy" ) + "|ND|" + P.Style( "#4682B4" ) },
         P.Rows( P.Json( P.Field( html, "GrdplannerContainerData" ) ) ) );
      object chart = P.Json( P.Field( html, "vGOOGLECHARTDATA" ) );
      Assert.Equal( "En Proceso,No Realizadas,No Planeadas,Realizadas", string.Join( ",", (object[])P.At( chart, "Categories" ) ) );
      // On a later day: 1 in process (today's row), 2 NR, 1 NP (ACTIVIDADF) and 2 realized. On day
      // 1 the two NR rows also count as in process, giving 3,0,1,2. CAPACITA is in neither.
      Assert.Equal( past ? "Auditorias:1,2,1,2" : "Auditorias:3,0,1,2", P.Chart( ( (object[])P.At( chart, "Series" ) )[0] ) );
   }

   [Fact]
   public void BimesterView_TwoMonths_AndDetalladoFromFirstToLastSiPeriod( )
   {
      P.Clean( 9302 );
      P.Sql( P.User( 9302, "Beto", "AUDITOROPERATIVO", "ARG" ), P.Cplx( "T9302A", "Cine Dos", 1 ),
         P.Cal( 930201, 9302, "T9302A", "AUDITORIA", new DateTime( 2024, 2, 29, 10, 0, 0 ), "R", "70" ),
         P.Cal( 930202, 9302, "T9302A", "AUDITORIA", new DateTime( 2024, 3, 1, 10, 0, 0 ), "R", "71" ),
         P.Cal( 930203, 9302, "T9302A", "AUDITORIA", new DateTime( 2024, 4, 30, 10, 0, 0 ), "R", "72" ),
         P.Cal( 930204, 9302, "T9302A", "AUDITORIA", new DateTime( 2024, 5, 1, 10, 0, 0 ), "R", "73" ),
         "INSERT INTO UsuarioPeriodo (UsuarioId, UsuarioPeriodoId, UsuarioPeriodoEstatus) VALUES (9302, 5, 'SI'), (9302, 2, 'NO'), (9302, 3, 'SI'), (9302, 4, 'NO'), (9302, 6, 'NO')" );

      // With the BIM view, month 2 means the second bimester, running from the first of March to
      // the end of April.
      string html = Web.Get( "9302,2,AUDITOROPERATIVO,BIM,2024" );

      Assert.Equal( "Resumen 2do Bimestre 2024", P.Caption( html ) );
      Assert.Equal( "01/03/24", P.Field( html, "vINICIODATE" ) );
      Assert.Equal( "30/04/24", P.Field( html, "vFINDATE" ) );
      // The visits on the days just outside the bimester are excluded, leaving 930202 and 930203.
      Assert.Equal( new[] { P.Header, "Beto|Cine Dos|Nota 930202|01/03/2024|71.00|" + P.Style( "#008000" ),
            "Beto|Cine Dos|Nota 930203|30/04/2024|72.00|" + P.Style( "#008000" ) },
         P.Rows( P.Json( P.Field( html, "GrdplannerContainerData" ) ) ) );

      // Month 13 asks for the detailed view. It spans from the first to the last period marked SI,
      // here 3 and 5, so the range runs from the start of March to the end of May.
      html = Web.Get( "9302,13,AUDITOROPERATIVO,BIM,2024" );

      Assert.Equal( "Resumen detallado 2024", P.Caption( html ) );
      Assert.Equal( "01/03/24", P.Field( html, "vINICIODATE" ) );
      Assert.Equal( "31/05/24", P.Field( html, "vFINDATE" ) );
   }

   [Fact]
   public void GoerRole_RowsOfRegionalTrainersSharingARegion_InComplexesOfItsRegions( )
   {
      P.Clean( 9303, 9304, 9305, 9306 );
      DateTime day = new DateTime( 2024, 6, 10, 10, 0, 0 );
      // The GOER has regions 9301 and 9302. Eli shares both, Ema has only 9303, and Ariel is an
      // auditor, not a regional trainer.
      P.Sql( P.User( 9303, "Gino", "GOER", "ARG" ), P.User( 9304, "Eli", "ENTRENADORREGIONAL", "ARG" ),
         P.User( 9305, "Ema", "ENTRENADORREGIONAL", "ARG" ), P.User( 9306, "Ariel", "AUDITOROPERATIVO", "ARG" ),
         P.Region( 9303, 9301 ), P.Region( 9303, 9302 ), P.Region( 9304, 9301 ), P.Region( 9304, 9302 ), P.Region( 9304, 9303 ), P.Region( 9305, 9303 ), P.Region( 9306, 9301 ),
         P.Cplx( "T9303A", "Cine Norte", 9301 ), P.Cplx( "T9303B", "Cine Sur", 9302 ), P.Cplx( "T9303C", "Cine Fuera", 9303 ),
         P.Cal( 930301, 9304, "T9303A", "AUDITORIA", day.AddHours( 1 ), "R", "80" ),
         P.Cal( 930302, 9304, "T9303B", "AUDITORIA", day, "R", "81" ),
         P.Cal( 930307, 9304, "T9303A", "AUDITORIA", day.AddHours( 1.5 ), "R", "NULL" ),   // no result of its own
         P.Cal( 930303, 9304, "T9303C", "AUDITORIA", day.AddHours( 2 ), "R", "82" ),   // complex outside the GOER's regions
         P.Cal( 930304, 9305, "T9303A", "AUDITORIA", day, "R", "83" ),                 // trainer sharing no region
         P.Cal( 930305, 9306, "T9303A", "AUDITORIA", day, "R", "84" ),                 // not a regional trainer
         P.Cal( 930306, 9303, "T9303A", "AUDITORIA", day, "R", "85" ) );

      string html = Web.Get( "9303,6,GOER,MES,2024" );

      // Only Eli's visits in Norte and Sur remain, ordered by time: Sur at 10:00, then Norte at
      // 11:00 and 11:30. The GOER's own visit is excluded too.
      Assert.Equal( new[] { P.Header, "Eli|Cine Sur|Nota 930302|10/06/2024|81.00|" + P.Style( "#008000" ),
            "Eli|Cine Norte|Nota 930301|10/06/2024|80.00|" + P.Style( "#008000" ), "Eli|Cine Norte|Nota 930307|10/06/2024||" + P.Style( "#008000" ) },
         P.Rows( P.Json( P.Field( html, "GrdplannerContainerData" ) ) ) );
   }

   [Fact]
   public void UsaUser_BarChartWithSeriesAudits( )
   {
      P.Clean( 9307 );
      // This user has the USA language and no calendar rows.
      P.Sql( P.User( 9307, "Sam", "AUDITOROPERATIVO", "USA" ) );

      string html = Web.Get( "9307,2,AUDITOROPERATIVO,MES,2024" );

      // A USA-language user gets a bar chart, and its single series, Audits, is all zeros.
      Assert.Equal( "barchart", P.Field( html, "GOOGLECHARTS1_Type" ) );
      Assert.Equal( "Audits:0,0,0,0", P.Chart( ( (object[])P.At( P.Json( P.Field( html, "vGOOGLECHARTDATA" ) ), "Series" ) )[0] ) );
   }

   [Fact]
   public void PostWithBadInicioDate_ShowsFaildateAndDoesNotRunActualizar( )
   {
      P.Clean( 9308 );
      // The row lies on the empty date's day (what a failed date becomes), so 'ACTUALIZAR' running would make it NR.
      P.Sql( P.User( 9308, "Ivo", "AUDITOROPERATIVO", "ARG" ), P.Cplx( "T9308A", "Cine Cero", 1 ),
         P.Cal( 930801, 9308, "T9308A", "AUDITORIA", new DateTime( 1, 1, 1, 10, 0, 0 ), "NP", "NULL" ) );

      string html = Web.Post( "9308,1,AUDITOROPERATIVO,MES,2024", "_EventName", "'ACTUALIZAR'", "vINICIODATE", "99/99/99", "vFINDATE", "" );

      // The expected text is built through the same message lookup the page uses, with "Inicio
      // Date" as the field label.
      string msg = new GeneXus.Application.GxContext( ).GetMessage( "GXM_faildate", new object[] { "Inicio Date" } );
      // The message is HTML-encoded here because the page writes it encoded inside gxErrorViewer.
      Assert.Matches( "(?s)<div id=\"gxErrorViewer\">.*" + Regex.Escape( HttpUtility.HtmlEncode( msg ) ), html );
      // The report stays NP, which shows the event did not run after the date failed.
      Assert.Equal( "NP", Db.Scalar( "planner", "SELECT CalendarioReporte FROM Calendario WHERE CalendarioId = 930801" ) );
   }
}
