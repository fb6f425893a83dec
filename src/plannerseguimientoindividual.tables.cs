/*
 * Builds chart data from four audit totals, starts a planner process chosen by query type and
 * role, and writes the page's nested HTML table layout around a free-style grid. Layout uses a
 * chain of methods: each wb_tableN method writes its opening markup and calls the next inner
 * table, and each matching ...e method writes closing markup and calls the closing method of the
 * table that encloses it. The wbgen flag is passed down the chain, so a false value walks the same
 * calls without writing markup. sStyleString is shared scratch state that each table start resets,
 * and grid output also depends on wbEnd, nGXsfl_31_idx and GrdplannerContainer.
 */
using System;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class plannerseguimientoindividual : GXHttpHandler, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Fills AV27GoogleChartData with four fixed categories and one series whose four values are
      /// the audit totals, so the order of the Add calls must match on both sides.
      /// </summary>
      protected void S112( )
      {
         AV27GoogleChartData = new SdtGoogleChart();
         AV28GoogleChartSeries = new SdtGoogleChart_Series();
         AV27GoogleChartData.gxTpr_Categories.Clear();
         AV27GoogleChartData.gxTpr_Series.Clear();
         AV28GoogleChartSeries.gxTpr_Values.Clear();
         AV27GoogleChartData.gxTpr_Categories.Add(context.GetMessage( "En Proceso", ""), 0);
         AV27GoogleChartData.gxTpr_Categories.Add(context.GetMessage( "No Realizadas", ""), 0);
         AV27GoogleChartData.gxTpr_Categories.Add(context.GetMessage( "No Planeadas", ""), 0);
         AV27GoogleChartData.gxTpr_Categories.Add(context.GetMessage( "Realizadas", ""), 0);
         // The series is replaced here by one built with the context, so the name and values below
         // go onto this object, not the one created and cleared above.
         AV28GoogleChartSeries = new SdtGoogleChart_Series(context);
         // The trimmed user language is compared with the "USA" message to pick an English or
         // Spanish series name; any other value, including empty, gets the Spanish name.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV41UsuarioIdioma), context.GetMessage( "USA", "")) == 0 )
         {
            AV28GoogleChartSeries.gxTpr_Name = context.GetMessage( "Audits", "");
            // Sends the renamed series back in the Ajax response under the name
            // AV28GoogleChartSeries.
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV28GoogleChartSeries", AV28GoogleChartSeries);
         }
         else
         {
            AV28GoogleChartSeries.gxTpr_Name = context.GetMessage( "Auditorias", "");
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV28GoogleChartSeries", AV28GoogleChartSeries);
         }
         // Values line up by position with the categories: pending with "En Proceso", Nr with "No
         // Realizadas", Np with "No Planeadas" and Ok with "Realizadas".
         AV28GoogleChartSeries.gxTpr_Values.Add((decimal)(AV23TotalAuditoriasPendientes), 0);
         AV28GoogleChartSeries.gxTpr_Values.Add((decimal)(AV26TotalAuditoriasNr), 0);
         AV28GoogleChartSeries.gxTpr_Values.Add((decimal)(AV25TotalAuditoriasNp), 0);
         AV28GoogleChartSeries.gxTpr_Values.Add((decimal)(AV24TotalAuditoriasOk), 0);
         AV27GoogleChartData.gxTpr_Series.Add(AV28GoogleChartSeries, 0);
      }

      /// <summary>
      /// Picks one of four calls to procesosgeneralesops: TipoConsulta "MES" selects the
      /// "PlannerMesIndividual" process name, any other value selects "PlannerIndividual"; in both
      /// cases the regional manager, operative auditor and SRM roles pass the month and every other
      /// role passes the bimester.
      /// </summary>
      protected void E11MF2( )
      {
         // Only TipoConsulta is trimmed before comparing; AV33SeleccionRolId is compared as it
         // stands, so trailing spaces in the role change which branch runs.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV40TipoConsulta), context.GetMessage( "MES", "")) == 0 )
         {
            if ( StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "GERENTEREGIONAL", "")) == 0 || StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "AUDITOROPERATIVO", "")) == 0 || StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "SRM", "")) == 0 )
            {
               // Str(value, 4, 0) right-aligns the number in four characters and Trim removes the
               // padding, so a month of 3 becomes "3".
               GXt_char6 = StringUtil.Trim( StringUtil.Str( (decimal)(AV31Mes), 4, 0));
               GXt_char5 = context.GetMessage( "PlannerMesIndividual", "");
               // All arguments are passed by ref, so the process can change the user id, start
               // date, role and year held by this page; the GXt_char temporaries let the formatted
               // number and the process name be passed by ref too.
               new procesosgeneralesops(context ).execute( ref  AV29UsuarioId, ref  GXt_char6, ref  AV14InicioDate, ref  AV33SeleccionRolId, ref  AV30Anio, ref  GXt_char5);
            }
            else
            {
               // Non-listed roles send the bimester instead of the month, formatted the same way.
               GXt_char4 = StringUtil.Trim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0));
               GXt_char3 = context.GetMessage( "PlannerMesIndividual", "");
               new procesosgeneralesops(context ).execute( ref  AV29UsuarioId, ref  GXt_char4, ref  AV14InicioDate, ref  AV33SeleccionRolId, ref  AV30Anio, ref  GXt_char3);
            }
         }
         else if ( StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "GERENTEREGIONAL", "")) == 0 || StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "AUDITOROPERATIVO", "")) == 0 || StringUtil.StrCmp(AV33SeleccionRolId, context.GetMessage( "SRM", "")) == 0 )
         {
            GXt_char6 = StringUtil.Trim( StringUtil.Str( (decimal)(AV31Mes), 4, 0));
            GXt_char5 = context.GetMessage( "PlannerIndividual", "");
            new procesosgeneralesops(context ).execute( ref  AV29UsuarioId, ref  GXt_char6, ref  AV14InicioDate, ref  AV33SeleccionRolId, ref  AV30Anio, ref  GXt_char5);
         }
         else
         {
            GXt_char4 = StringUtil.Trim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0));
            GXt_char3 = context.GetMessage( "PlannerIndividual", "");
            new procesosgeneralesops(context ).execute( ref  AV29UsuarioId, ref  GXt_char4, ref  AV14InicioDate, ref  AV33SeleccionRolId, ref  AV30Anio, ref  GXt_char3);
         }
      }

      /// <summary>
      /// Opens the outermost table at full height and width and its first cell, then hands off to
      /// the second table. LTrim(Str(100, 10, 0)) yields "100", giving the style " height: 100%;
      /// width: 100%;".
      /// </summary>
      protected void wb_table1_2_MF2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            sStyleString += " height: "+StringUtil.LTrim( StringUtil.Str( 100, 10, 0))+"%;";
            sStyleString += " width: "+StringUtil.LTrim( StringUtil.Str( 100, 10, 0))+"%;";
            GxWebStd.gx_table_start( context, tblTable1_Internalname, tblTable1_Internalname, "", "Table", 0, "center", "", 1, 2, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td valign=\"top\"  style=\""+"text-align:"+context.GetCssProperty( "Align", "center")+"\">") ;
            wb_table2_5_MF2( true) ;
         }
         else
         {
            // Without wbgen nothing is written, but the inner chain is still walked.
            wb_table2_5_MF2( false) ;
         }
         return  ;
      }

      /// <summary>
      /// Closes the cell, row, body and table opened by wb_table1_2_MF2, then continues to the
      /// outermost table's closing method.
      /// </summary>
      protected void wb_table2_5_MF2e( bool wbgen )
      {
         if ( wbgen )
         {
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table1_2_MF2e( true) ;
         }
         else
         {
            wb_table1_2_MF2e( false) ;
         }
      }

      /// <summary>
      /// Opens the second table with an empty style and a centered cell, then descends into the
      /// third table.
      /// </summary>
      protected void wb_table2_5_MF2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable2_Internalname, tblTable2_Internalname, "", "Table", 0, "center", "", 1, 2, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td style=\""+"text-align:"+context.GetCssProperty( "Align", "center")+"\">") ;
            wb_table3_8_MF2( true) ;
         }
         else
         {
            wb_table3_8_MF2( false) ;
         }
      }

      /// <summary>
      /// Closes the third table's cell, adds an empty cell, starts a new row and emits the planner
      /// grid, either as a wrapped HTML table or as a property description built for client-side
      /// rendering.
      /// </summary>
      protected void wb_table3_8_MF2e( bool wbgen )
      {
         if ( wbgen )
         {
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td valign=\"top\"  style=\""+"text-align:"+context.GetCssProperty( "Align", "center")+"\">") ;
            GrdplannerContainer.SetIsFreestyle(true);
            // nGXWrapped decides the grid mode for the rest of this method: 1 writes the grid
            // table directly; any other value builds container and column properties instead.
            GrdplannerContainer.SetWrapped(nGXWrapped);
            if ( GrdplannerContainer.GetWrapped() == 1 )
            {
               // The gxgridid value 31 matches the grid number that wbEnd and nGXsfl_31_idx use
               // below.
               context.WriteHtmlText( "<div id=\""+"GrdplannerContainerDivS"+"\" gxgridid=\""+"31"+"\">") ;
               sStyleString = "";
               GxWebStd.gx_table_start( context, subGrdplanner_Internalname, subGrdplanner_Internalname, "", "FsgTransparente", 0, "center", "", 1, 2, sStyleString, "none", 0);
               GrdplannerContainer.AddObjectProperty("GridName", "Grdplanner");
            }
            else
            {
               GrdplannerContainer.AddObjectProperty("GridName", "Grdplanner");
               GrdplannerContainer.AddObjectProperty("Class", "FsgTransparente");
               GrdplannerContainer.AddObjectProperty("Align", "center");
               // NToC(value, length, decimals, ".", "") formats a number, and LTrim drops the
               // leading padding, so 0 becomes "0", and Cellpadding and Cellspacing below become
               // "1" and "2".
               GrdplannerContainer.AddObjectProperty("Borderwidth", StringUtil.LTrim( StringUtil.NToC( 0, 4, 0, ".", "")));
               GrdplannerContainer.AddObjectProperty("Rules", "none");
               GrdplannerContainer.AddObjectProperty("Class", "FsgTransparente");
               GrdplannerContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( 1, 4, 0, ".", "")));
               GrdplannerContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( 2, 4, 0, ".", "")));
               GrdplannerContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdplanner_Backcolorstyle), 1, 0, ".", "")));
               // Borderwidth is set a second time here from subGrdplanner_Borderwidth after the
               // literal 0 above.
               GrdplannerContainer.AddObjectProperty("Borderwidth", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdplanner_Borderwidth), 4, 0, ".", "")));
               GrdplannerContainer.AddObjectProperty("CmpContext", "");
               GrdplannerContainer.AddObjectProperty("InMasterPage", "false");
               // Columns are registered in order and each new GXWebColumn takes the next slot;
               // those added with no properties still take a slot, so the call order fixes the
               // position of every value column.
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               // Value columns carry the current row variable plus the style flags that the client
               // applies to that cell.
               GrdplannerColumn.AddObjectProperty("Value", StringUtil.RTrim( AV5GrdUsuarioNombreMostrar));
               GrdplannerColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdusuarionombremostrar_Enabled), 5, 0, ".", "")));
               GrdplannerColumn.AddObjectProperty("Visible", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdusuarionombremostrar_Visible), 5, 0, ".", "")));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerColumn.AddObjectProperty("Value", StringUtil.RTrim( AV43GrdComplejoId));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerColumn.AddObjectProperty("Value", StringUtil.RTrim( AV7GrdComplejoDescripcion));
               GrdplannerColumn.AddObjectProperty("Forecolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdcomplejodescripcion_Forecolor), 9, 0, ".", "")));
               GrdplannerColumn.AddObjectProperty("Fontbold", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdcomplejodescripcion_Fontbold), 1, 0, ".", "")));
               GrdplannerColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdcomplejodescripcion_Enabled), 5, 0, ".", "")));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerColumn.AddObjectProperty("Value", StringUtil.RTrim( AV10GrdClasificacionTipoDescripcion));
               GrdplannerColumn.AddObjectProperty("Forecolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdclasificaciontipodescripcion_Forecolor), 9, 0, ".", "")));
               GrdplannerColumn.AddObjectProperty("Fontbold", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdclasificaciontipodescripcion_Fontbold), 1, 0, ".", "")));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerColumn.AddObjectProperty("Value", StringUtil.RTrim( AV13GrdFechaVarChar));
               GrdplannerColumn.AddObjectProperty("Forecolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdfechavarchar_Forecolor), 9, 0, ".", "")));
               GrdplannerColumn.AddObjectProperty("Fontbold", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdfechavarchar_Fontbold), 1, 0, ".", "")));
               GrdplannerColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdfechavarchar_Enabled), 5, 0, ".", "")));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
               GrdplannerColumn.AddObjectProperty("Value", StringUtil.RTrim( AV11GrdTotal));
               GrdplannerColumn.AddObjectProperty("Forecolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdtotal_Forecolor), 9, 0, ".", "")));
               GrdplannerColumn.AddObjectProperty("Fontbold", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdtotal_Fontbold), 1, 0, ".", "")));
               GrdplannerColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavGrdtotal_Enabled), 5, 0, ".", "")));
               GrdplannerContainer.AddColumnProperties(GrdplannerColumn);
               GrdplannerContainer.AddObjectProperty("Allowselection", "true");
               GrdplannerContainer.AddObjectProperty("Selectioncolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdplanner_Selectioncolor), 9, 0, ".", "")));
               GrdplannerContainer.AddObjectProperty("Allowhover", "true");
               GrdplannerContainer.AddObjectProperty("Hovercolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdplanner_Hoveringcolor), 9, 0, ".", "")));
               // Collapsing is sent as "true" only when subGrdplanner_Allowcollapsing is exactly
               // 1.
               GrdplannerContainer.AddObjectProperty("Allowcollapsing", ((subGrdplanner_Allowcollapsing==1) ? "true" : "false"));
               GrdplannerContainer.AddObjectProperty("Collapsed", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdplanner_Collapsed), 9, 0, ".", "")));
            }
         }
         // This runs only when wbEnd is 31, the grid's number, regardless of wbgen; it then resets
         // wbEnd and closes the grid.
         if ( wbEnd == 31 )
         {
            wbEnd = 0;
            // The row count is one less than the current row index; with nGXsfl_31_idx at 6 it
            // stores 5.
            nRC_Grdplanner = (short)(nGXsfl_31_idx-1);
            if ( GrdplannerContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "</table>") ;
               context.WriteHtmlText( "</div>") ;
            }
            else
            {
               sStyleString = " style=\"display:none;\"";
               // The hidden style is overwritten with an empty string, so the container div is
               // written visible.
               sStyleString = "";
               context.WriteHtmlText( "<div id=\""+"GrdplannerContainerDiv"+"\" "+sStyleString+"></div>") ;
               // Returns the grid to the Ajax response and writes its JavaScript description and
               // row values as hidden fields for the client to rebuild it.
               context.httpAjaxContext.ajax_rsp_assign_grid("_Grdplanner", GrdplannerContainer);
               GxWebStd.gx_hidden_field( context, "GrdplannerContainerData", GrdplannerContainer.ToJavascriptSource());
               // Ajax requests write the values through gx_hidden_field; full page loads write a
               // raw input whose value sits in single quotes.
               if ( context.isAjaxRequest( ) )
               {
                  GxWebStd.gx_hidden_field( context, "GrdplannerContainerDataV", GrdplannerContainer.GridValuesHidden());
               }
               else
               {
                  context.WriteHtmlText( "<input type=\"hidden\" "+"name=\""+"GrdplannerContainerDataV"+"\" value='"+GrdplannerContainer.GridValuesHidden()+"'>") ;
               }
            }
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td valign=\"top\" >") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            // Opens a new row and cell to hold the fourth table.
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            wb_table4_50_MF2( true) ;
         }
         else
         {
            // When the grid is not finishing, no closing markup is written here and the fourth
            // table is walked with false, even if wbgen was true.
            wb_table4_50_MF2( false) ;
         }
      }

      /// <summary>
      /// Closes the fourth table's cell, adds an empty cell, then ends the row, body and table
      /// opened by wb_table2_5_MF2 before continuing to the second table's closing method.
      /// </summary>
      protected void wb_table4_50_MF2e( bool wbgen )
      {
         if ( wbgen )
         {
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table2_5_MF2e( true) ;
         }
         else
         {
            wb_table2_5_MF2e( false) ;
         }
      }
   }
}
