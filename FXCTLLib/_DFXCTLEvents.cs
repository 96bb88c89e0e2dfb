/*
 * Declares the event interface the control calls, the .NET event interface built on it, and the
 * sink object whose methods receive those calls. When the control fires an event by DispId, the
 * matching method on _DFXCTLEvents_SinkHelper runs. That method forwards the string argument to
 * the delegate field it holds for that event, if one is set.
 */
namespace FXCTLLib
{
   using System.Runtime.InteropServices;
   using System.Runtime.CompilerServices;




   [ TypeLibType ( TypeLibTypeFlags . FDispatchable ) ]

   [ ComImport ( ) ]

   [ Guid ( "BC9D394B-1FDD-4070-A783-1A310A3C7663" ) ]

   [ InterfaceType ( ComInterfaceType . InterfaceIsIDispatch ) ]

   public interface _DFXCTLEvents
   {
      /// <summary>
      /// DispIds 1 to 5 are what the control fires, and a sink maps each incoming DispId to the
      /// method that carries it. For example, DispId 3 with a string argument reaches
      /// FX6ev_SetYKoordinate and no other method.
      /// </summary>
      [ DispId ( 1 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      void FX6ev_WriteText ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvText ) ;

      [ DispId ( 2 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      void FX6ev_SetXKoordinate ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvXKoordinate ) ;

      [ DispId ( 3 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      void FX6ev_SetYKoordinate ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvYKoordinate ) ;

      [ DispId ( 4 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      void FX6ev_SetZKoordinate ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvZKoordinate ) ;

      [ DispId ( 5 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      void FX6ev_WriteOptions ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvOptions ) ;

   }

   /// <summary>
   /// The .NET face of _DFXCTLEvents: adding a handler on the COM object makes the runtime create
   /// the provider named below with that object, and the provider advises a sink for it.
   /// </summary>
   [ ComEventInterface ( typeof ( _DFXCTLEvents ) , typeof ( _DFXCTLEvents_EventProvider ) ) ]

   [ TypeLibType ( TypeLibTypeFlags . FHidden ) ]

   [ ComVisible ( false ) ]

   public interface _DFXCTLEvents_Event
   {
      event _DFXCTLEvents_FX6ev_WriteTextEventHandler FX6ev_WriteText ;

      event _DFXCTLEvents_FX6ev_SetXKoordinateEventHandler FX6ev_SetXKoordinate ;

      event _DFXCTLEvents_FX6ev_SetYKoordinateEventHandler FX6ev_SetYKoordinate ;

      event _DFXCTLEvents_FX6ev_SetZKoordinateEventHandler FX6ev_SetZKoordinate ;

      event _DFXCTLEvents_FX6ev_WriteOptionsEventHandler FX6ev_WriteOptions ;
   }

   /// <summary>
   /// Implements _DFXCTLEvents so the control can call into .NET. Each method is a null check
   /// followed by one delegate call, so an event with no handler set is dropped without error.
   /// </summary>
   [ ClassInterface ( ClassInterfaceType . None ) ]

   internal sealed class _DFXCTLEvents_SinkHelper : _DFXCTLEvents
   {
      /// <summary>
      /// The field is public so the code that adds and removes handlers can set it directly. It may
      /// hold a combined delegate, in which case an exception from one handler stops the handlers
      /// after it.
      /// </summary>
      public _DFXCTLEvents_FX6ev_WriteOptionsEventHandler m_FX6ev_WriteOptionsDelegate ;

      public void FX6ev_WriteOptions ( string pvOptions )
      {
         // Example: with no handler added this field is null, so a WriteOptions event from the
         // control does nothing here.
         if ( m_FX6ev_WriteOptionsDelegate != null )
         {
            m_FX6ev_WriteOptionsDelegate ( pvOptions ) ;
         }
      }

      public _DFXCTLEvents_FX6ev_SetZKoordinateEventHandler m_FX6ev_SetZKoordinateDelegate ;

      public void FX6ev_SetZKoordinate ( string pvZKoordinate )
      {
         if ( m_FX6ev_SetZKoordinateDelegate != null )
         {
            m_FX6ev_SetZKoordinateDelegate ( pvZKoordinate ) ;
         }
      }

      public _DFXCTLEvents_FX6ev_SetYKoordinateEventHandler m_FX6ev_SetYKoordinateDelegate ;

      public void FX6ev_SetYKoordinate ( string pvYKoordinate )
      {
         if ( m_FX6ev_SetYKoordinateDelegate != null )
         {
            m_FX6ev_SetYKoordinateDelegate ( pvYKoordinate ) ;
         }
      }

      public _DFXCTLEvents_FX6ev_SetXKoordinateEventHandler m_FX6ev_SetXKoordinateDelegate ;

      public void FX6ev_SetXKoordinate ( string pvXKoordinate )
      {
         if ( m_FX6ev_SetXKoordinateDelegate != null )
         {
            m_FX6ev_SetXKoordinateDelegate ( pvXKoordinate ) ;
         }
      }

      public _DFXCTLEvents_FX6ev_WriteTextEventHandler m_FX6ev_WriteTextDelegate ;

      public void FX6ev_WriteText ( string pvText )
      {
         if ( m_FX6ev_WriteTextDelegate != null )
         {
            m_FX6ev_WriteTextDelegate ( pvText ) ;
         }
      }

      public int m_dwCookie ;

      /// <summary>
      /// Starts with cookie zero and every delegate null, so no event reaches .NET code until a
      /// delegate field is set.
      /// </summary>
      internal _DFXCTLEvents_SinkHelper ( )
      {
         m_dwCookie = 0 ;

         m_FX6ev_WriteOptionsDelegate = null ;

         m_FX6ev_SetZKoordinateDelegate = null ;

         m_FX6ev_SetYKoordinateDelegate = null ;

         m_FX6ev_SetXKoordinateDelegate = null ;

         m_FX6ev_WriteTextDelegate = null ;
      }
   }
}
