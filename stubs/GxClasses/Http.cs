// Stand-in for GeneXus's runtime (gxclasses): GeneXus.Http.GXHttpHandler, the base of the web panels: an IHttpHandler
// of System.Web that hands out the query string's parameters, reads the posted fields and writes the buffered answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Http
{
   public abstract class GXHttpHandler : IHttpHandler
   {
      protected IGxContext context;
      protected bool IsMain;
      protected bool isStatic;
      List<string> parms;
      int nextPar;

      public bool IsReusable { get { return false; } }

      public void ProcessRequest( HttpContext httpContext )
      {
         context.HttpContext = httpContext;
         webExecute( );
      }

      public abstract void webExecute( );

      protected virtual void createObjects( ) { }

      public virtual void initialize( ) { }

      protected msglist GX_msglist { get { return context.GX_msglist; } }

      GxContext Ctx { get { return (GxContext)context; } }

      protected string GetNextPar( )
      {
         if ( parms == null )
         {
            parms = new List<string>( );
            string query = context.HttpContext == null ? "" : context.HttpContext.Request.ServerVariables["QUERY_STRING"] ?? "";
            if ( query.Length > 0 )
               foreach ( string p in query.Split( ',' ) )
                  parms.Add( HttpUtility.UrlDecode( p ) );
         }
         return nextPar < parms.Count ? parms[nextPar++] : "";
      }

      /// <summary>
      /// Returns the value unchanged in this stub, whereas GeneXus's runtime decrypts the encrypted
      /// AJAX parameter.
      /// </summary>
      protected string DecryptAjaxCall( string s, string level ) { return s; }

      /// <summary>
      /// Always accepts in this stub; GeneXus's runtime checks the request's AJAX security token
      /// and can reject the call.
      /// </summary>
      protected bool IsValidAjaxCall( bool insideAjaxCall ) { return true; }

      protected void setAjaxCallMode( ) { Ctx.AjaxMode = 1; }

      protected void setAjaxEventMode( ) { Ctx.AjaxMode = 2; }

      protected bool isAjaxCallMode( ) { return Ctx.AjaxMode == 1; }

      protected string cgiGet( string name )
      {
         return context.HttpContext == null ? "" : context.HttpContext.Request.Form[name] ?? "";
      }

      protected void ajax_req_read_hidden_sdt( string json, GxUserType sdt )
      {
         if ( ! String.IsNullOrEmpty( json ) )
            sdt.FromJSonString( json );
      }

      protected void AssignAttri( string cmpCtx, bool sendAjax, string attName, string value )
      {
         context.httpAjaxContext.ajax_rsp_assign_attri( cmpCtx, sendAjax, attName, value );
      }

      protected void AssignProp( string cmpCtx, bool sendAjax, string ctrlName, string propName, string value, bool sendToClient )
      {
         context.httpAjaxContext.ajax_rsp_assign_prop( cmpCtx, sendAjax, ctrlName, propName, value );
      }

      protected string formatLink( string url, object[] parms )
      {
         if ( parms == null || parms.Length == 0 )
            return url;
         string[] enc = new string[parms.Length];
         for ( int i = 0; i < parms.Length; i++ )
            enc[i] = HttpUtility.UrlEncode( Convert.ToString( parms[i], CultureInfo.InvariantCulture ) );
         return url + "?" + String.Join( ",", enc );
      }

      protected void flushBuffer( )
      {
         string answer;
         if ( context.isAjaxRequest( ) )
            answer = context.httpAjaxContext.getJSONResponse( );
         else
         {
            answer = Ctx.Buffer.ToString( );
            Ctx.Buffer.Clear( );
         }
         if ( context.HttpContext == null )
            return;
         HttpResponse response = context.HttpContext.Response;
         response.ContentType = context.isAjaxRequest( ) ? "application/json" : "text/html";
         response.Write( answer );
      }
   }
}
