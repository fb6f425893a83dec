/*
 * Renders the Grdplanner grid one row per call and sets the page's control ids and default display
 * properties. sendrow_312 picks a CSS line class and a background color from the grid's back-color
 * style and the current row index. It then adds the edit cells, with spacer cells between them, to
 * a row and registers that row with GrdplannerContainer. Next it advances the shared index
 * nGXsfl_31_idx and rebuilds every per-row control name from it. initialize_properties has to run
 * before rows are sent, because it calls init_default_properties and sets the class, colors,
 * enabled flags and font weights that sendrow_312 reads. cleanup flushes output and releases
 * cursors, and for the main handler it also closes connections.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using System.Web.Services;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
	public partial class plannerseguimientoindividual : GeneXus.Http.GXHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
      /// <summary>
      /// Called once per grid row. The AV grid variables and the current per-row internal names
      /// must already hold that row's values, because they are read here and the names then move on
      /// to the next index.
      /// </summary>
      protected void sendrow_312( )
      {
         WBMF0( ) ;
         GrdplannerRow = GeneXus.WebControls.GXWebRow.GetNew(context,GrdplannerContainer);
         // Styles 0 and 1 set Backstyle to 0, and styles 2 and 3 set it to 1. Any other style
         // value leaves Backstyle, Backcolor and Linesclass as the previous row left them.
         if ( subGrdplanner_Backcolorstyle == 0 )
         {
            /* None style subfile background logic. */
            subGrdplanner_Backstyle = 0;
            // When subGrdplanner_Class is empty, Linesclass is not assigned and keeps its earlier
            // value. With the default class from initialize_properties, this branch yields
            // FsgTransparenteOdd for every row.
            if ( StringUtil.StrCmp(subGrdplanner_Class, "") != 0 )
            {
               subGrdplanner_Linesclass = subGrdplanner_Class+"Odd";
            }
         }
         else if ( subGrdplanner_Backcolorstyle == 1 )
         {
            /* Uniform style subfile background logic. */
            subGrdplanner_Backstyle = 0;
            // Uniform style gives every row the one color in subGrdplanner_Allbackcolor. The color
            // is sent to the client as a decimal string formatted to width 9 and then
            // left-trimmed.
            subGrdplanner_Backcolor = subGrdplanner_Allbackcolor;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, "GrdplannerContainerDiv", "Backcolor", StringUtil.LTrim( StringUtil.Str( (decimal)(subGrdplanner_Backcolor), 9, 0)));
            if ( StringUtil.StrCmp(subGrdplanner_Class, "") != 0 )
            {
               subGrdplanner_Linesclass = subGrdplanner_Class+"Uniform";
            }
         }
         else if ( subGrdplanner_Backcolorstyle == 2 )
         {
            /* Header style subfile background logic. */
            subGrdplanner_Backstyle = 1;
            if ( StringUtil.StrCmp(subGrdplanner_Class, "") != 0 )
            {
               subGrdplanner_Linesclass = subGrdplanner_Class+"Odd";
            }
            subGrdplanner_Backcolor = (int)(0xFFFFFF);
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, "GrdplannerContainerDiv", "Backcolor", StringUtil.LTrim( StringUtil.Str( (decimal)(subGrdplanner_Backcolor), 9, 0)));
         }
         else if ( subGrdplanner_Backcolorstyle == 3 )
         {
            /* Report style subfile background logic. */
            subGrdplanner_Backstyle = 1;
            // Report style alternates by row parity. Index 2 gets the Even class and color 0x0,
            // and index 3 gets the Odd class and 0xFFFFFF. Striping therefore follows
            // nGXsfl_31_idx, including after that index wraps back to 1.
            if ( ((int)((nGXsfl_31_idx) % (2))) == 0 )
            {
               subGrdplanner_Backcolor = (int)(0x0);
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, "GrdplannerContainerDiv", "Backcolor", StringUtil.LTrim( StringUtil.Str( (decimal)(subGrdplanner_Backcolor), 9, 0)));
               if ( StringUtil.StrCmp(subGrdplanner_Class, "") != 0 )
               {
                  subGrdplanner_Linesclass = subGrdplanner_Class+"Even";
               }
            }
            else
            {
               subGrdplanner_Backcolor = (int)(0xFFFFFF);
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, "GrdplannerContainerDiv", "Backcolor", StringUtil.LTrim( StringUtil.Str( (decimal)(subGrdplanner_Backcolor), 9, 0)));
               if ( StringUtil.StrCmp(subGrdplanner_Class, "") != 0 )
               {
                  subGrdplanner_Linesclass = subGrdplanner_Class+"Odd";
               }
            }
         }
         // In wrapped mode the tr tag is written directly here, and each cell and the row are
         // closed through the container. Otherwise only the column properties are collected on
         // GrdplannerRow.
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            // The gxrow attribute carries the four-digit padded index, for example 0007 for row 7.
            context.WriteHtmlText( "<tr class=\""+subGrdplanner_Linesclass+"\" style=\"\" gxrow=\""+sGXsfl_31_idx+"\">") ;
         }
         GrdplannerRow.AddColumnProperties("row", -1, isAjaxCallMode(), "", subGrdplanner_Linesclass, "");
         GrdplannerRow.AddColumnProperties("cell", -1, isAjaxCallMode(), "", "");
         /* Subfile cell */
         ClassString = "Attribute";
         StyleString = "";
         ROClassString = ClassString;
         // The first cell holds two edits, AV5GrdUsuarioNombreMostrar and AV43GrdComplejoId. It is
         // closed only after both have been added, so the two share one cell.
         GrdplannerRow.AddColumnProperties("edit", 1, isAjaxCallMode(), new Object[] {(String)edtavGrdusuarionombremostrar_Internalname,(String)StringUtil.RTrim( AV5GrdUsuarioNombreMostrar),(String)"",(String)"",(String)"",(String)"",(String)"",(String)"",(String)edtavGrdusuarionombremostrar_Jsonclick,(short)0,(String)ClassString,(String)StyleString,(String)ROClassString,(int)edtavGrdusuarionombremostrar_Visible,(int)edtavGrdusuarionombremostrar_Enabled,(short)0,(short)150,"px",(short)1,"row",(short)100,(short)0,(short)0,(short)31,(short)1,(short)1,(bool)true,"left"});
         /* Subfile cell */
         ClassString = "Attribute";
         StyleString = "";
         ROClassString = ClassString;
         // AV43GrdComplejoId is passed both as its trimmed value and formatted with a 15-character
         // picture, which matches the length of 15 given further along in the same array.
         GrdplannerRow.AddColumnProperties("edit", 1, isAjaxCallMode(), new Object[] {(String)edtavGrdcomplejoid_Internalname,(String)StringUtil.RTrim( AV43GrdComplejoId),(String)StringUtil.RTrim( context.localUtil.Format( AV43GrdComplejoId, "XXXXXXXXXXXXXXX")),(String)"",(String)"",(String)"",(String)"",(String)"",(String)"",(String)edtavGrdcomplejoid_Jsonclick,(short)0,(String)ClassString,(String)StyleString,(String)ROClassString,(short)1,(short)0,(short)0,(short)15,"chr",(short)1,"row",(short)15,(short)0,(short)0,(short)31,(short)1,(short)-1,(bool)true,"left"});
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            GrdplannerContainer.CloseTag("cell");
         }
         GrdplannerRow.AddColumnProperties("cell", -1, isAjaxCallMode(), "", "");
         ClassString = "Attribute";
         // Weight and color come from per-column fields. With the defaults Fontbold 0 and
         // Forecolor 0x333333, the style is font-weight:normal; followed by color: and whatever
         // BuildHTMLColor returns for that value.
         StyleString = ((edtavGrdcomplejodescripcion_Fontbold==1) ? "font-weight:bold;" : "font-weight:normal;")+"color:"+context.BuildHTMLColor( edtavGrdcomplejodescripcion_Forecolor)+";";
         ROClassString = ClassString;
         GrdplannerRow.AddColumnProperties("edit", 1, isAjaxCallMode(), new Object[] {(String)edtavGrdcomplejodescripcion_Internalname,(String)StringUtil.RTrim( AV7GrdComplejoDescripcion),(String)"",(String)"",(String)"",(String)"",(String)"",(String)"",(String)edtavGrdcomplejodescripcion_Jsonclick,(short)0,(String)ClassString,(String)StyleString,(String)ROClassString,(short)1,(int)edtavGrdcomplejodescripcion_Enabled,(short)0,(short)50,"chr",(short)1,"row",(short)50,(short)0,(short)0,(short)31,(short)1,(short)1,(bool)true,"left"});
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            GrdplannerContainer.CloseTag("cell");
         }
         // A 20px cell with no edit is a gap between data columns. The same pattern follows the
         // next two data columns as well.
         GrdplannerRow.AddColumnProperties("cell", -1, isAjaxCallMode(), "", " style=\"width:20px\"");
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            GrdplannerContainer.CloseTag("cell");
         }
         GrdplannerRow.AddColumnProperties("cell", -1, isAjaxCallMode(), "", "");
         ClassString = "Attribute";
         StyleString = ((edtavGrdclasificaciontipodescripcion_Fontbold==1) ? "font-weight:bold;" : "font-weight:normal;")+"color:"+context.BuildHTMLColor( edtavGrdclasificaciontipodescripcion_Forecolor)+";";
         ROClassString = ClassString;
         // The enabled argument here is the constant 0 rather than a field, so this column is
         // rendered with that flag no matter what other settings say.
         GrdplannerRow.AddColumnProperties("edit", 1, isAjaxCallMode(), new Object[] {(String)edtavGrdclasificaciontipodescripcion_Internalname,(String)StringUtil.RTrim( AV10GrdClasificacionTipoDescripcion),(String)"",(String)"",(String)"",(String)"",(String)"",(String)"",(String)edtavGrdclasificaciontipodescripcion_Jsonclick,(short)0,(String)ClassString,(String)StyleString,(String)ROClassString,(short)1,(short)0,(short)0,(short)80,"chr",(short)1,"row",(short)100,(short)0,(short)0,(short)31,(short)1,(short)-1,(bool)true,"left"});
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            GrdplannerContainer.CloseTag("cell");
         }
         GrdplannerRow.AddColumnProperties("cell", -1, isAjaxCallMode(), "", " style=\"width:20px\"");
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            GrdplannerContainer.CloseTag("cell");
         }
         // This cell carries an explicit width of 0px in its style, unlike the spacer cells around
         // it.
         GrdplannerRow.AddColumnProperties("cell", -1, isAjaxCallMode(), "", " style=\"width:0px\"");
         ClassString = "Attribute";
         StyleString = ((edtavGrdfechavarchar_Fontbold==1) ? "font-weight:bold;" : "font-weight:normal;")+"color:"+context.BuildHTMLColor( edtavGrdfechavarchar_Forecolor)+";";
         ROClassString = ClassString;
         GrdplannerRow.AddColumnProperties("edit", 1, isAjaxCallMode(), new Object[] {(String)edtavGrdfechavarchar_Internalname,(String)StringUtil.RTrim( AV13GrdFechaVarChar),(String)"",(String)"",(String)"",(String)"",(String)"",(String)"",(String)edtavGrdfechavarchar_Jsonclick,(short)0,(String)ClassString,(String)StyleString,(String)ROClassString,(short)1,(int)edtavGrdfechavarchar_Enabled,(short)0,(short)40,"chr",(short)1,"row",(short)40,(short)0,(short)0,(short)31,(short)1,(short)1,(bool)true,"left"});
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            GrdplannerContainer.CloseTag("cell");
         }
         GrdplannerRow.AddColumnProperties("cell", -1, isAjaxCallMode(), "", " style=\"width:20px\"");
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            GrdplannerContainer.CloseTag("cell");
         }
         // The total cell takes its alignment from GetCssProperty with right as the value, and its
         // edit also passes right as its alignment.
         GrdplannerRow.AddColumnProperties("cell", -1, isAjaxCallMode(), "", " style=\"text-align:"+context.GetCssProperty( "Align", "right")+"\"");
         ClassString = "Attribute";
         StyleString = ((edtavGrdtotal_Fontbold==1) ? "font-weight:bold;" : "font-weight:normal;")+"color:"+context.BuildHTMLColor( edtavGrdtotal_Forecolor)+";";
         ROClassString = ClassString;
         // AV11GrdTotal is passed both trimmed and formatted through a 10-character picture.
         GrdplannerRow.AddColumnProperties("edit", 1, isAjaxCallMode(), new Object[] {(String)edtavGrdtotal_Internalname,(String)StringUtil.RTrim( AV11GrdTotal),(String)StringUtil.RTrim( context.localUtil.Format( AV11GrdTotal, "XXXXXXXXXX")),(String)"",(String)"",(String)"",(String)"",(String)"",(String)"",(String)edtavGrdtotal_Jsonclick,(short)0,(String)ClassString,(String)StyleString,(String)ROClassString,(short)1,(int)edtavGrdtotal_Enabled,(short)0,(short)10,"chr",(short)1,"row",(short)10,(short)0,(short)0,(short)31,(short)1,(short)1,(bool)true,"right"});
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            GrdplannerContainer.CloseTag("cell");
         }
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            GrdplannerContainer.CloseTag("row");
         }
         // The modulo-1 test holds for every index, so each wrapped row gets its closing tr right
         // after its cells.
         if ( GrdplannerContainer.GetWrapped() == 1 )
         {
            if ( nGXsfl_31_idx % 1 == 0 )
            {
               context.WriteHtmlTextNl( "</tr>") ;
            }
         }
         // AddRow runs before the index moves, so the row is registered with the control names it
         // was built with.
         GrdplannerContainer.AddRow(GrdplannerRow);
         // On the last page, the index wraps to 1 once the next value would exceed Recordsperpage.
         // For example, with 10 per page, index 10 becomes 1 on the last page and 11 on any other
         // page.
         nGXsfl_31_idx = (short)(((subGrdplanner_Islastpage==1)&&(nGXsfl_31_idx+1>subGrdplanner_Recordsperpage( )) ? 1 : nGXsfl_31_idx+1));
         // The index is padded with zeros to four digits, so 8 becomes 0008.
         sGXsfl_31_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_31_idx), 4, 0), 4, "0");
         // Every per-row internal name is rebuilt with the new suffix, for example vGRDTOTAL_0008,
         // so the next call emits ids for the next row. A column left out of this list would
         // repeat the previous row's id.
         edtavGrdusuarionombremostrar_Internalname = "vGRDUSUARIONOMBREMOSTRAR_"+sGXsfl_31_idx;
         edtavGrdcomplejoid_Internalname = "vGRDCOMPLEJOID_"+sGXsfl_31_idx;
         edtavGrdcomplejodescripcion_Internalname = "vGRDCOMPLEJODESCRIPCION_"+sGXsfl_31_idx;
         edtavGrdclasificaciontipodescripcion_Internalname = "vGRDCLASIFICACIONTIPODESCRIPCION_"+sGXsfl_31_idx;
         edtavGrdfechavarchar_Internalname = "vGRDFECHAVARCHAR_"+sGXsfl_31_idx;
         edtavGrdtotal_Internalname = "vGRDTOTAL_"+sGXsfl_31_idx;
      }

      /// <summary>
      /// Assigns the fixed ids of the page's non-grid controls, tables, chart, form and the grid
      /// itself. The grid's per-row column names are built in sendrow_312 instead.
      /// </summary>
      protected void init_default_properties( )
      {
         lblTxtresumen_Internalname = "TXTRESUMEN" ;
         tblTable5_Internalname = "TABLE5" ;
         Googlecharts1_Internalname = "GOOGLECHARTS1" ;
         bttBtnactualizar_Internalname = "BTNACTUALIZAR" ;
         tblTable3_Internalname = "TABLE3" ;
         tblTable4_Internalname = "TABLE4" ;
         edtavIniciodate_Internalname = "vINICIODATE" ;
         edtavFindate_Internalname = "vFINDATE" ;
         edtavUsuarioid_Internalname = "vUSUARIOID" ;
         edtavSeleccionrolid_Internalname = "vSELECCIONROLID" ;
         edtavDiaconsulta_Internalname = "vDIACONSULTA" ;
         edtavAnio_Internalname = "vANIO" ;
         edtavBimestre_Internalname = "vBIMESTRE" ;
         edtavTipoconsulta_Internalname = "vTIPOCONSULTA" ;
         edtavMes_Internalname = "vMES" ;
         dynavUsuarioidioma_Internalname = "vUSUARIOIDIOMA" ;
         tblTblvariables_Internalname = "TBLVARIABLES" ;
         tblTable2_Internalname = "TABLE2" ;
         tblTable1_Internalname = "TABLE1" ;
         Form.Internalname = "FORM" ;
         subGrdplanner_Internalname = "GRDPLANNER" ;
      }

      /// <summary>
      /// Sets the ids through init_default_properties first, then the defaults that rendering
      /// reads, such as the grid class, the enabled flags and the per-column weights and colors.
      /// </summary>
      protected void initialize_properties( )
      {
         init_default_properties( ) ;
         edtavGrdtotal_Jsonclick = "" ;
         edtavGrdfechavarchar_Jsonclick = "" ;
         edtavGrdclasificaciontipodescripcion_Jsonclick = "" ;
         edtavGrdcomplejodescripcion_Jsonclick = "" ;
         edtavGrdcomplejoid_Jsonclick = "" ;
         edtavGrdusuarionombremostrar_Jsonclick = "" ;
         // This class is the base that sendrow_312 extends with Odd, Even or Uniform. If it were
         // set to an empty string, no line class would be assigned.
         subGrdplanner_Class = "FsgTransparente" ;
         bttBtnactualizar_Visible = 1 ;
         dynavUsuarioidioma_Jsonclick = "" ;
         dynavUsuarioidioma.Enabled = 1 ;
         edtavMes_Jsonclick = "" ;
         edtavMes_Enabled = 1 ;
         edtavTipoconsulta_Jsonclick = "" ;
         // An Enabled value of 0 makes the field read-only. vTIPOCONSULTA, vANIO, vSELECCIONROLID
         // and vUSUARIOID start read-only, while the two dates, vDIACONSULTA and vMES start
         // editable.
         edtavTipoconsulta_Enabled = 0 ;
         edtavBimestre_Jsonclick = "" ;
         edtavAnio_Jsonclick = "" ;
         edtavAnio_Enabled = 0 ;
         edtavDiaconsulta_Jsonclick = "" ;
         edtavDiaconsulta_Enabled = 1 ;
         edtavSeleccionrolid_Jsonclick = "" ;
         edtavSeleccionrolid_Enabled = 0 ;
         edtavUsuarioid_Jsonclick = "" ;
         edtavUsuarioid_Enabled = 0 ;
         edtavFindate_Jsonclick = "" ;
         edtavFindate_Enabled = 1 ;
         edtavIniciodate_Jsonclick = "" ;
         edtavIniciodate_Enabled = 1 ;
         subGrdplanner_Allowcollapsing = 0 ;
         // Grid columns start read-only with normal weight and color 0x333333, and sendrow_312
         // turns these values into each cell's style string.
         edtavGrdtotal_Enabled = 0 ;
         edtavGrdtotal_Fontbold = 0 ;
         edtavGrdtotal_Forecolor = (int)(0x333333) ;
         edtavGrdfechavarchar_Enabled = 0 ;
         edtavGrdfechavarchar_Fontbold = 0 ;
         edtavGrdfechavarchar_Forecolor = (int)(0x333333) ;
         edtavGrdclasificaciontipodescripcion_Fontbold = 0 ;
         edtavGrdclasificaciontipodescripcion_Forecolor = (int)(0x333333) ;
         edtavGrdcomplejodescripcion_Enabled = 0 ;
         edtavGrdcomplejodescripcion_Fontbold = 0 ;
         edtavGrdcomplejodescripcion_Forecolor = (int)(0x333333) ;
         edtavGrdusuarionombremostrar_Visible = 1 ;
         edtavGrdusuarionombremostrar_Enabled = 0 ;
         subGrdplanner_Borderwidth = 0 ;
         // Style 0 selects the None branch in sendrow_312, so rows share one line class and no
         // background color is pushed unless this is changed before rendering.
         subGrdplanner_Backcolorstyle = 0 ;
         // The caption is resolved through GetMessage with Detalle as the message text.
         lblTxtresumen_Caption = context.GetMessage( "Detalle", "") ;
         tblTblvariables_Visible = 1 ;
         Googlecharts1_Isstacked = "false" ;
         Googlecharts1_Is3d = "false" ;
         Googlecharts1_Backgroundcolor = (int)(0xF8F8FF) ;
         Googlecharts1_Xtitle = "" ;
         Googlecharts1_Title = "" ;
         Googlecharts1_Mode = "Interactive" ;
         // The chart defaults are a non-stacked, non-3D PieChart in Interactive mode, 600PX wide
         // and 350 high, with its title and x-axis title left empty.
         Googlecharts1_Type = "PieChart" ;
         Googlecharts1_Height = "350" ;
         Googlecharts1_Width = "600PX" ;
         Form.Headerrawhtml = "" ;
         context.GX_msglist.DisplayMode = 1 ;
      }

      /// <summary>
      /// Output is flushed before cursors are closed. Connections are closed only when IsMain is
      /// true and are otherwise left open.
      /// </summary>
      protected void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors()
      {
      }

   }

}
