// Runs the panel's handler as the ASP.NET host does. Usage: string html = Web.Get( "483,1,AUDITOROPERATIVO,MES,2026" );
//   Web.Post( "483,1,AUDITOROPERATIVO,MES,2026", "_EventName", "'ACTUALIZAR'", "vINICIODATE", "01/01/26" );
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;

[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each call builds a fresh request and handler instance and returns everything the response wrote,
/// as a single string.
/// </summary>
public static class Web
{
   public const string Page = "plannerseguimientoindividual.aspx";

   public static string Get( string query ) { return Run( "GET", query, "" ); }

   // fields: name, value, name, value, ... (url-encoded into the posted body)
   public static string Post( string query, params string[] fields )
   {
      StringBuilder body = new StringBuilder( );
      // Fields are read in name/value pairs, with '&' placed only between pairs. An odd trailing
      // name is ignored, because i + 1 must still index a value.
      for ( int i = 0 ; i + 1 < fields.Length ; i += 2 )
         body.Append( i == 0 ? "" : "&" ).Append( HttpUtility.UrlEncode( fields[i] ) ).Append( '=' ).Append( HttpUtility.UrlEncode( fields[i + 1] ) );
      return Run( "POST", query, body.ToString( ) );
   }

   public static string Run( string verb, string query, string body )
   {
      StringWriter output = new StringWriter( );
      Request wr = new Request( verb, query, Encoding.UTF8.GetBytes( body ), output );
      HttpContext ctx = new HttpContext( wr );
      // The page handler is called directly on the built context, with no web server involved.
      new GeneXus.Programs.plannerseguimientoindividual( ).ProcessRequest( ctx );
      // Flushing pushes the buffered response into the StringWriter; without it the output can
      // still be empty when read.
      ctx.Response.Flush( );
      return output.ToString( );
   }

   /// <summary>
   /// The base class reports a GET with no body. These overrides add the verb, the form content
   /// type, the length and the body, so a POST's fields reach the request's Form.
   /// </summary>
   class Request : SimpleWorkerRequest
   {
      readonly string verb; readonly byte[] body;
      public Request( string verb, string query, byte[] body, TextWriter output )
         : base( "/", AppDomain.CurrentDomain.BaseDirectory, Page, query, output ) { this.verb = verb; this.body = body; }
      public override string GetHttpVerbName( ) { return verb; }
      public override string GetKnownRequestHeader( int index )
      {
         if ( verb == "POST" && index == HeaderContentType ) return "application/x-www-form-urlencoded";
         if ( verb == "POST" && index == HeaderContentLength ) return body.Length.ToString( );
         return base.GetKnownRequestHeader( index );
      }
      public override byte[] GetPreloadedEntityBody( ) { return body; }
      /// <summary>
      /// Reporting the whole body as preloaded means reading the form never asks the worker request
      /// for more bytes.
      /// </summary>
      public override bool IsEntireEntityBodyIsPreloaded( ) { return true; }
   }
}
