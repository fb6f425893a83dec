/*
 * Builds a day-by-day grid of audit entries for the range AV14InicioDate to AV15FinDate, both days
 * included. A white bold header row is sent first. Then, for each day, calendar entries are read
 * through database cursors and every entry classified "AUDITORIA" or "ACTIVIDADF" becomes one grid
 * row. The trimmed AV33SeleccionRolId picks the path: for "GOER" the code walks every user from
 * cursor 7 and reads entries only for users whose role is "ENTRENADORREGIONAL"; for any other
 * value it reads the entries of AV29UsuarioId through cursor 10. Each row's colors, bold flags and
 * result text come from the entry's report status, and per-status counters are summed into
 * AV22TotalAuditorias before S112 runs.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http;
using System;
using System.Web.SessionState;
namespace GeneXus.Programs {
	public partial class plannerseguimientoindividual : GXHttpHandler, IRequiresSessionState
	{
      /// <summary>
      /// Fills the grid by setting the grid variables and the edtav styling fields and then calling
      /// sendrow_312 once per row. Those fields are never reset between data rows. Each value set
      /// for one row stays in place until a later branch overwrites it, so the order of assignments
      /// before each sendrow_312 call matters.
      /// </summary>
      private void E13MF2( )
      {
         // All counters are zeroed at the start because they are fields, not locals. Without this
         // a second run of the event would add its totals to those of the previous run.
         AV35ContadorAuditoria = 0;
         // Hides the user-name column. Both branches still fill AV5GrdUsuarioNombreMostrar for
         // every row.
         edtavGrdusuarionombremostrar_Visible = 0;
         AV22TotalAuditorias = 0;
         AV23TotalAuditoriasPendientes = 0;
         AV24TotalAuditoriasOk = 0;
         AV25TotalAuditoriasNp = 0;
         AV26TotalAuditoriasNr = 0;
         // The header labels go through context.GetMessage, so the header row shows the
         // translation for the current language, and "Resultado" heads the column that later holds
         // AV11GrdTotal.
         AV7GrdComplejoDescripcion = context.GetMessage( "Cine", "");
         AV10GrdClasificacionTipoDescripcion = context.GetMessage( "Auditoría", "");
         AV13GrdFechaVarChar = context.GetMessage( "Fecha", "");
         AV11GrdTotal = context.GetMessage( "Resultado", "");
         // White text and bold are set only for the header. The data rows below switch bold off
         // and pick their own color by status.
         edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 255, 255, 255);
         edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 255, 255, 255);
         edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 255, 255, 255);
         edtavGrdtotal_Forecolor = GXUtil.RGB( 255, 255, 255);
         edtavGrdcomplejodescripcion_Fontbold = 1;
         edtavGrdclasificaciontipodescripcion_Fontbold = 1;
         edtavGrdfechavarchar_Fontbold = 1;
         edtavGrdtotal_Fontbold = 1;
         // The header is sent as an ordinary grid row, so it is always the first row, even when
         // the date range yields no entries.
         sendrow_312( ) ;
         // The grid variables are cleared once after the header so its labels cannot appear in a
         // data row. AV11GrdTotal is cleared again for each row further down.
         AV7GrdComplejoDescripcion = "";
         AV10GrdClasificacionTipoDescripcion = "";
         AV13GrdFechaVarChar = "";
         AV11GrdTotal = "";
         // AV16Date is the loop cursor over days. If AV14InicioDate is after AV15FinDate neither
         // loop runs and only the header row is sent.
         AV16Date = AV14InicioDate;
         // The role is trimmed before the compare, so trailing padding does not matter. An empty
         // or any other role takes the else branch.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV33SeleccionRolId), context.GetMessage( "GOER", "")) == 0 )
         {
            // Inclusive day loop: a range from the 1st to the 3rd runs three times, and every
            // database cursor inside is reopened for each day.
            while ( AV16Date <= AV15FinDate )
            {
               /* Using cursor H00MF9 */
               pr_default.execute(7);
               // Every cursor loop here follows one pattern: execute, read rows until getStatus
               // reports 101, call readNext at the bottom, then close.
               while ( (pr_default.getStatus(7) != 101) )
               {
                  // Each column is copied from element 0 of the cursor's buffer into its attribute
                  // field. Its text form is passed to ajax_rsp_assign_attri by name, and the
                  // matching n-prefixed flag carries the column's null indicator.
                  A1816UsuarioNombreMostrar = H00MF9_A1816UsuarioNombreMostrar[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1816UsuarioNombreMostrar", A1816UsuarioNombreMostrar);
                  n1816UsuarioNombreMostrar = H00MF9_n1816UsuarioNombreMostrar[0];
                  A1799UsuarioId = H00MF9_A1799UsuarioId[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1799UsuarioId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1799UsuarioId), 10, 0)));
                  A1252RolId = H00MF9_A1252RolId[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1252RolId", A1252RolId);
                  A1796UsuarioEstatus = H00MF9_A1796UsuarioEstatus[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1796UsuarioEstatus", A1796UsuarioEstatus);
                  n1796UsuarioEstatus = H00MF9_n1796UsuarioEstatus[0];
                  // Only users whose trimmed role is "ENTRENADORREGIONAL" go on to the region and
                  // calendar lookups. Every other user is skipped and the loop moves straight to
                  // readNext(7).
                  if ( StringUtil.StrCmp(StringUtil.Trim( A1252RolId), context.GetMessage( "ENTRENADORREGIONAL", "")) == 0 )
                  {
                     /* Using cursor H00MF10 */
                     pr_default.execute(8, new Object[] {A1799UsuarioId, AV29UsuarioId});
                     while ( (pr_default.getStatus(8) != 101) )
                     {
                        // The region id is read from cursor 8 and pushed to the response. The
                        // calendar query below is parameterised by user, day and AV29UsuarioId,
                        // not by this id.
                        A1827UsuarioRegionId = H00MF10_A1827UsuarioRegionId[0];
                        context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1827UsuarioRegionId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1827UsuarioRegionId), 10, 0)));
                        /* Using cursor H00MF11 */
                        pr_default.execute(9, new Object[] {A1799UsuarioId, AV16Date, AV29UsuarioId});
                        while ( (pr_default.getStatus(9) != 101) )
                        {
                           A311ComplejoRegionRegion = H00MF11_A311ComplejoRegionRegion[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A311ComplejoRegionRegion", StringUtil.LTrim( StringUtil.Str( (decimal)(A311ComplejoRegionRegion), 4, 0)));
                           A240ClasificacionId = H00MF11_A240ClasificacionId[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A240ClasificacionId", A240ClasificacionId);
                           A193CalendarioInicio = H00MF11_A193CalendarioInicio[0];
                           // The start timestamp is sent as text in the language's date format.
                           // The 12-hour flag is 1 only when the language's time_fmt is "12",
                           // otherwise 0.
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A193CalendarioInicio", context.localUtil.TToC( A193CalendarioInicio, 10, 8, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")!=0) ? 0 : 1), (short)(DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt"))), "/", ":", " "));
                           n193CalendarioInicio = H00MF11_n193CalendarioInicio[0];
                           A279ComplejoDescripcion = H00MF11_A279ComplejoDescripcion[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A279ComplejoDescripcion", A279ComplejoDescripcion);
                           n279ComplejoDescripcion = H00MF11_n279ComplejoDescripcion[0];
                           A202CalendarioNotas = H00MF11_A202CalendarioNotas[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A202CalendarioNotas", A202CalendarioNotas);
                           n202CalendarioNotas = H00MF11_n202CalendarioNotas[0];
                           A288ComplejoId = H00MF11_A288ComplejoId[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A288ComplejoId", A288ComplejoId);
                           A257ClasificacionTipoId = H00MF11_A257ClasificacionTipoId[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A257ClasificacionTipoId", A257ClasificacionTipoId);
                           A2676CalendarioReporte = H00MF11_A2676CalendarioReporte[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A2676CalendarioReporte", A2676CalendarioReporte);
                           n2676CalendarioReporte = H00MF11_n2676CalendarioReporte[0];
                           A2675CalendarioObtenido = H00MF11_A2675CalendarioObtenido[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A2675CalendarioObtenido", StringUtil.LTrim( StringUtil.Str( A2675CalendarioObtenido, 10, 2)));
                           n2675CalendarioObtenido = H00MF11_n2675CalendarioObtenido[0];
                           A311ComplejoRegionRegion = H00MF11_A311ComplejoRegionRegion[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A311ComplejoRegionRegion", StringUtil.LTrim( StringUtil.Str( (decimal)(A311ComplejoRegionRegion), 4, 0)));
                           A279ComplejoDescripcion = H00MF11_A279ComplejoDescripcion[0];
                           context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A279ComplejoDescripcion", A279ComplejoDescripcion);
                           n279ComplejoDescripcion = H00MF11_n279ComplejoDescripcion[0];
                           // Entries of any other classification are read but produce no row and
                           // touch no counter.
                           if ( ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "AUDITORIA", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) == 0 ) )
                           {
                              // AV35ContadorAuditoria counts every matched entry, whatever its
                              // status. It is not part of AV22TotalAuditorias.
                              AV35ContadorAuditoria = (int)(AV35ContadorAuditoria+1);
                              AV5GrdUsuarioNombreMostrar = StringUtil.Trim( A1816UsuarioNombreMostrar);
                              AV7GrdComplejoDescripcion = StringUtil.Trim( A279ComplejoDescripcion);
                              // ResetTime drops the time part, so the Fecha column shows only the
                              // entry's day, formatted with the language's date format and "/" as
                              // separator.
                              AV6GrdDate = DateTimeUtil.ResetTime( A193CalendarioInicio);
                              AV13GrdFechaVarChar = context.localUtil.DToC( AV6GrdDate, (short)(DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt"))), "/");
                              AV10GrdClasificacionTipoDescripcion = StringUtil.Trim( A202CalendarioNotas);
                              AV17GrdUsuarioId = A1799UsuarioId;
                              AV43GrdComplejoId = A288ComplejoId;
                              AV19GrdClasificacionTipoId = StringUtil.Trim( A257ClasificacionTipoId);
                              // The result text is cleared for every row so a value from the
                              // previous row cannot leak into this one. It stays empty unless one
                              // of the rules below fills it.
                              AV11GrdTotal = "";
                              // Status "R" gives a green, non-bold row and counts as OK. The text
                              // "OK" is written only for "ACTIVIDADF" entries or type "MSUPVR"; a
                              // plain "AUDITORIA" row keeps an empty result unless the obtained
                              // value below fills it.
                              if ( StringUtil.StrCmp(StringUtil.Trim( A2676CalendarioReporte), context.GetMessage( "R", "")) == 0 )
                              {
                                 edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 0, 128, 0);
                                 edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 0, 128, 0);
                                 edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 0, 128, 0);
                                 edtavGrdtotal_Forecolor = GXUtil.RGB( 0, 128, 0);
                                 edtavGrdcomplejodescripcion_Fontbold = 0;
                                 edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                                 edtavGrdfechavarchar_Fontbold = 0;
                                 edtavGrdtotal_Fontbold = 0;
                                 AV24TotalAuditoriasOk = (int)(AV24TotalAuditoriasOk+1);
                                 if ( ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "MSUPVR", "")) == 0 ) )
                                 {
                                    AV11GrdTotal = context.GetMessage( "OK", "");
                                 }
                              }
                              else
                              {
                                 // Status "OK" is handled exactly like "R": same green styling,
                                 // same counter, same narrow rule for writing "OK".
                                 if ( StringUtil.StrCmp(StringUtil.Trim( A2676CalendarioReporte), context.GetMessage( "OK", "")) == 0 )
                                 {
                                    edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 0, 128, 0);
                                    edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 0, 128, 0);
                                    edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 0, 128, 0);
                                    edtavGrdtotal_Forecolor = GXUtil.RGB( 0, 128, 0);
                                    edtavGrdcomplejodescripcion_Fontbold = 0;
                                    edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                                    edtavGrdfechavarchar_Fontbold = 0;
                                    edtavGrdtotal_Fontbold = 0;
                                    AV24TotalAuditoriasOk = (int)(AV24TotalAuditoriasOk+1);
                                    if ( ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "MSUPVR", "")) == 0 ) )
                                    {
                                       AV11GrdTotal = context.GetMessage( "OK", "");
                                    }
                                 }
                                 else
                                 {
                                    // For status "NR" the outcome depends on the loop day, not on
                                    // the entry's own timestamp, compared with the server's
                                    // current date.
                                    if ( StringUtil.StrCmp(StringUtil.Trim( A2676CalendarioReporte), context.GetMessage( "NR", "")) == 0 )
                                    {
                                       // Example: if the server date is the 10th, an "NR" entry on
                                       // the 9th turns red, counts as NR and shows "NR". The same
                                       // entry on the 10th or later falls to the else branch.
                                       if ( AV16Date < DateTimeUtil.ServerDate( context, "DEFAULT") )
                                       {
                                          edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 255, 0, 0);
                                          edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 255, 0, 0);
                                          edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 255, 0, 0);
                                          edtavGrdtotal_Forecolor = GXUtil.RGB( 255, 0, 0);
                                          edtavGrdcomplejodescripcion_Fontbold = 0;
                                          edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                                          edtavGrdfechavarchar_Fontbold = 0;
                                          edtavGrdtotal_Fontbold = 0;
                                          AV26TotalAuditoriasNr = (int)(AV26TotalAuditoriasNr+1);
                                          AV11GrdTotal = context.GetMessage( "NR", "");
                                       }
                                       else
                                       {
                                          // Days from today on get steel blue, count as pending
                                          // and show "ND". An entry still waiting for its report
                                          // is therefore not counted as missed.
                                          edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 70, 130, 180);
                                          edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 70, 130, 180);
                                          edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 70, 130, 180);
                                          edtavGrdtotal_Forecolor = GXUtil.RGB( 70, 130, 180);
                                          edtavGrdcomplejodescripcion_Fontbold = 0;
                                          edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                                          edtavGrdfechavarchar_Fontbold = 0;
                                          edtavGrdtotal_Fontbold = 0;
                                          AV23TotalAuditoriasPendientes = (int)(AV23TotalAuditoriasPendientes+1);
                                          AV11GrdTotal = context.GetMessage( "ND", "");
                                       }
                                    }
                                    else
                                    {
                                       // Status "NP" gives an orange row and counts as NP, with
                                       // "OK" text only under the same class and type rule. Any
                                       // other status, including empty, matches no branch: the row
                                       // keeps the previous row's colors, and no counter moves.
                                       if ( StringUtil.StrCmp(StringUtil.Trim( A2676CalendarioReporte), context.GetMessage( "NP", "")) == 0 )
                                       {
                                          edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 255, 165, 0);
                                          edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 255, 165, 0);
                                          edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 255, 165, 0);
                                          edtavGrdtotal_Forecolor = GXUtil.RGB( 255, 165, 0);
                                          edtavGrdcomplejodescripcion_Fontbold = 0;
                                          edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                                          edtavGrdfechavarchar_Fontbold = 0;
                                          edtavGrdtotal_Fontbold = 0;
                                          AV25TotalAuditoriasNp = (int)(AV25TotalAuditoriasNp+1);
                                          if ( ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "MSUPVR", "")) == 0 ) )
                                          {
                                             AV11GrdTotal = context.GetMessage( "OK", "");
                                          }
                                       }
                                    }
                                 }
                              }
                              // For every class except "ACTIVIDADF", a positive obtained value
                              // replaces the status text. Example: an "AUDITORIA" entry with
                              // status "NR" and obtained 87.5 shows "87.50" instead of "NR". Str
                              // pads to width 10 with 2 decimals, and Trim strips the leading
                              // spaces.
                              if ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) != 0 )
                              {
                                 if ( A2675CalendarioObtenido > Convert.ToDecimal( 0) )
                                 {
                                    AV11GrdTotal = StringUtil.Trim( StringUtil.Str( A2675CalendarioObtenido, 10, 2));
                                 }
                              }
                              // The row is sent only after all styling and text rules have run, so
                              // it reflects the last assignment made to each field.
                              sendrow_312( ) ;
                           }
                           // Moves to the day's next calendar entry for this user.
                           pr_default.readNext(9);
                        }
                        // Cursor 9 is closed before cursor 8 continues, so it can be executed
                        // again with fresh parameters for the next user or day.
                        pr_default.close(9);
                        // This break leaves the cursor 8 loop after its first row, so readNext(8)
                        // is never reached. Only the first region row of each user drives the
                        // calendar lookup.
                        if (true) break;
                        pr_default.readNext(8);
                     }
                     // Closing cursor 8 here lets it be re-executed for the next matching user.
                     pr_default.close(8);
                  }
                  pr_default.readNext(7);
               }
               // Cursor 7 is closed after each day's user scan because it is executed again on the
               // next pass of the day loop.
               pr_default.close(7);
               // Moves forward by one day. The loop ends once AV16Date passes AV15FinDate.
               AV16Date = DateTimeUtil.DAdd( AV16Date, 1);
            }
         }
         else
         {
            // Non-"GOER" path: the same inclusive day loop, but no user or region scan. Entries
            // come straight from one query for AV29UsuarioId.
            while ( AV16Date <= AV15FinDate )
            {
               /* Using cursor H00MF12 */
               pr_default.execute(10, new Object[] {AV29UsuarioId, AV16Date});
               while ( (pr_default.getStatus(10) != 101) )
               {
                  A240ClasificacionId = H00MF12_A240ClasificacionId[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A240ClasificacionId", A240ClasificacionId);
                  A193CalendarioInicio = H00MF12_A193CalendarioInicio[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A193CalendarioInicio", context.localUtil.TToC( A193CalendarioInicio, 10, 8, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")!=0) ? 0 : 1), (short)(DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt"))), "/", ":", " "));
                  n193CalendarioInicio = H00MF12_n193CalendarioInicio[0];
                  A1799UsuarioId = H00MF12_A1799UsuarioId[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1799UsuarioId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1799UsuarioId), 10, 0)));
                  A1816UsuarioNombreMostrar = H00MF12_A1816UsuarioNombreMostrar[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1816UsuarioNombreMostrar", A1816UsuarioNombreMostrar);
                  n1816UsuarioNombreMostrar = H00MF12_n1816UsuarioNombreMostrar[0];
                  A279ComplejoDescripcion = H00MF12_A279ComplejoDescripcion[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A279ComplejoDescripcion", A279ComplejoDescripcion);
                  n279ComplejoDescripcion = H00MF12_n279ComplejoDescripcion[0];
                  A202CalendarioNotas = H00MF12_A202CalendarioNotas[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A202CalendarioNotas", A202CalendarioNotas);
                  n202CalendarioNotas = H00MF12_n202CalendarioNotas[0];
                  A288ComplejoId = H00MF12_A288ComplejoId[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A288ComplejoId", A288ComplejoId);
                  A257ClasificacionTipoId = H00MF12_A257ClasificacionTipoId[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A257ClasificacionTipoId", A257ClasificacionTipoId);
                  A2676CalendarioReporte = H00MF12_A2676CalendarioReporte[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A2676CalendarioReporte", A2676CalendarioReporte);
                  n2676CalendarioReporte = H00MF12_n2676CalendarioReporte[0];
                  A2675CalendarioObtenido = H00MF12_A2675CalendarioObtenido[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A2675CalendarioObtenido", StringUtil.LTrim( StringUtil.Str( A2675CalendarioObtenido, 10, 2)));
                  n2675CalendarioObtenido = H00MF12_n2675CalendarioObtenido[0];
                  A1816UsuarioNombreMostrar = H00MF12_A1816UsuarioNombreMostrar[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1816UsuarioNombreMostrar", A1816UsuarioNombreMostrar);
                  n1816UsuarioNombreMostrar = H00MF12_n1816UsuarioNombreMostrar[0];
                  A279ComplejoDescripcion = H00MF12_A279ComplejoDescripcion[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A279ComplejoDescripcion", A279ComplejoDescripcion);
                  n279ComplejoDescripcion = H00MF12_n279ComplejoDescripcion[0];
                  // Same class filter as the other path: only "AUDITORIA" and "ACTIVIDADF" entries
                  // become rows.
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "AUDITORIA", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) == 0 ) )
                  {
                     AV35ContadorAuditoria = (int)(AV35ContadorAuditoria+1);
                     AV5GrdUsuarioNombreMostrar = StringUtil.Trim( A1816UsuarioNombreMostrar);
                     AV7GrdComplejoDescripcion = StringUtil.Trim( A279ComplejoDescripcion);
                     AV6GrdDate = DateTimeUtil.ResetTime( A193CalendarioInicio);
                     AV13GrdFechaVarChar = context.localUtil.DToC( AV6GrdDate, (short)(DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt"))), "/");
                     AV10GrdClasificacionTipoDescripcion = StringUtil.Trim( A202CalendarioNotas);
                     AV17GrdUsuarioId = A1799UsuarioId;
                     AV43GrdComplejoId = A288ComplejoId;
                     AV19GrdClasificacionTipoId = StringUtil.Trim( A257ClasificacionTipoId);
                     AV11GrdTotal = "";
                     // The status styling, counters and "OK" rule repeat the "GOER" path. Both
                     // paths must be changed together to keep the two views consistent.
                     if ( StringUtil.StrCmp(StringUtil.Trim( A2676CalendarioReporte), context.GetMessage( "R", "")) == 0 )
                     {
                        edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 0, 128, 0);
                        edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 0, 128, 0);
                        edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 0, 128, 0);
                        edtavGrdtotal_Forecolor = GXUtil.RGB( 0, 128, 0);
                        edtavGrdcomplejodescripcion_Fontbold = 0;
                        edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                        edtavGrdfechavarchar_Fontbold = 0;
                        edtavGrdtotal_Fontbold = 0;
                        AV24TotalAuditoriasOk = (int)(AV24TotalAuditoriasOk+1);
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "MSUPVR", "")) == 0 ) )
                        {
                           AV11GrdTotal = context.GetMessage( "OK", "");
                        }
                     }
                     else
                     {
                        if ( StringUtil.StrCmp(StringUtil.Trim( A2676CalendarioReporte), context.GetMessage( "OK", "")) == 0 )
                        {
                           edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 0, 128, 0);
                           edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 0, 128, 0);
                           edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 0, 128, 0);
                           edtavGrdtotal_Forecolor = GXUtil.RGB( 0, 128, 0);
                           edtavGrdcomplejodescripcion_Fontbold = 0;
                           edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                           edtavGrdfechavarchar_Fontbold = 0;
                           edtavGrdtotal_Fontbold = 0;
                           AV24TotalAuditoriasOk = (int)(AV24TotalAuditoriasOk+1);
                           if ( ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "MSUPVR", "")) == 0 ) )
                           {
                              AV11GrdTotal = context.GetMessage( "OK", "");
                           }
                        }
                        else
                        {
                           if ( StringUtil.StrCmp(StringUtil.Trim( A2676CalendarioReporte), context.GetMessage( "NR", "")) == 0 )
                           {
                              // Same date rule as the other path: an "NR" entry on a past loop day
                              // is red and counted as NR, and from the server's current day on it
                              // is pending.
                              if ( AV16Date < DateTimeUtil.ServerDate( context, "DEFAULT") )
                              {
                                 edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 255, 0, 0);
                                 edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 255, 0, 0);
                                 edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 255, 0, 0);
                                 edtavGrdtotal_Forecolor = GXUtil.RGB( 255, 0, 0);
                                 edtavGrdcomplejodescripcion_Fontbold = 0;
                                 edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                                 edtavGrdfechavarchar_Fontbold = 0;
                                 edtavGrdtotal_Fontbold = 0;
                                 AV26TotalAuditoriasNr = (int)(AV26TotalAuditoriasNr+1);
                                 AV11GrdTotal = context.GetMessage( "NR", "");
                              }
                              else
                              {
                                 edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 70, 130, 180);
                                 edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 70, 130, 180);
                                 edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 70, 130, 180);
                                 edtavGrdtotal_Forecolor = GXUtil.RGB( 70, 130, 180);
                                 edtavGrdcomplejodescripcion_Fontbold = 0;
                                 edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                                 edtavGrdfechavarchar_Fontbold = 0;
                                 edtavGrdtotal_Fontbold = 0;
                                 AV23TotalAuditoriasPendientes = (int)(AV23TotalAuditoriasPendientes+1);
                                 AV11GrdTotal = context.GetMessage( "ND", "");
                              }
                           }
                           else
                           {
                              if ( StringUtil.StrCmp(StringUtil.Trim( A2676CalendarioReporte), context.GetMessage( "NP", "")) == 0 )
                              {
                                 edtavGrdcomplejodescripcion_Forecolor = GXUtil.RGB( 255, 165, 0);
                                 edtavGrdclasificaciontipodescripcion_Forecolor = GXUtil.RGB( 255, 165, 0);
                                 edtavGrdfechavarchar_Forecolor = GXUtil.RGB( 255, 165, 0);
                                 edtavGrdtotal_Forecolor = GXUtil.RGB( 255, 165, 0);
                                 edtavGrdcomplejodescripcion_Fontbold = 0;
                                 edtavGrdclasificaciontipodescripcion_Fontbold = 0;
                                 edtavGrdfechavarchar_Fontbold = 0;
                                 edtavGrdtotal_Fontbold = 0;
                                 AV25TotalAuditoriasNp = (int)(AV25TotalAuditoriasNp+1);
                                 if ( ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "MSUPVR", "")) == 0 ) )
                                 {
                                    AV11GrdTotal = context.GetMessage( "OK", "");
                                 }
                              }
                           }
                        }
                     }
                     // The obtained-value override for non-"ACTIVIDADF" entries runs here as well,
                     // before the type rule below.
                     if ( StringUtil.StrCmp(StringUtil.Trim( A240ClasificacionId), context.GetMessage( "ACTIVIDADF", "")) != 0 )
                     {
                        if ( A2675CalendarioObtenido > Convert.ToDecimal( 0) )
                        {
                           AV11GrdTotal = StringUtil.Trim( StringUtil.Str( A2675CalendarioObtenido, 10, 2));
                        }
                     }
                     // Applies only on this path. For these eight type ids the result is always
                     // overwritten, whatever the class or status: a positive obtained value shows
                     // the number, otherwise "ND". Example: type "MSUPVR" with status "R" and
                     // obtained 0 first gets "OK", then "ND".
                     if ( ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "MSUPVEN", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "MSUPVR", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "VEC", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "VECR", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "VEG", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "VEGR", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "VEN", "")) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A257ClasificacionTipoId), context.GetMessage( "VENR", "")) == 0 ) )
                     {
                        if ( A2675CalendarioObtenido > Convert.ToDecimal( 0) )
                        {
                           AV11GrdTotal = StringUtil.Trim( StringUtil.Str( A2675CalendarioObtenido, 10, 2));
                        }
                        else
                        {
                           AV11GrdTotal = context.GetMessage( "ND", "");
                        }
                     }
                     // One row per matched entry, sent with the styling and text left by the rules
                     // above.
                     sendrow_312( ) ;
                  }
                  pr_default.readNext(10);
               }
               // Cursor 10 is closed so the next day can execute it with the new date.
               pr_default.close(10);
               AV16Date = DateTimeUtil.DAdd( AV16Date, 1);
            }
         }
         // The total is the sum of the four status counters only. Entries with an unmatched status
         // are left out, so it can be lower than AV35ContadorAuditoria. The int sum is cast to
         // short, which holds at most 32767.
         AV22TotalAuditorias = (short)(AV24TotalAuditoriasOk+AV25TotalAuditoriasNp+AV26TotalAuditoriasNr+AV23TotalAuditoriasPendientes);
         // S112 runs only after every row has been sent and the counters are final.
         S112 ();
         // S112 can set returnInSub; the event then returns at once.
         if ( returnInSub )
         {
            return  ;
         }
      }

	}
}
