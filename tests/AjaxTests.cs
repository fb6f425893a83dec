// The ajax calls INITWEB answers, through the panel's handler, on rows each test inserts; helpers in PanelTests.cs (P).
using System;
using System.Linq;
using Xunit;

public class AjaxTests
{
   [Fact]
   public void Dyncall_UsuarioIdioma_ListsTheCountriesByDescription( )
   {
      // Deleting first keeps the insert from colliding with rows left by an earlier run.
      P.Sql( "DELETE FROM Pais WHERE PaisId IN ('ZQ1', 'ZQ2')", "INSERT INTO Pais (PaisId, PaisDescripcion) VALUES ('ZQ1', 'Zqland Uno'), ('ZQ2', 'Zqland Dos')" );

      object answer = P.Json( Web.Get( "dyncall,vUSUARIOIDIOMA" ) );

      // Combo items carry c (code) and d (description). The ZQ filter ignores every other country.
      // "Zqland Dos" precedes "Zqland Uno" because the list is ordered by description.
      Assert.Equal( new[] { "ZQ2=Zqland Dos", "ZQ1=Zqland Uno" }, ( (object[])P.At( answer, "gxCombos", "vUSUARIOIDIOMA" ) )
         .Select( i => P.At( i, "c" ) + "=" + P.At( i, "d" ) ).Where( s => s.StartsWith( "ZQ" ) ) );
   }

   [Fact]
   public void NewRow_AnswersTheRowsAskedFor( )
   {
      // Asks for rows starting at suffix 0003; the answer holds three rows, 0003 to 0005.
      object answer = P.Json( Web.Get( "gxajaxNewRow_Grdplanner,5,3,0003" ) );

      // Cell index 2 is the complex-description cell, named with each row's suffix.
      Assert.Equal( new[] { "vGRDCOMPLEJODESCRIPCION_0003", "vGRDCOMPLEJODESCRIPCION_0004", "vGRDCOMPLEJODESCRIPCION_0005" },
         ( (object[])P.At( answer, "gxGrids", "_Grdplanner", "Rows" ) ).Select( r => P.At( ( (object[])P.At( r, "Cells" ) )[2], "Name" ) ) );
   }

   [Fact]
   public void GridRefresh_AnswersRowsAndChartComputedForTheValuesSent( )
   {
      P.Clean( 9351, 0 );   // the refresh runs for UsuarioId 0 (INITWEB reads none for it)
      P.Sql( P.User( 0, "Cero", "AUDITOROPERATIVO", "ARG" ), P.Cplx( "T9351A", "Cine Cero", 1 ),
         P.Cal( 935101, 0, "T9351A", "AUDITORIA", new DateTime( 2023, 2, 10, 9, 0, 0 ), "R", "70" ),
         P.Cal( 935102, 0, "T9351A", "ACTIVIDADF", new DateTime( 2023, 2, 11, 9, 0, 0 ), "NP", "NULL" ),
         P.Cal( 935103, 0, "T9351A", "AUDITORIA", new DateTime( 2023, 2, 12, 9, 0, 0 ), "R", "60" ) );

      // Totals (recomputed), UsuarioIdioma, the two chart SDTs, the attributes, FinDate, SeleccionRolId, InicioDate.
      object answer = P.Json( Web.Get( "gxajaxGridRefresh_Grdplanner,5,5,5,5,USA,,,0,,,,,0,,,,,,2023-02-11,AUDITOROPERATIVO,2023-02-10" ) );

      // Row 935103 lies one day past the FinDate sent, so only two rows follow the header. The
      // ACTIVIDADF row shows OK in orange.
      Assert.Equal( new[] { P.Header, "Cero|Cine Cero|Nota 935101|10/02/2023|70.00|" + P.Style( "#008000" ),
            "Cero|Cine Cero|Nota 935102|11/02/2023|OK|" + P.Style( "#FFA500" ) },
         P.Rows( P.At( answer, "gxGrids", "_Grdplanner" ) ) );
      // The series is named Audits because USA was sent as the language. Across the four
      // categories, 0,0,1,1 means one No Planeadas (the NP row) and one Realizadas.
      Assert.Equal( "Audits:0,0,1,1", P.Chart( ( (object[])P.At( answer, "gxSdts", "AV27GoogleChartData", "Series" ) )[0] ) );
   }

   [Fact]
   public void AjaxEvent_Actualizar_RunsTheProcessAndAnswersWhatTheLifecycleAssigned( )
   {
      P.Clean( 9352 );
      P.Sql( P.User( 9352, "Dora", "AUDITOROPERATIVO", "ARG" ), P.Cplx( "T9352A", "Cine Evt", 1 ),
         P.Cal( 935201, 9352, "T9352A", "AUDITORIA", new DateTime( 2024, 3, 12, 10, 0, 0 ), "NP", "NULL" ),
         P.Cal( 935202, 9352, "T9352A", "AUDITORIA", new DateTime( 2024, 3, 13, 10, 0, 0 ), "NP", "NULL" ) );
      // Two statements run in one Exec call, separated by a semicolon.
      Db.Exec( "auditoriasbi", "DELETE FROM AuditoriaResultado WHERE ComplejoId = 'T9352A';"
         + "INSERT INTO AuditoriaResultado (ComplejoId, ClasificacionTipoId, AuditoriaFecha, AuditoriaCalificacion) VALUES ('T9352A', 'AUD1', '2024-03-12', 91)" );

      // The gxajaxEvt prefix answers JSON instead of a page, with the event and dates posted as
      // form fields.
      object answer = P.Json( Web.Post( "gxajaxEvt,9352,3,AUDITOROPERATIVO,MES,2024", "_EventName", "'ACTUALIZAR'", "vINICIODATE", "01/03/24", "vFINDATE", "31/03/24" ) );

      // The visit with a result on its own date becomes R with the grade 91 shown as "91.00".
      Assert.Equal( "R 91.00", Db.Scalar( "planner", "SELECT CalendarioReporte || ' ' || CalendarioObtenido FROM Calendario WHERE CalendarioId = 935201" ) );
      // The visit with no matching result becomes NR.
      Assert.Equal( "NR", Db.Scalar( "planner", "SELECT CalendarioReporte FROM Calendario WHERE CalendarioId = 935202" ) );
      Assert.Equal( "Resumen Marzo 2024", P.At( answer, "gxProps", "TXTRESUMEN", "Caption" ) );
      Assert.Equal( "01/03/24", P.At( answer, "gxValues", "AV14InicioDate" ) );
      Assert.Equal( "31/03/24", P.At( answer, "gxValues", "AV15FinDate" ) );
      // The Auditorias series counts one No Realizadas (935202) and one Realizadas (935201).
      Assert.Equal( "Auditorias:0,1,0,1", P.Chart( ( (object[])P.At( answer, "gxSdts", "AV27GoogleChartData", "Series" ) )[0] ) );
   }
}
