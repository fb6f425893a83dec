/*
 * Holds chart data as a list of category labels plus a list of named series, and converts it to
 * and from a dictionary-based JSON object. GetJSONObject always emits both keys, creating empty
 * collections through the getters if none were set. FromJSONObject fills only the keys that are
 * present and leaves the others as they were.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtGoogleChart : GxUserType
   {
      public SdtGoogleChart( )
      {
         /* Constructor for serialization */
      }

      public SdtGoogleChart( IGxContext context )
      {
         this.context = context;
      }

      public override object GetJSONObject( )
      {
         Dictionary<string, object> obj = new Dictionary<string, object>();
         obj["Categories"] = gxTpr_Categories.GetJSONObject();
         obj["Series"] = gxTpr_Series.GetJSONObject();
         return obj ;
      }

      public override void FromJSONObject( object Obj )
      {
         // Obj must be an IDictionary<string, object>; any other type makes this cast throw
         // InvalidCastException.
         IDictionary<string, object> obj = (IDictionary<string, object>)Obj;
         object value;
         if ( obj.TryGetValue("Categories", out value) )
         {
            // Loads into the collection returned by the getter, which creates an empty one first
            // if none existed.
            gxTpr_Categories.FromJSONObject(value);
         }
         if ( obj.TryGetValue("Series", out value) )
         {
            gxTpr_Series.FromJSONObject(value);
         }
      }

      public GxSimpleCollection<string> gxTpr_Categories
      {
         get {
            // Created on first read, so callers and GetJSONObject never get null here. Setting
            // null only makes the next read create a fresh empty collection.
            if ( gxTv_SdtGoogleChart_Categories == null )
            {
               gxTv_SdtGoogleChart_Categories = new GxSimpleCollection<string>();
            }
            return gxTv_SdtGoogleChart_Categories ;
         }

         set {
            gxTv_SdtGoogleChart_Categories = value;
         }

      }

      public GXBaseCollection<SdtGoogleChart_Series> gxTpr_Series
      {
         get {
            if ( gxTv_SdtGoogleChart_Series == null )
            {
               gxTv_SdtGoogleChart_Series = new GXBaseCollection<SdtGoogleChart_Series>();
            }
            return gxTv_SdtGoogleChart_Series ;
         }

         set {
            gxTv_SdtGoogleChart_Series = value;
         }

      }

      protected GxSimpleCollection<string> gxTv_SdtGoogleChart_Categories=null ;
      protected GXBaseCollection<SdtGoogleChart_Series> gxTv_SdtGoogleChart_Series=null ;
   }

}
