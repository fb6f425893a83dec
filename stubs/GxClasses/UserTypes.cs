// Stand-in for GeneXus's runtime (gxclasses): user types (SDTs) with their JSON form, and their collections (GeneXus.Utils).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Script.Serialization;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public abstract class GxUserType
   {
      protected IGxContext context;

      public abstract object GetJSONObject( );
      public abstract void FromJSONObject( object obj );

      public string ToJSonString( ) { return new JavaScriptSerializer( ).Serialize( GetJSONObject( ) ); }

      public void FromJSonString( string s )
      {
         if ( !String.IsNullOrEmpty( s ) )
            FromJSONObject( new JavaScriptSerializer( ).DeserializeObject( s ) );
      }
   }

   public class GxSimpleCollection<T>
   {
      protected List<T> items = new List<T>( );

      public void Add( T item, int idx )
      {
         if ( idx == 0 ) items.Add( item ); else items.Insert( idx - 1, item );
      }
      public void Clear( ) { items.Clear( ); }

      public virtual object GetJSONObject( ) { return items.ToArray( ); }

      public virtual void FromJSONObject( object obj )
      {
         items.Clear( );
         foreach ( object o in (IList)obj )
            items.Add( (T)Convert.ChangeType( o, typeof( T ), CultureInfo.InvariantCulture ) );
      }
   }

   public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType, new()
   {
      public override object GetJSONObject( ) { return items.ConvertAll( t => t.GetJSONObject( ) ).ToArray( ); }

      public override void FromJSONObject( object obj )
      {
         items.Clear( );
         foreach ( object o in (IList)obj )
         {
            T t = new T( );
            t.FromJSONObject( o );
            items.Add( t );
         }
      }
   }
}
