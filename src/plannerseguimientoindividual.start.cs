/*
 * Sets up a planner follow-up page when it starts. It writes header markup, shows the refresh
 * button for certain roles, and works out the reporting window AV14InicioDate to AV15FinDate plus
 * its caption from AV40TipoConsulta, AV32Bimestre, AV30Anio and the server date. Month mode gives
 * one calendar month and the other mode gives a two-month block; value 13 in either mode builds
 * the window from the first and last period rows marked "SI", read through the pr_default cursors.
 * Most changed variables and control properties are also passed to AssignAttri or AssignProp so
 * the page gets the new value. Last, the user's language row can switch the chart control to a bar
 * chart.
 */
using System;
using System.Web.UI;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public partial class plannerseguimientoindividual : GXHttpHandler, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Runs the start logic in one pass: header, button visibility, date window, then chart type.
      /// It reads AV29UsuarioId, AV33SeleccionRolId and AV40TipoConsulta but never sets them, so
      /// they must already hold their values. AV30Anio is only read in month mode and in the
      /// explicit block branches. It is only set in the two-month branch when AV32Bimestre is 0, so
      /// whatever the caller left there decides the year in every other case.
      /// </summary>
      protected void E12MF2( )
      {
         // This is an assignment, not an append, so it replaces any header markup already on
         // Form.Headerrawhtml. The next line appends the font stylesheet link after it. Both
         // strings go through context.GetMessage, so the emitted text is whatever that lookup
         // returns for the key.
         Form.Headerrawhtml = context.GetMessage( "<link href=\"https://ops.example/portal/favicon.ico\" rel=\"shortcut icon\">", "");
         Form.Headerrawhtml = Form.Headerrawhtml+context.GetMessage( "<link href=\'https://fonts.googleapis.com/css?family=Roboto\' rel=\'stylesheet\' type=\'text/css\'>", "");
         // Adds a Content-Security-Policy meta entry with upgrade-insecure-requests, which tells
         // browsers to load the page's http sub-resources over https.
         Form.Metaequiv.addItem(context.GetMessage( "Content-Security-Policy", ""), context.GetMessage( "upgrade-insecure-requests", ""), 0);
         // The variables table is hidden on each start. Setting the field alone does not reach the
         // page; the AssignProp call that follows sends Visible as left-trimmed number text,
         // formatted with width 5 and no decimals.
         tblTblvariables_Visible = 0;
         AssignProp("", false, tblTblvariables_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTblvariables_Visible), 5, 0)), true);
         // The month comes from the server date, not the client's clock. In month mode it seeds
         // AV32Bimestre when that is 0, and in the other mode it picks the default two-month
         // block.
         AV31Mes = (short)(DateTimeUtil.Month( DateTimeUtil.ServerDate( context, "DEFAULT")));
         AssignAttri("", false, "AV31Mes", StringUtil.LTrim( StringUtil.Str( (decimal)(AV31Mes), 4, 0)));
         // The negated chain of not-equal tests is true when AV33SeleccionRolId equals any one of
         // the five role keys. StrCmp compares without trimming here, so a padded role value
         // matches none of them. The button is only ever turned on in this method; for other roles
         // its Visible value stays as it was.
         if ( ! ( ( StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "GERENTEREGIONAL", "")) != 0 ) && ( StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "AUDITOROPERATIVO", "")) != 0 ) && ( StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "ENTRENADORREGIONAL", "")) != 0 ) && ( StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "SRM", "")) != 0 ) && ( StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "SUPERVISORPYS", "")) != 0 ) ) )
         {
            // Visible 1 shows the refresh button, and AssignProp sends that value to the page as
            // trimmed text.
            bttBtnactualizar_Visible = 1;
            AssignProp("", false, bttBtnactualizar_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnactualizar_Visible), 5, 0)), true);
         }
         // AV40TipoConsulta is trimmed before the comparison, so a padded value still selects
         // month mode. Any other value, including an empty one, falls through to the two-month
         // branch further down.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV40TipoConsulta), context.GetMessage( "MES", "")) == 0 )
         {
            // In month mode AV32Bimestre holds a month number from 1 to 12, or 13 for the detailed
            // span. A value of 0 is replaced by the server month, so a start in July sets it to 7
            // and then takes the branch for month 7. This must stay after the AV31Mes assignment
            // above.
            if ( AV32Bimestre == 0 )
            {
               AV32Bimestre = AV31Mes;
               AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
            }
            // Each of the twelve month branches builds the caption from a month name plus the
            // trimmed AV30Anio. It sets the window to the whole of that month in AV30Anio. Any
            // value outside 1 to 13 matches no branch, which leaves the caption and both dates
            // with whatever they held before.
            if ( AV32Bimestre == 1 )
            {
               // AV30Anio is formatted with width 4 and no decimals, then trimmed, so the caption
               // ends in the bare year digits.
               lblTxtresumen_Caption = context.GetMessage( "Resumen Enero ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               // The page gets the date in the 99/99/99 picture, with two digits per part. The
               // variable itself is a full date, which DateEndOfMonth uses next.
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 1, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               // DateEndOfMonth on the first of a month gives the last day of that same month, so
               // the window covers the month inclusively. For month 2 the end is 29 February in a
               // leap year and 28 otherwise.
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 2 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen Febrero ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 2, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 3 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen Marzo ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 3, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 4 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen Abril ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 4, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 5 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen Mayo ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 5, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 6 )
            {
               // Same pattern for month 6: the window runs from 1 June to 30 June of AV30Anio.
               lblTxtresumen_Caption = context.GetMessage( "Resumen Junio ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 6, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 7 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen Julio ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 7, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 8 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen Agosto ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 8, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 9 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen Septiembre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 9, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 10 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen Octubre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 10, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 11 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen Noviembre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 11, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 12 )
            {
               // December also ends inside AV30Anio, because DateEndOfMonth stays in the start's
               // month. No year rollover happens in month mode.
               lblTxtresumen_Caption = context.GetMessage( "Resumen Diciembre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 12, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV14InicioDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 13 )
            {
               // Value 13 replaces the fixed month with a span read from the database. The caption
               // names only the year, because the months are known only after the scan below.
               lblTxtresumen_Caption = context.GetMessage( "Resumen detallado ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               // These working values are reset before the scan. 0 is the marker for "no marked
               // period found yet", which the first-match test below depends on.
               AV36MesInicio = 0;
               AV38InicioUsuarioPeriodoId = 0;
               AV39FinUsuarioPeriodoId = 0;
               /* Using cursor H00MF4 */
               pr_default.execute(2, new Object[] {AV29UsuarioId});
               // Reads rows until the cursor's status becomes 101, which the loop treats as no
               // more rows. readNext at the end of the body moves to the next row, and the slot is
               // closed right after the loop.
               while ( (pr_default.getStatus(2) != 101) )
               {
                  // Copies the current row's columns into the A fields and publishes them to the
                  // page. The tests below work only on these copies.
                  A2778UsuarioPeriodoEstatus = H00MF4_A2778UsuarioPeriodoEstatus[0];
                  AssignAttri("", false, "A2778UsuarioPeriodoEstatus", A2778UsuarioPeriodoEstatus);
                  n2778UsuarioPeriodoEstatus = H00MF4_n2778UsuarioPeriodoEstatus[0];
                  A1799UsuarioId = H00MF4_A1799UsuarioId[0];
                  AssignAttri("", false, "A1799UsuarioId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1799UsuarioId), 10, 0)));
                  A2776UsuarioPeriodoId = H00MF4_A2776UsuarioPeriodoId[0];
                  AssignAttri("", false, "A2776UsuarioPeriodoId", StringUtil.LTrim( StringUtil.Str( (decimal)(A2776UsuarioPeriodoId), 4, 0)));
                  // Only periods whose trimmed status equals the SI key count. The first such row
                  // fixes the start and every such row overwrites the end. So the span runs from
                  // the first to the last marked period, in the order the cursor returns them. For
                  // example, marked rows 3, 4 and 7 give start 3 and end 7, and months 5 and 6
                  // fall inside the span even if they are unmarked.
                  if ( StringUtil.StrCmp(StringUtil.Trim( A2778UsuarioPeriodoEstatus), context.GetMessage( "SI", "")) == 0 )
                  {
                     // Because 0 means "not set", a marked row with period 0 would not hold the
                     // start; the next marked row would take it instead.
                     if ( AV38InicioUsuarioPeriodoId == 0 )
                     {
                        AV38InicioUsuarioPeriodoId = A2776UsuarioPeriodoId;
                     }
                     AV39FinUsuarioPeriodoId = A2776UsuarioPeriodoId;
                  }
                  pr_default.readNext(2);
               }
               pr_default.close(2);
               // Period numbers are used as month numbers in AV30Anio. The start is the first day
               // of month AV38InicioUsuarioPeriodoId. With marked periods 3 and 7 the window
               // becomes 1 March to 31 July. If no row was marked, both values are still 0, and 0
               // is the month passed to YMDToD.
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), (int)(AV38InicioUsuarioPeriodoId), 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = context.localUtil.YMDToD( (int)(AV30Anio), (int)(AV39FinUsuarioPeriodoId), 1);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
               // The end is first built as the first day of its month and then moved to that
               // month's last day, so the final marked period is included in full.
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
         }
         else
         {
            // Two-month mode. AV32Bimestre 0 means "pick a block from today's date", 1 to 6 are
            // fixed blocks, and 13 is the detailed span. Only for 0 is AV30Anio reset to the
            // server year. AV34DiaConsulta is set to 3, but the day tests below compare against
            // the literal 4, not this variable.
            if ( AV32Bimestre == 0 )
            {
               AV34DiaConsulta = 3;
               AssignAttri("", false, "AV34DiaConsulta", StringUtil.LTrim( StringUtil.Str( (decimal)(AV34DiaConsulta), 4, 0)));
               AV30Anio = (short)(DateTimeUtil.Year( DateTimeUtil.ServerDate( context, "DEFAULT")));
               AssignAttri("", false, "AV30Anio", StringUtil.LTrim( StringUtil.Str( (decimal)(AV30Anio), 4, 0)));
               // Each pair of months maps to one block: 1–2, 3–4, 5–6, 7–8, 9–10 and 11–12. On
               // days 1 to 3 of the first month of a pair, the previous block is still chosen. For
               // example, 2 March gives block 1 (January–February), while 4 March and 30 April
               // both give block 2 (March–April).
               if ( ( AV31Mes == 1 ) || ( AV31Mes == 2 ) )
               {
                  // Days 1 to 3 of January fall back across the year boundary to block 6 of the
                  // previous year. Every later day of January, and all of February, gives block 1.
                  if ( ( DateTimeUtil.Day( DateTimeUtil.ServerDate( context, "DEFAULT")) < 4 ) && ( AV31Mes == 1 ) )
                  {
                     AV32Bimestre = 6;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     // The caption uses AV30Anio-1 because the year is only decremented on the
                     // next lines. The caption and the window therefore name the same year.
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 6to Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio-1), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     // After this decrement AV30Anio holds last year, and the window below uses
                     // it. For example, on 2 January the window is 1 November to 31 December of
                     // the previous year. The changed year is also sent to the page.
                     AV30Anio = (short)(AV30Anio-1);
                     AssignAttri("", false, "AV30Anio", StringUtil.LTrim( StringUtil.Str( (decimal)(AV30Anio), 4, 0)));
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 11, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     // A block ends at the start plus one month, moved to that month's last day.
                     // So 1 November gives 31 December, and 1 January gives the end of February,
                     // the 28th or 29th depending on leap year.
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
                  else
                  {
                     // From 4 January through the end of February, the current year's block 1
                     // applies: 1 January to the end of February.
                     AV32Bimestre = 1;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 1er Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 1, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
               }
               else if ( ( AV31Mes == 3 ) || ( AV31Mes == 4 ) )
               {
                  // Days 1 to 3 of March still give block 1 of the same year, so no year change is
                  // needed here, unlike the January case.
                  if ( ( DateTimeUtil.Day( DateTimeUtil.ServerDate( context, "DEFAULT")) < 4 ) && ( AV31Mes == 3 ) )
                  {
                     AV32Bimestre = 1;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 1er Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 1, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
                  else
                  {
                     AV32Bimestre = 2;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 2do Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 3, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
               }
               else if ( ( AV31Mes == 5 ) || ( AV31Mes == 6 ) )
               {
                  // Days 1 to 3 of May give block 2 (March–April). The rest of May and all of June
                  // give block 3, starting 1 May.
                  if ( ( DateTimeUtil.Day( DateTimeUtil.ServerDate( context, "DEFAULT")) < 4 ) && ( AV31Mes == 5 ) )
                  {
                     AV32Bimestre = 2;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 2do Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 3, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
                  else
                  {
                     AV32Bimestre = 3;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 3er Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 5, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
               }
               else if ( ( AV31Mes == 7 ) || ( AV31Mes == 8 ) )
               {
                  // Days 1 to 3 of July give block 3 (May–June). The rest of July and all of
                  // August give block 4, 1 July to 31 August.
                  if ( ( DateTimeUtil.Day( DateTimeUtil.ServerDate( context, "DEFAULT")) < 4 ) && ( AV31Mes == 7 ) )
                  {
                     AV32Bimestre = 3;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 3er Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 5, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
                  else
                  {
                     AV32Bimestre = 4;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 4to Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 7, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
               }
               else if ( ( AV31Mes == 9 ) || ( AV31Mes == 10 ) )
               {
                  // Days 1 to 3 of September give block 4 (July–August). The rest of September and
                  // all of October give block 5, 1 September to 31 October.
                  if ( ( DateTimeUtil.Day( DateTimeUtil.ServerDate( context, "DEFAULT")) < 4 ) && ( AV31Mes == 9 ) )
                  {
                     AV32Bimestre = 4;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 4to Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 7, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
                  else
                  {
                     AV32Bimestre = 5;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 5to Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 9, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
               }
               else if ( ( AV31Mes == 11 ) || ( AV31Mes == 12 ) )
               {
                  // Days 1 to 3 of November give block 5 (September–October). The rest of November
                  // and all of December give block 6, 1 November to 31 December of the same year.
                  if ( ( DateTimeUtil.Day( DateTimeUtil.ServerDate( context, "DEFAULT")) < 4 ) && ( AV31Mes == 11 ) )
                  {
                     AV32Bimestre = 5;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 5to Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 9, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
                  else
                  {
                     AV32Bimestre = 6;
                     AssignAttri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
                     lblTxtresumen_Caption = context.GetMessage( "Resumen 6to Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
                     AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
                     AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 11, 1);
                     AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                     AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
                     AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
                  }
               }
            }
            else if ( AV32Bimestre == 1 )
            {
               // An explicit block n starts on the first day of month 2n-1 and ends on the last
               // day of the following month. For example, block 4 is 1 July to 31 August. AV30Anio
               // is used as it stands, because this branch does not set it.
               lblTxtresumen_Caption = context.GetMessage( "Resumen 1er Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 1, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 2 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen 2do Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 3, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 3 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen 3er Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 5, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 4 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen 4to Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 7, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 5 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen 5to Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 9, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 6 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen 6to Bimestre ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), 11, 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.AddMth( AV14InicioDate, 1);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else if ( AV32Bimestre == 13 )
            {
               lblTxtresumen_Caption = context.GetMessage( "Resumen detallado ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV30Anio), 4, 0));
               AssignProp("", false, lblTxtresumen_Internalname, "Caption", lblTxtresumen_Caption, true);
               // Reset to the "not found" marker before scanning, as in month mode, so the first
               // marked period can be recognised.
               AV36MesInicio = 0;
               AV38InicioUsuarioPeriodoId = 0;
               AV39FinUsuarioPeriodoId = 0;
               // With the trimmed role GOER, the span is not read for AV29UsuarioId. Instead the
               // code looks through users for one whose role is GOER and uses that user's periods.
               // Any other role reads AV29UsuarioId's own periods through slot 5.
               if ( StringUtil.StrCmp(StringUtil.Trim( AV33SeleccionRolId), context.GetMessage( "GOER", "")) == 0 )
               {
                  /* Using cursor H00MF5 */
                  pr_default.execute(3);
                  while ( (pr_default.getStatus(3) != 101) )
                  {
                     A1799UsuarioId = H00MF5_A1799UsuarioId[0];
                     AssignAttri("", false, "A1799UsuarioId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1799UsuarioId), 10, 0)));
                     A1252RolId = H00MF5_A1252RolId[0];
                     AssignAttri("", false, "A1252RolId", A1252RolId);
                     A1796UsuarioEstatus = H00MF5_A1796UsuarioEstatus[0];
                     AssignAttri("", false, "A1796UsuarioEstatus", A1796UsuarioEstatus);
                     n1796UsuarioEstatus = H00MF5_n1796UsuarioEstatus[0];
                     // Only the first row whose trimmed role is GOER is used. Its periods are
                     // scanned through slot 4, and the unconditional break then ends the user
                     // loop, so later GOER users are never read.
                     if ( StringUtil.StrCmp(StringUtil.Trim( A1252RolId), context.GetMessage( "GOER", "")) == 0 )
                     {
                        /* Using cursor H00MF6 */
                        pr_default.execute(4, new Object[] {A1799UsuarioId});
                        while ( (pr_default.getStatus(4) != 101) )
                        {
                           A2778UsuarioPeriodoEstatus = H00MF6_A2778UsuarioPeriodoEstatus[0];
                           AssignAttri("", false, "A2778UsuarioPeriodoEstatus", A2778UsuarioPeriodoEstatus);
                           n2778UsuarioPeriodoEstatus = H00MF6_n2778UsuarioPeriodoEstatus[0];
                           A2776UsuarioPeriodoId = H00MF6_A2776UsuarioPeriodoId[0];
                           AssignAttri("", false, "A2776UsuarioPeriodoId", StringUtil.LTrim( StringUtil.Str( (decimal)(A2776UsuarioPeriodoId), 4, 0)));
                           // Same first/last rule as in month mode: the first marked period fixes
                           // the start and each later marked one overwrites the end.
                           if ( StringUtil.StrCmp(StringUtil.Trim( A2778UsuarioPeriodoEstatus), context.GetMessage( "SI", "")) == 0 )
                           {
                              if ( AV38InicioUsuarioPeriodoId == 0 )
                              {
                                 AV38InicioUsuarioPeriodoId = A2776UsuarioPeriodoId;
                              }
                              AV39FinUsuarioPeriodoId = A2776UsuarioPeriodoId;
                           }
                           pr_default.readNext(4);
                        }
                        pr_default.close(4);
                        // if (true) break leaves the user loop at once. The close of slot 3 after
                        // the loop still runs.
                        if (true) break;
                     }
                     pr_default.readNext(3);
                  }
                  // If no user with the GOER role is returned, the loop runs to the end and both
                  // period values stay 0.
                  pr_default.close(3);
               }
               else
               {
                  /* Using cursor H00MF7 */
                  pr_default.execute(5, new Object[] {AV29UsuarioId});
                  while ( (pr_default.getStatus(5) != 101) )
                  {
                     A2778UsuarioPeriodoEstatus = H00MF7_A2778UsuarioPeriodoEstatus[0];
                     AssignAttri("", false, "A2778UsuarioPeriodoEstatus", A2778UsuarioPeriodoEstatus);
                     n2778UsuarioPeriodoEstatus = H00MF7_n2778UsuarioPeriodoEstatus[0];
                     A1799UsuarioId = H00MF7_A1799UsuarioId[0];
                     AssignAttri("", false, "A1799UsuarioId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1799UsuarioId), 10, 0)));
                     A2776UsuarioPeriodoId = H00MF7_A2776UsuarioPeriodoId[0];
                     AssignAttri("", false, "A2776UsuarioPeriodoId", StringUtil.LTrim( StringUtil.Str( (decimal)(A2776UsuarioPeriodoId), 4, 0)));
                     if ( StringUtil.StrCmp(StringUtil.Trim( A2778UsuarioPeriodoEstatus), context.GetMessage( "SI", "")) == 0 )
                     {
                        if ( AV38InicioUsuarioPeriodoId == 0 )
                        {
                           AV38InicioUsuarioPeriodoId = A2776UsuarioPeriodoId;
                        }
                        AV39FinUsuarioPeriodoId = A2776UsuarioPeriodoId;
                     }
                     pr_default.readNext(5);
                  }
                  pr_default.close(5);
               }
               // The dates are built the same way as in month mode, with AV30Anio as the year. For
               // example, a span of periods 2 to 5 gives 1 February to 31 May.
               AV14InicioDate = context.localUtil.YMDToD( (int)(AV30Anio), (int)(AV38InicioUsuarioPeriodoId), 1);
               AssignAttri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
               AV15FinDate = context.localUtil.YMDToD( (int)(AV30Anio), (int)(AV39FinUsuarioPeriodoId), 1);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
               AV15FinDate = DateTimeUtil.DateEndOfMonth( AV15FinDate);
               AssignAttri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
         }
         /* Using cursor H00MF8 */
         pr_default.execute(6, new Object[] {AV29UsuarioId});
         while ( (pr_default.getStatus(6) != 101) )
         {
            A1799UsuarioId = H00MF8_A1799UsuarioId[0];
            AssignAttri("", false, "A1799UsuarioId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1799UsuarioId), 10, 0)));
            A1801UsuarioIdioma = H00MF8_A1801UsuarioIdioma[0];
            AssignAttri("", false, "A1801UsuarioIdioma", A1801UsuarioIdioma);
            n1801UsuarioIdioma = H00MF8_n1801UsuarioIdioma[0];
            // The trimmed language is kept in AV41UsuarioIdioma. If the cursor returns no row,
            // this variable and the chart type keep their previous values.
            AV41UsuarioIdioma = StringUtil.Trim( A1801UsuarioIdioma);
            AssignAttri("", false, "AV41UsuarioIdioma", AV41UsuarioIdioma);
            // Only the USA key changes the chart, setting the type to barchart and sending it to
            // the page. For any other language, Googlecharts1_Type is left as it was before this
            // method ran.
            if ( StringUtil.StrCmp(StringUtil.Trim( A1801UsuarioIdioma), context.GetMessage( "USA", "")) == 0 )
            {
               Googlecharts1_Type = context.GetMessage( "barchart", "");
               AssignProp("", false, Googlecharts1_Internalname, "Type", Googlecharts1_Type, true);
            }
            // Leaves after the first row; the close of slot 6 below still runs.
            if (true) break;
         }
         pr_default.close(6);
      }
   }
}
