/*
 * Marks a user's audit appointments in the calendar as reported or not reported for a date window.
 * execute copies its by-ref arguments into fields, and initialize builds the two cursor providers
 * and their one-row buffers. executePrivate derives the window from the date and process type and
 * reads matching Calendario rows from the Default store. It looks each row up in
 * AuditoriaResultado in the AuditoriasBI store, then writes back either "R" with the found
 * qualification or "NR". The two helper classes hold the SQL and map result columns into the
 * buffers, and their cursor order must match the indexes passed to execute.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// All working values live in fields, and execute calls initialize every time, so a reused
   /// instance starts each run with fresh buffers and providers.
   /// </summary>
   public class aprocesosgeneralesops : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads the data stores, and sets IsMain so
      /// cleanup closes the connections it opened.
      /// </summary>
      public aprocesosgeneralesops( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAuditoriasBI = context.GetDataStore("AuditoriasBI");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Nested use: shares the caller's context and leaves IsMain false, so cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public aprocesosgeneralesops( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAuditoriasBI = context.GetDataStore("AuditoriasBI");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref long aP0_IdNumeric ,
                           ref string aP1_IdCharacter ,
                           ref DateTime aP2_IdDate ,
                           ref string aP3_IdRolId ,
                           ref short aP4_Anio ,
                           ref string aP5_ProcesoTipo )
      {
         // Arguments are copied in before initialize, which does not touch these six fields, and
         // copied back afterwards; executePrivate assigns none of them, so callers get the same
         // values back.
         this.AV2IdNumeric = aP0_IdNumeric;
         this.AV3IdCharacter = aP1_IdCharacter;
         this.AV4IdDate = aP2_IdDate;
         this.AV5IdRolId = aP3_IdRolId;
         this.AV6Anio = aP4_Anio;
         this.AV7ProcesoTipo = aP5_ProcesoTipo;
         initialize();
         executePrivate();
         aP0_IdNumeric=this.AV2IdNumeric;
         aP1_IdCharacter=this.AV3IdCharacter;
         aP2_IdDate=this.AV4IdDate;
         aP3_IdRolId=this.AV5IdRolId;
         aP4_Anio=this.AV6Anio;
         aP5_ProcesoTipo=this.AV7ProcesoTipo;
      }

      private void executePrivate( )
      {
         // The window starts at the date part of IdDate, not at the first of its month, so a
         // mid-month date leaves out the earlier days of that month.
         AV8FechaInicio = DateTimeUtil.ResetTime( AV4IdDate);
         // The type is compared after Trim, so spaces around the argument do not change which
         // branch runs.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV7ProcesoTipo), "PlannerMesIndividual") == 0 )
         {
            // Single-month mode runs from the start date to the last day of the same month; for
            // example, a start on the 10th of a 30-day month ends on the 30th.
            AV9FechaFin = DateTimeUtil.DateEndOfMonth( AV8FechaInicio);
         }
         else if ( StringUtil.StrCmp(StringUtil.Trim( AV7ProcesoTipo), "PlannerIndividual") == 0 )
         {
            // Two-month mode: AddMth moves one month ahead before the month end is taken, so a
            // start in month M ends on the last day of month M+1.
            AV9FechaFin = DateTimeUtil.DateEndOfMonth( DateTimeUtil.AddMth( AV8FechaInicio, 1));
         }
         else
         {
            // Any other type does nothing here: no cursor runs and nothing is committed, though
            // execute still copies the arguments back.
            this.cleanup();
            if (true) return;
         }
         /* Using cursor P00AO2 */
         pr_default.execute(0, new Object[] {AV2IdNumeric, AV8FechaInicio, AV9FechaFin});
         // The loop stops when getStatus(0) returns 101; readNext at the bottom moves to the next
         // row, whose values getResults writes into the P00AO2 buffers.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A191CalendarioId = P00AO2_A191CalendarioId[0];
            A1799UsuarioId = P00AO2_A1799UsuarioId[0];
            A240ClasificacionId = P00AO2_A240ClasificacionId[0];
            A193CalendarioInicio = P00AO2_A193CalendarioInicio[0];
            n193CalendarioInicio = P00AO2_n193CalendarioInicio[0];
            A288ComplejoId = P00AO2_A288ComplejoId[0];
            A257ClasificacionTipoId = P00AO2_A257ClasificacionTipoId[0];
            // Audit results are matched on the entry's day only, so the time part of its start is
            // dropped.
            AV10Fecha = DateTimeUtil.ResetTime( A193CalendarioInicio);
            // Reset for each row so a match found for an earlier row does not carry over.
            AV11Encontrado = false;
            /* Using cursor P00AO3 */
            pr_auditoriasbi.execute(0, new Object[] {A288ComplejoId, A257ClasificacionTipoId, AV10Fecha});
            if ( (pr_auditoriasbi.getStatus(0) != 101) )
            {
               A2780AuditoriaCalificacion = P00AO3_A2780AuditoriaCalificacion[0];
               AV11Encontrado = true;
            }
            pr_auditoriasbi.close(0);
            if ( AV11Encontrado )
            {
               // Found: mark the entry as reported and copy the qualification; clearing the n
               // flags makes both values be written as non-null.
               A2676CalendarioReporte = "R";
               n2676CalendarioReporte = false;
               A2675CalendarioObtenido = A2780AuditoriaCalificacion;
               n2675CalendarioObtenido = false;
               /* Using cursor P00AO4 */
               pr_default.execute(1, new Object[] {A2676CalendarioReporte, A2675CalendarioObtenido, A191CalendarioId});
               pr_default.close(1);
            }
            else
            {
               // Not found: only the report mark changes, so any CalendarioObtenido already stored
               // stays as it was.
               A2676CalendarioReporte = "NR";
               n2676CalendarioReporte = false;
               /* Using cursor P00AO5 */
               pr_default.execute(2, new Object[] {A2676CalendarioReporte, A191CalendarioId});
               pr_default.close(2);
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // All updates are committed together after the loop, on both stores.
         context.CommitDataStores("aprocesosgeneralesops", pr_default, pr_auditoriasbi);
         this.cleanup();
      }

      /// <summary>
      /// Connections are closed only for a standalone instance; a nested one leaves them to its
      /// caller.
      /// </summary>
      protected void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the working fields, allocates the one-element buffers that each fetch overwrites,
      /// and binds them to the providers; the buffer order inside each Object[] must match the buf
      /// indexes used in getResults.
      /// </summary>
      public override void initialize( )
      {
         AV8FechaInicio = DateTime.MinValue;
         AV9FechaFin = DateTime.MinValue;
         AV10Fecha = DateTime.MinValue;
         A240ClasificacionId = "";
         A193CalendarioInicio = (DateTime)(DateTime.MinValue);
         A288ComplejoId = "";
         A257ClasificacionTipoId = "";
         A2676CalendarioReporte = "";
         P00AO2_A191CalendarioId = new long[1] ;
         P00AO2_A1799UsuarioId = new long[1] ;
         P00AO2_A240ClasificacionId = new string[] {""} ;
         P00AO2_A193CalendarioInicio = new DateTime[] {DateTime.MinValue} ;
         P00AO2_n193CalendarioInicio = new bool[] {false} ;
         P00AO2_A288ComplejoId = new string[] {""} ;
         P00AO2_A257ClasificacionTipoId = new string[] {""} ;
         P00AO3_A288ComplejoId = new string[] {""} ;
         P00AO3_A257ClasificacionTipoId = new string[] {""} ;
         P00AO3_A2779AuditoriaFecha = new DateTime[] {DateTime.MinValue} ;
         P00AO3_A2780AuditoriaCalificacion = new decimal[1] ;
         // Three slots, one per cursor returned by getCursors; the two update cursors return no
         // columns, so their buffer lists are empty.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.aprocesosgeneralesops__default(),
            new Object[][] {
                new Object[] {
               P00AO2_A191CalendarioId, P00AO2_A1799UsuarioId, P00AO2_A240ClasificacionId, P00AO2_A193CalendarioInicio, P00AO2_n193CalendarioInicio, P00AO2_A288ComplejoId, P00AO2_A257ClasificacionTipoId
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         // One slot for the result lookup; this helper's getDataStoreName sends it to the
         // AUDITORIASBI store.
         pr_auditoriasbi = new DataStoreProvider(context, new GeneXus.Programs.aprocesosgeneralesops__auditoriasbi(),
            new Object[][] {
                new Object[] {
               P00AO3_A288ComplejoId, P00AO3_A257ClasificacionTipoId, P00AO3_A2779AuditoriaFecha, P00AO3_A2780AuditoriaCalificacion
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV6Anio ;
      private long AV2IdNumeric ;
      private long A191CalendarioId ;
      private long A1799UsuarioId ;
      private decimal A2675CalendarioObtenido ;
      private decimal A2780AuditoriaCalificacion ;
      private String AV3IdCharacter ;
      private String AV5IdRolId ;
      private String AV7ProcesoTipo ;
      private String A240ClasificacionId ;
      private String A288ComplejoId ;
      private String A257ClasificacionTipoId ;
      private String A2676CalendarioReporte ;
      private DateTime AV4IdDate ;
      private DateTime AV8FechaInicio ;
      private DateTime AV9FechaFin ;
      private DateTime AV10Fecha ;
      private DateTime A193CalendarioInicio ;
      /// <summary>
      /// Set when the AuditoriaResultado lookup for the current calendar row returns a row.
      /// </summary>
      private bool AV11Encontrado ;
      /// <summary>
      /// n193 comes from wasNull on the start column; the other two flags are cleared before the
      /// updates so the values are written as non-null.
      /// </summary>
      private bool n193CalendarioInicio ;
      private bool n2676CalendarioReporte ;
      private bool n2675CalendarioObtenido ;
      private GeneXus.Data.IGxDataStore dsAuditoriasBI;
      private GeneXus.Data.IGxDataStore dsDefault;
      private IDataStoreProvider pr_default ;
      private IDataStoreProvider pr_auditoriasbi ;
      /// <summary>
      /// One-element buffers: each fetch overwrites index 0, so they hold only the current row's
      /// values.
      /// </summary>
      private long[] P00AO2_A191CalendarioId ;
      private long[] P00AO2_A1799UsuarioId ;
      private string[] P00AO2_A240ClasificacionId ;
      private DateTime[] P00AO2_A193CalendarioInicio ;
      private bool[] P00AO2_n193CalendarioInicio ;
      private string[] P00AO2_A288ComplejoId ;
      private string[] P00AO2_A257ClasificacionTipoId ;
      private string[] P00AO3_A288ComplejoId ;
      private string[] P00AO3_A257ClasificacionTipoId ;
      private DateTime[] P00AO3_A2779AuditoriaFecha ;
      private decimal[] P00AO3_A2780AuditoriaCalificacion ;
   }

   /// <summary>
   /// Statements for the Default store; getCursors returns them in the order that
   /// pr_default.execute uses: 0 the select, 1 the update with qualification, 2 the update of the
   /// report mark only.
   /// </summary>
   public class aprocesosgeneralesops__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new ICursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
       };
      }

      /// <summary>
      /// Static, so the definitions are built on the first getCursors call and shared by every
      /// instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // ParDef names match the :name placeholders in the SQL, and their types and lengths
            // set how the values are bound.
            Object[] prmP00AO2;
            prmP00AO2 = new Object[] {
            new ParDef("AV2IdNumeric",GXType.Int64,10,0) ,
            new ParDef("AV8FechaInicio",GXType.Date,8,0) ,
            new ParDef("AV9FechaFin",GXType.Date,8,0)
            };
            Object[] prmP00AO4;
            prmP00AO4 = new Object[] {
            new ParDef("CalendarioReporte",GXType.VarChar,20,0) ,
            new ParDef("CalendarioObtenido",GXType.Number,10,2) ,
            new ParDef("CalendarioId",GXType.Int64,10,0)
            };
            Object[] prmP00AO5;
            prmP00AO5 = new Object[] {
            new ParDef("CalendarioReporte",GXType.VarChar,20,0) ,
            new ParDef("CalendarioId",GXType.Int64,10,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00AO2", "SELECT CalendarioId, UsuarioId, ClasificacionId, CalendarioInicio, ComplejoId, ClasificacionTipoId FROM Calendario WHERE (UsuarioId = :AV2IdNumeric) AND (ClasificacionId = 'AUDITORIA') AND (CAST(CalendarioInicio AS date) >= :AV8FechaInicio) AND (CAST(CalendarioInicio AS date) <= :AV9FechaFin) ORDER BY CalendarioId ", prmP00AO2)
               ,new CursorDef("P00AO4", "UPDATE Calendario SET CalendarioReporte=:CalendarioReporte, CalendarioObtenido=:CalendarioObtenido  WHERE CalendarioId = :CalendarioId", prmP00AO4)
               ,new CursorDef("P00AO5", "UPDATE Calendario SET CalendarioReporte=:CalendarioReporte  WHERE CalendarioId = :CalendarioId", prmP00AO5)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Only cursor 0 returns columns. Column numbers are 1-based in select-list order, and
         // buf[4] receives the null flag of column 4 rather than a value.
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getVarchar(5);
                  ((string[]) buf[6])[0] = rslt.getVarchar(6);
                  return;
         }
      }

   }

   /// <summary>
   /// Statements for the AuditoriasBI store, which has a single select cursor at index 0.
   /// </summary>
   public class aprocesosgeneralesops__auditoriasbi : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new ICursor[] {
          new ForEachCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The date parameter is typed as a date, so only the day is compared with
            // AuditoriaFecha.
            Object[] prmP00AO3;
            prmP00AO3 = new Object[] {
            new ParDef("ComplejoId",GXType.VarChar,20,0) ,
            new ParDef("ClasificacionTipoId",GXType.VarChar,20,0) ,
            new ParDef("AV10Fecha",GXType.Date,8,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00AO3", "SELECT ComplejoId, ClasificacionTipoId, AuditoriaFecha, AuditoriaCalificacion FROM AuditoriaResultado WHERE (ComplejoId = :ComplejoId) AND (ClasificacionTipoId = :ClasificacionTipoId) AND (AuditoriaFecha = :AV10Fecha) ORDER BY ComplejoId, ClasificacionTipoId, AuditoriaFecha ", prmP00AO3)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // AuditoriaFecha is read with getGXDate, and the qualification used by the caller
               // lands in buf[3].
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                  return;
         }
      }

      /// <summary>
      /// Names the store this helper runs on, so the lookup goes to AUDITORIASBI and not to the
      /// default store.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "AUDITORIASBI";
      }

   }

}
