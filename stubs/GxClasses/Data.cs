// Stand-in for GeneXus's runtime (gxclasses): data stores (GeneXus.Data), the NTier data store provider and cursors
// (GeneXus.Data.NTier) over Npgsql, and the data store members of GxContext.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using Npgsql;
using NpgsqlTypes;

namespace GeneXus.Application
{
   public partial class GxContext
   {
      Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>( StringComparer.OrdinalIgnoreCase );

      internal void AddDataStore( GxDataStore ds ) { dataStores[ds.Name] = ds; }

      public IGxDataStore GetDataStore( string name )
      {
         GxDataStore ds;
         dataStores.TryGetValue( name, out ds );
         return ds;
      }

      public void CloseConnections( )
      {
         foreach ( GxDataStore ds in dataStores.Values )
            ds.Close( );
      }

      /// <summary>
      /// callerName is ignored in this stub, which only commits the transaction of each given
      /// provider's data store.
      /// </summary>
      public void CommitDataStores( string callerName, params IDataStoreProvider[] providers )
      {
         foreach ( IDataStoreProvider p in providers )
            ((DataStoreProvider)p).DataStore.Commit( );
      }
   }
}

namespace GeneXus.Data
{
   public interface IGxDataStore { string Name { get; } }

   // One connection per data store and context, opened at first use with a transaction begun.
   internal class GxDataStore : IGxDataStore
   {
      string connectionString;
      NpgsqlConnection conn;
      NpgsqlTransaction trn;

      public GxDataStore( string name, string connectionString ) { Name = name; this.connectionString = connectionString; }

      public string Name { get; private set; }

      internal NpgsqlCommand Command( string sql )
      {
         if ( conn == null )
         {
            conn = new NpgsqlConnection( connectionString );
            conn.Open( );
            trn = conn.BeginTransaction( );
         }
         return new NpgsqlCommand( sql, conn, trn );
      }

      internal void Commit( )
      {
         if ( conn == null ) return;
         trn.Commit( );
         trn = conn.BeginTransaction( );
      }

      internal void Close( )
      {
         if ( conn == null ) return;
         trn.Rollback( );
         conn.Close( );
         conn = null;
         trn = null;
      }

      internal DateTime ServerDate( )
      {
         using ( NpgsqlCommand cmd = Command( "SELECT current_date" ) )
            return (DateTime)cmd.ExecuteScalar( );
      }
   }

   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context )
      {
         GxContext ctx = (GxContext)context;
         string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
         if ( File.Exists( file ) && Load( ctx, ConfigurationManager.OpenMappedExeConfiguration( new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None ).ConnectionStrings.ConnectionStrings ) )
            return;
         Load( ctx, ConfigurationManager.ConnectionStrings );
      }

      static bool Load( GxContext ctx, ConnectionStringSettingsCollection settings )
      {
         bool found = false;
         foreach ( ConnectionStringSettings cs in settings )
            if ( cs.ProviderName == "Npgsql" )
            {
               ctx.AddDataStore( new GxDataStore( cs.Name, cs.ConnectionString ) );
               found = true;
            }
         return found;
      }
   }
}

namespace GeneXus.Data.NTier
{
   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, Object[] parms );
      int getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
   }

   public interface IDataStoreHelper
   {
      string getDataStoreName( );
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public abstract class DataStoreHelperBase
   {
      public virtual string getDataStoreName( ) { return "DEFAULT"; }
   }

   public interface IFieldGetter
   {
      short getShort( int id );
      long getLong( int id );
      string getVarchar( int id );
      DateTime getGXDate( int id );
      DateTime getGXDateTime( int id );
      decimal getDecimal( int id );
      bool wasNull( int id );
   }

   public enum GXType { Int64, Number, VarChar, Date }

   public class ParDef
   {
      internal string Name;
      internal GXType Type;
      /// <summary>
      /// Length and decimals are dropped in this stub, so parameters are bound by type alone.
      /// </summary>
      public ParDef( string name, GXType type, int length, int decimals ) { Name = name; Type = type; }
   }

   public class CursorDef
   {
      internal string Stmt;
      internal Object[] ParmDefs;
      /// <summary>
      /// The cursor name is not kept in this stub.
      /// </summary>
      public CursorDef( string name, string stmt, Object[] parmdefs ) { Stmt = stmt; ParmDefs = parmdefs; }
   }

   public interface ICursor { }

   public abstract class Cursor : ICursor
   {
      static readonly NpgsqlDbType[] dbTypes = { NpgsqlDbType.Bigint, NpgsqlDbType.Numeric, NpgsqlDbType.Varchar, NpgsqlDbType.Date };
      internal CursorDef def;
      internal List<object[]> rows = new List<object[]>( );
      internal int pos;

      protected Cursor( CursorDef def ) { this.def = def; }

      // Binds parms in order to the cursor's ParDefs (the SQL names them :name).
      internal NpgsqlCommand Command( GxDataStore ds, Object[] parms )
      {
         NpgsqlCommand cmd = ds.Command( def.Stmt );
         for ( int i = 0; i < def.ParmDefs.Length; i++ )
         {
            ParDef p = (ParDef)def.ParmDefs[i];
            cmd.Parameters.Add( new NpgsqlParameter( p.Name, dbTypes[(int)p.Type] ) { Value = parms[i] ?? DBNull.Value } );
         }
         return cmd;
      }

      internal abstract void Execute( GxDataStore ds, Object[] parms );
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base( def ) { }

      internal override void Execute( GxDataStore ds, Object[] parms )
      {
         rows.Clear( );
         pos = 0;
         using ( NpgsqlCommand cmd = Command( ds, parms ) )
         using ( NpgsqlDataReader rd = cmd.ExecuteReader( ) )
            while ( rd.Read( ) )
            {
               object[] row = new object[rd.FieldCount];
               rd.GetValues( row );
               rows.Add( row );
            }
      }
   }

   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base( def ) { }

      internal override void Execute( GxDataStore ds, Object[] parms )
      {
         using ( NpgsqlCommand cmd = Command( ds, parms ) )
            cmd.ExecuteNonQuery( );
      }
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      IGxContext context;
      IDataStoreHelper helper;
      Object[][] buffers;
      ICursor[] cursors;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors( );
      }

      internal GxDataStore DataStore { get { return (GxDataStore)context.GetDataStore( helper.getDataStoreName( ) ); } }

      public void execute( int cursor ) { execute( cursor, new Object[0] ); }

      public void execute( int cursor, Object[] parms )
      {
         ((Cursor)cursors[cursor]).Execute( DataStore, parms );
         Fill( cursor );
      }

      /// <summary>
      /// 101 marks the end of a ForEachCursor's rows; an UpdateCursor always reports 0 here, so no
      /// other status codes (such as a duplicate key) reach the caller, and database errors surface
      /// as Npgsql exceptions instead.
      /// </summary>
      public int getStatus( int cursor )
      {
         Cursor c = (Cursor)cursors[cursor];
         return c is ForEachCursor && c.pos >= c.rows.Count ? 101 : 0;
      }

      public void readNext( int cursor )
      {
         ((Cursor)cursors[cursor]).pos++;
         Fill( cursor );
      }

      public void close( int cursor ) { ((Cursor)cursors[cursor]).rows.Clear( ); }

      void Fill( int cursor )
      {
         Cursor c = (Cursor)cursors[cursor];
         if ( c.pos < c.rows.Count )
            helper.getResults( cursor, new RowGetter( c.rows[c.pos] ), buffers[cursor] );
      }
   }

   // Reads one row held in memory; column ids are 1-based. NULL gives ""/0/MinValue and wasNull true.
   class RowGetter : IFieldGetter
   {
      object[] row;
      public RowGetter( object[] row ) { this.row = row; }

      object Value( int id ) { return row[id - 1] is DBNull ? null : row[id - 1]; }
      public bool wasNull( int id ) { return row[id - 1] is DBNull; }
      public short getShort( int id ) { return Convert.ToInt16( Value( id ) ); }
      public long getLong( int id ) { return Convert.ToInt64( Value( id ) ); }
      public decimal getDecimal( int id ) { return Convert.ToDecimal( Value( id ) ); }
      public string getVarchar( int id ) { return Convert.ToString( Value( id ) ); }
      public DateTime getGXDate( int id ) { return getGXDateTime( id ).Date; }
      public DateTime getGXDateTime( int id ) { return Value( id ) == null ? DateTime.MinValue : (DateTime)Value( id ); }
   }
}
