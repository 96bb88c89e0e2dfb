/*
 * Declares one delegate per event in _DFXCTLEvents, each taking that event's single string
 * argument with the same BSTR marshalling. ComVisible(false) keeps the delegates hidden from COM.
 */
namespace FXCTLLib
{
   using System.Runtime.InteropServices;




   [ ComVisible ( false ) ]

   public delegate void _DFXCTLEvents_FX6ev_WriteTextEventHandler ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvText ) ;

   [ ComVisible ( false ) ]

   public delegate void _DFXCTLEvents_FX6ev_SetXKoordinateEventHandler ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvXKoordinate ) ;

   [ ComVisible ( false ) ]

   public delegate void _DFXCTLEvents_FX6ev_SetYKoordinateEventHandler ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvYKoordinate ) ;

   [ ComVisible ( false ) ]

   public delegate void _DFXCTLEvents_FX6ev_SetZKoordinateEventHandler ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvZKoordinate ) ;

   [ ComVisible ( false ) ]

   public delegate void _DFXCTLEvents_FX6ev_WriteOptionsEventHandler ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvOptions ) ;
}
