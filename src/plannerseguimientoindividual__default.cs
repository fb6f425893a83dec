/*
 * Defines eleven SELECT cursors over countries, users, user periods, user regions and calendar
 * entries, and copies each fetched row into caller-supplied buffers. getCursors builds the shared
 * definitions once and wraps each one in a ForEachCursor. A cursor's position in that array is the
 * number getResults later switches on. Each definition pairs its SQL text with a parameter list
 * whose entries follow the order in which the placeholders appear in the SQL. getResults needs
 * buffers laid out exactly as its case for that cursor number expects.
 */
using System;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class plannerseguimientoindividual__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Calls cursorDefinitions first so def is filled, then wraps every definition in a new
      /// ForEachCursor. Index i holds query H00MF(i+2), so index 9 is H00MF11 and index 10 is
      /// H00MF12.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new ICursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new ForEachCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
         ,new ForEachCursor(def[9])
         ,new ForEachCursor(def[10])
       };
    }

    /// <summary>
    /// Static, so the definitions are built once and shared by every instance of this class. It
    /// stays null until cursorDefinitions runs, which means getCursors must be called before
    /// anything reads def.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // Later calls find def already set and skip the whole build.
       if ( def == null )
       {
          // Cursors whose SQL has no placeholder get an empty parameter array rather than null.
          Object[] prmH00MF2;
          prmH00MF2 = new Object[] {
          };
          Object[] prmH00MF3;
          prmH00MF3 = new Object[] {
          };
          Object[] prmH00MF4;
          prmH00MF4 = new Object[] {
          new ParDef("AV29UsuarioId",GXType.Int64,10,0)
          };
          Object[] prmH00MF5;
          prmH00MF5 = new Object[] {
          };
          Object[] prmH00MF6;
          // Binds A1799UsuarioId rather than the AV29UsuarioId used by H00MF4 and H00MF7, although
          // all three filter UsuarioPeriodo on UsuarioId.
          prmH00MF6 = new Object[] {
          new ParDef("A1799UsuarioId",GXType.Int64,10,0)
          };
          Object[] prmH00MF7;
          prmH00MF7 = new Object[] {
          new ParDef("AV29UsuarioId",GXType.Int64,10,0)
          };
          Object[] prmH00MF8;
          prmH00MF8 = new Object[] {
          new ParDef("AV29UsuarioId",GXType.Int64,10,0)
          };
          Object[] prmH00MF9;
          prmH00MF9 = new Object[] {
          };
          Object[] prmH00MF10;
          // Two parameters, listed in the order their placeholders appear in H00MF10:
          // A1799UsuarioId in the outer filter, then AV29UsuarioId in the subquery.
          prmH00MF10 = new Object[] {
          new ParDef("A1799UsuarioId",GXType.Int64,10,0) ,
          new ParDef("AV29UsuarioId",GXType.Int64,10,0)
          };
          Object[] prmH00MF11;
          // The date parameter is declared with length 8. In H00MF11 it is compared with
          // CalendarioInicio cut to the day.
          prmH00MF11 = new Object[] {
          new ParDef("A1799UsuarioId",GXType.Int64,10,0) ,
          new ParDef("AV16Date",GXType.Date,8,0) ,
          new ParDef("AV29UsuarioId",GXType.Int64,10,0)
          };
          Object[] prmH00MF12;
          prmH00MF12 = new Object[] {
          new ParDef("AV29UsuarioId",GXType.Int64,10,0) ,
          new ParDef("AV16Date",GXType.Date,8,0)
          };
          // Each :name placeholder has a ParDef of the same name. H00MF10 returns the
          // UsuarioRegion rows of A1799UsuarioId whose region is also assigned to AV29UsuarioId.
          // H00MF11 and H00MF12 apply PostgreSQL's date_trunc('day', ...), so an entry starting at
          // any time on the given day matches. For example, a start at 14:30 truncates to midnight
          // of that day and equals AV16Date. H00MF11 also keeps only complexes whose region is one
          // of AV29UsuarioId's regions.
          def= new CursorDef[] {
              new CursorDef("H00MF2", "SELECT PaisId, PaisDescripcion FROM Pais ORDER BY PaisDescripcion ", prmH00MF2)
             ,new CursorDef("H00MF3", "SELECT PaisId, PaisDescripcion FROM Pais ORDER BY PaisDescripcion ", prmH00MF3)
             ,new CursorDef("H00MF4", "SELECT UsuarioPeriodoEstatus, UsuarioId, UsuarioPeriodoId FROM UsuarioPeriodo WHERE UsuarioId = :AV29UsuarioId ORDER BY UsuarioId, UsuarioPeriodoId ", prmH00MF4)
             ,new CursorDef("H00MF5", "SELECT UsuarioId, RolId, UsuarioEstatus FROM Usuario ORDER BY UsuarioId ", prmH00MF5)
             ,new CursorDef("H00MF6", "SELECT UsuarioId, UsuarioPeriodoEstatus, UsuarioPeriodoId FROM UsuarioPeriodo WHERE UsuarioId = :A1799UsuarioId ORDER BY UsuarioId, UsuarioPeriodoId ", prmH00MF6)
             ,new CursorDef("H00MF7", "SELECT UsuarioPeriodoEstatus, UsuarioId, UsuarioPeriodoId FROM UsuarioPeriodo WHERE UsuarioId = :AV29UsuarioId ORDER BY UsuarioId, UsuarioPeriodoId ", prmH00MF7)
             ,new CursorDef("H00MF8", "SELECT UsuarioId, UsuarioIdioma FROM Usuario WHERE UsuarioId = :AV29UsuarioId ORDER BY UsuarioId ", prmH00MF8)
             ,new CursorDef("H00MF9", "SELECT UsuarioNombreMostrar, UsuarioId, RolId, UsuarioEstatus FROM Usuario ORDER BY UsuarioId ", prmH00MF9)
             ,new CursorDef("H00MF10", "SELECT T1.PaisUsuario, T1.UsuarioZonaId, T1.UsuarioId, T1.UsuarioRegionId FROM UsuarioRegion T1 WHERE (T1.UsuarioId = :A1799UsuarioId) AND (T1.UsuarioRegionId IN (SELECT T2.UsuarioRegionId FROM UsuarioRegion T2 WHERE T2.UsuarioId = :AV29UsuarioId)) ORDER BY T1.UsuarioId, T1.UsuarioRegionId ", prmH00MF10)
             ,new CursorDef("H00MF11", "SELECT T1.CalendarioId, T1.UsuarioId, T2.ComplejoRegionRegion, T1.ClasificacionId, T1.CalendarioInicio, T2.ComplejoDescripcion, T1.CalendarioNotas, T1.ComplejoId, T1.ClasificacionTipoId, T1.CalendarioReporte, T1.CalendarioObtenido FROM (Calendario T1 INNER JOIN Complejo T2 ON T2.ComplejoId = T1.ComplejoId) WHERE (T1.UsuarioId = :A1799UsuarioId) AND (date_trunc('day', T1.CalendarioInicio) = :AV16Date) AND (T2.ComplejoRegionRegion IN (SELECT T3.UsuarioRegionId FROM UsuarioRegion T3 WHERE T3.UsuarioId = :AV29UsuarioId)) ORDER BY T1.CalendarioInicio ", prmH00MF11)
             ,new CursorDef("H00MF12", "SELECT T1.CalendarioId, T1.ClasificacionId, T1.CalendarioInicio, T1.UsuarioId, T2.UsuarioNombreMostrar, T3.ComplejoDescripcion, T1.CalendarioNotas, T1.ComplejoId, T1.ClasificacionTipoId, T1.CalendarioReporte, T1.CalendarioObtenido FROM ((Calendario T1 INNER JOIN Usuario T2 ON T2.UsuarioId = T1.UsuarioId) INNER JOIN Complejo T3 ON T3.ComplejoId = T1.ComplejoId) WHERE (T1.UsuarioId = :AV29UsuarioId) AND (date_trunc('day', T1.CalendarioInicio) = :AV16Date) ORDER BY T1.CalendarioInicio ", prmH00MF12)
          };
       }
    }

    /// <summary>
    /// Copies the current row of the given cursor into buf. Each column, read by its 1-based
    /// number, goes into element 0 of a one-element typed array. A cursor number outside 0 to 10
    /// matches no case and writes nothing. buf must hold arrays of exactly the cast types in this
    /// order; otherwise the cast throws InvalidCastException.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getVarchar(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                return;
             case 1 :
                ((string[]) buf[0])[0] = rslt.getVarchar(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                return;
             // A nullable column takes two slots: its value, then a bool from wasNull for that
             // same column. Buffer indexes therefore drift from column numbers. Here column 1
             // fills buf[0] and buf[1], so column 2 lands in buf[2] and column 3 in buf[3].
             case 2 :
                ((string[]) buf[0])[0] = rslt.getVarchar(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((long[]) buf[2])[0] = rslt.getLong(2);
                ((short[]) buf[3])[0] = rslt.getShort(3);
                return;
             // Here the null flag belongs to the last column, UsuarioEstatus, so columns 1 to 3
             // map straight to buf[0] to buf[2].
             case 3 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((string[]) buf[2])[0] = rslt.getVarchar(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                return;
             case 4 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((short[]) buf[3])[0] = rslt.getShort(3);
                return;
             case 5 :
                ((string[]) buf[0])[0] = rslt.getVarchar(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((long[]) buf[2])[0] = rslt.getLong(2);
                ((short[]) buf[3])[0] = rslt.getShort(3);
                return;
             case 6 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                return;
             case 7 :
                ((string[]) buf[0])[0] = rslt.getVarchar(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((long[]) buf[2])[0] = rslt.getLong(2);
                ((string[]) buf[3])[0] = rslt.getVarchar(3);
                ((string[]) buf[4])[0] = rslt.getVarchar(4);
                ((bool[]) buf[5])[0] = rslt.wasNull(4);
                return;
             // No column of H00MF10 gets a null flag, so columns 1 to 4 map to buf[0] to buf[3].
             case 8 :
                ((string[]) buf[0])[0] = rslt.getVarchar(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((long[]) buf[3])[0] = rslt.getLong(4);
                return;
             // Eleven columns fill sixteen slots because columns 5, 6, 7, 10 and 11 each add a
             // flag. Column 8 (ComplejoId) therefore sits at buf[10]: its position 7 plus the
             // three flags before it. CalendarioInicio is read as a DateTime and
             // CalendarioObtenido as a decimal.
             case 9 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                ((string[]) buf[3])[0] = rslt.getVarchar(4);
                ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(5);
                ((bool[]) buf[5])[0] = rslt.wasNull(5);
                ((string[]) buf[6])[0] = rslt.getVarchar(6);
                ((bool[]) buf[7])[0] = rslt.wasNull(6);
                ((string[]) buf[8])[0] = rslt.getVarchar(7);
                ((bool[]) buf[9])[0] = rslt.wasNull(7);
                ((string[]) buf[10])[0] = rslt.getVarchar(8);
                ((string[]) buf[11])[0] = rslt.getVarchar(9);
                ((string[]) buf[12])[0] = rslt.getVarchar(10);
                ((bool[]) buf[13])[0] = rslt.wasNull(10);
                ((decimal[]) buf[14])[0] = rslt.getDecimal(11);
                ((bool[]) buf[15])[0] = rslt.wasNull(11);
                return;
             // Same shape as case 9, but H00MF12 also flags column 5, UsuarioNombreMostrar, giving
             // seventeen slots. CalendarioInicio is column 3 here, so its value and flag sit at
             // buf[2] and buf[3].
             case 10 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((long[]) buf[4])[0] = rslt.getLong(4);
                ((string[]) buf[5])[0] = rslt.getVarchar(5);
                ((bool[]) buf[6])[0] = rslt.wasNull(5);
                ((string[]) buf[7])[0] = rslt.getVarchar(6);
                ((bool[]) buf[8])[0] = rslt.wasNull(6);
                ((string[]) buf[9])[0] = rslt.getVarchar(7);
                ((bool[]) buf[10])[0] = rslt.wasNull(7);
                ((string[]) buf[11])[0] = rslt.getVarchar(8);
                ((string[]) buf[12])[0] = rslt.getVarchar(9);
                ((string[]) buf[13])[0] = rslt.getVarchar(10);
                ((bool[]) buf[14])[0] = rslt.wasNull(10);
                ((decimal[]) buf[15])[0] = rslt.getDecimal(11);
                ((bool[]) buf[16])[0] = rslt.wasNull(11);
                return;
       }
    }

 }

}
