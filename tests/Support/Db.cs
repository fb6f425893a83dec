// SQL on the test databases. Usage: Db.Exec( "planner", "DELETE FROM Pais" ); object n = Db.Scalar( "auditoriasbi", "SELECT count(*) FROM ..." );
using Npgsql;

public static class Db
{
   public static string ConnectionString( string database )
   {
      // Fixed local server and credentials. The database name is inserted as given.
      return "Host=127.0.0.1;Port=5432;Database=" + database + ";Username=planner;Password=planner";
   }

   public static int Exec( string database, string sql )
   {
      // Each call opens its own connection without a transaction, so every statement commits on
      // its own. Sql's ";"-joined batch runs as one command.
      using ( NpgsqlConnection cn = new NpgsqlConnection( ConnectionString( database ) ) )
      {
         cn.Open( );
         using ( NpgsqlCommand cmd = new NpgsqlCommand( sql, cn ) ) return cmd.ExecuteNonQuery( );
      }
   }

   public static object Scalar( string database, string sql )
   {
      using ( NpgsqlConnection cn = new NpgsqlConnection( ConnectionString( database ) ) )
      {
         cn.Open( );
         // ExecuteScalar returns the first column of the first row, or null when there are no
         // rows.
         using ( NpgsqlCommand cmd = new NpgsqlCommand( sql, cn ) ) return cmd.ExecuteScalar( );
      }
   }
}
