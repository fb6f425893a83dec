/*
 * Represents one named series of decimal values, serialized as a dictionary with Name and Values
 * keys. Both constructors start Name as an empty string, and Values is created empty on first
 * read. GetJSONObject therefore never meets a null collection.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtGoogleChart_Series : GxUserType
   {
      public SdtGoogleChart_Series( )
      {
         /* Constructor for serialization */
         gxTv_SdtGoogleChart_Series_Name = "";
      }

      public SdtGoogleChart_Series( IGxContext context )
      {
         this.context = context;
         gxTv_SdtGoogleChart_Series_Name = "";
      }

      public override object GetJSONObject( )
      {
         Dictionary<string, object> obj = new Dictionary<string, object>();
         obj["Name"] = gxTpr_Name;
         obj["Values"] = gxTpr_Values.GetJSONObject();
         return obj ;
      }

      public override void FromJSONObject( object Obj )
      {
         // A non-dictionary argument makes this cast throw InvalidCastException.
         IDictionary<string, object> obj = (IDictionary<string, object>)Obj;
         object value;
         if ( obj.TryGetValue("Name", out value) )
         {
            // Convert.ToString turns a null value into an empty string and a non-string value into
            // its text form.
            gxTpr_Name = Convert.ToString(value);
         }
         if ( obj.TryGetValue("Values", out value) )
         {
            gxTpr_Values.FromJSONObject(value);
         }
      }

      public string gxTpr_Name
      {
         get {
            return gxTv_SdtGoogleChart_Series_Name ;
         }

         set {
            gxTv_SdtGoogleChart_Series_Name = value;
         }

      }

      public GxSimpleCollection<decimal> gxTpr_Values
      {
         get {
            // Lazily created, so reading Values never returns null even after it was set to null.
            if ( gxTv_SdtGoogleChart_Series_Values == null )
            {
               gxTv_SdtGoogleChart_Series_Values = new GxSimpleCollection<decimal>();
            }
            return gxTv_SdtGoogleChart_Series_Values ;
         }

         set {
            gxTv_SdtGoogleChart_Series_Values = value;
         }

      }

      protected string gxTv_SdtGoogleChart_Series_Name ;
      protected GxSimpleCollection<decimal> gxTv_SdtGoogleChart_Series_Values=null ;
   }

}
